/*
 * Moves a controlled object in two phases after OnStartMove: first toward a target's world
 * position, then on to m_EndTarget, each phase driven from Update by its own flag. Run and stand
 * animator triggers mark start and end, and the collider stays off meanwhile. OnDisable resets
 * flags, local position and collider so the item can run again.
 */
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class ScenesTrackRangeItem : ScenesItemBase
{
	public GameObject m_CtrlObj;

	public GameObject m_ObjVec;

	public GameObject m_YanChen;

	public GameObject m_EndTarget;

	private bool TriggerMove;

	private bool TriggerYuanDece;

	public float m_MoveSpeed = 2f;

	private GameObject target;

	private Vector3 _posWorldTarget;

	private void Update()
	{
		if (this.TriggerMove)
		{
			this.OnMove();
		}
		if (this.TriggerYuanDece)
		{
			this.OnYuanDece();
		}
	}

	public void OnStartMove(GameObject go)
	{
		this.target = go;
		this.m_CtrlObj.GetComponent<ScenesTrackNvItem>().m_SpriteObj.GetComponent<Animator>().SetTrigger("isRun");
		this.TriggerMove = true;
		base.GetComponent<PolygonCollider2D>().enabled = false;
		this.m_YanChen.SetActive(false);
		// The position is copied once, so later movement of go is not followed.
		this._posWorldTarget = this.target.transform.position;
	}

	private void OnDisable()
	{
		this.TriggerMove = false;
		this.TriggerYuanDece = false;
		this.m_CtrlObj.transform.localPosition = Vector3.zero;
		base.GetComponent<PolygonCollider2D>().enabled = true;
	}

	private void OnMove()
	{
		this.m_CtrlObj.transform.position = Vector3.MoveTowards(this.m_CtrlObj.transform.position, this._posWorldTarget, this.m_MoveSpeed * TimeMgr.Instance().GetObjMoveTime());
		Vector3 vector = this.m_ObjVec.transform.up;
		Vector3 vector2 = this._posWorldTarget - this.m_ObjVec.transform.position;
		float num = Vector3.Dot(vector, vector2);
		// The dot product drops to zero or below once the target is no longer ahead of m_ObjVec
		// along its up axis, so the phase also ends if it is passed.
		if (this.m_CtrlObj.transform.position == this._posWorldTarget || num <= 0f)
		{
			this._posWorldTarget = this.m_EndTarget.transform.position;
			this.TriggerMove = false;
			this.TriggerYuanDece = true;
		}
	}

	private void OnYuanDece()
	{
		// Unlike the first phase, speed here is scaled by Time.deltaTime rather than the TimeMgr
		// move time.
		this.m_CtrlObj.transform.position = Vector3.MoveTowards(this.m_CtrlObj.transform.position, this._posWorldTarget, this.m_MoveSpeed * Time.deltaTime);
		if (Vector3.Distance(this.m_CtrlObj.transform.position, this._posWorldTarget) < 0.1f)
		{
			this.TriggerYuanDece = false;
			this.m_CtrlObj.GetComponent<ScenesTrackNvItem>().m_SpriteObj.GetComponent<Animator>().SetTrigger("isStand");
		}
	}
}
