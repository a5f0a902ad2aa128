/*
 * Drives a half-body role: it stores the role's PlacedObject data, sets its sprite sorting order
 * and forwards Animator bools and triggers, some after a delay. It also returns objects attached
 * under its head and waist nodes to the PoolCtrl pool. SpineInit or InitWithRole must run first,
 * because they fetch the Animator, SpriteRenderer and HalfAnimatorCtrl that the sorting, animation
 * and half-state methods use. Many public methods behave exactly like one another. The release
 * helpers recurse into each released child's own HalfCtrl head and waist nodes, and they differ in
 * whether child 0 is kept.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MineNix;

public class HalfCtrl : SpineRoleBase
{
	PlacedObject m_RoleInfo;
	public GameObject m_HalfAni;
	private Animator Ani;
	private SpriteRenderer SpriteC_Role;
	private HalfAnimatorCtrl HalfAniCtrl;
	/// <summary>
	/// Copied from RoleInfo.Id only during init, so setting RoleInfo later leaves it unchanged.
	/// </summary>
	public int m_RoleId;
	public PlacedObject RoleInfo
	{
		set
		{
			m_RoleInfo = value;
		}
		get
		{ return m_RoleInfo; }
	}
	/// <summary>
	/// Write-only. Like SetSortingOrder, ApplySortingOrder and SetRenderOrder, it writes straight
	/// to the cached SpriteRenderer, which is null until init runs.
	/// </summary>
	public int SortingOrder
	{
		set
		{
			SpriteC_Role.sortingOrder = value;
		}
	}

	public PlacedObject GetRole()
	{
		return m_RoleInfo;
	}

	public PlacedObject GetRoleInfo()
	{
		return m_RoleInfo;
	}

	/// <summary>
	/// Returns the stored field, exactly as GetRole and GetRoleInfo do.
	/// </summary>
	public PlacedObject GetRoleInfoCopy()
	{
		return m_RoleInfo;
	}

	public void SetRoleData(PlacedObject _role)
	{
		m_RoleInfo = _role;
	}

	public void SetRoleInfo(PlacedObject _role)
	{
		m_RoleInfo = _role;
	}

	public void AssignRoleData(PlacedObject _role)
	{
		m_RoleInfo = _role;
	}

	public void SetSortingOrder(int _order)
	{
		SpriteC_Role.sortingOrder = _order;
	}

	public void ApplySortingOrder(int _order)
	{
		SpriteC_Role.sortingOrder = _order;
	}

	public void SetRenderOrder(int _order)
	{
		SpriteC_Role.sortingOrder = _order;
	}

	/// <summary>
	/// All four half-state methods pass the flag unchanged to HalfAnimatorCtrl.SetHalfState.
	/// </summary>
	public void SetAnState(bool _mStart)
	{
		HalfAniCtrl.SetHalfState(_mStart);
	}

	public void SetHalfStateForced(bool _mStart)
	{
		HalfAniCtrl.SetHalfState(_mStart);
	}

	public void SetHalfStateDirect(bool _mStart)
	{
		HalfAniCtrl.SetHalfState(_mStart);
	}

	public void SetHalfFlag(bool _mStart)
	{
		HalfAniCtrl.SetHalfState(_mStart);
	}

	/// <summary>
	/// Waits _time seconds and then sets the trigger; SetPosAnimator(string, float) does the same.
	/// </summary>
	public void PlayTrigger(string _aniName, float _time = 0f)
	{
		StartCoroutine(PlayFrontAni(_aniName, _time));
	}

	public void SetPosAnimator(string _aniName, float _time = 0f)
	{
		StartCoroutine(PlayFrontAni(_aniName, _time));
	}

	/// <summary>
	/// PlayStartAni sets the trigger before its first yield, so the trigger fires inside the
	/// StartCoroutine call and _time has no effect.
	/// </summary>
	public void PlayDelayedTrigger(string _aniName, float _time = 0f)
	{
		StartCoroutine(PlayStartAni(_aniName, _time));
	}

	public void PlayWaitTrigger(string _aniName, float _time = 0f)
	{
		StartCoroutine(PlayStartAni(_aniName, _time));
	}

	/// <summary>
	/// Like PlayDelayedBool, this sets the bool at once; only QueueBoolAnim and the bool
	/// SetPosAnimator overload wait _time first.
	/// </summary>
	public void PlayBoolAnim(string _aniName, bool _isTrue, float _time = 0f)
	{
		StartCoroutine(PlayBoolNow(_aniName, _isTrue, _time));
	}

	public void PlayDelayedBool(string _aniName, bool _isTrue, float _time = 0f)
	{
		StartCoroutine(PlayBoolNow(_aniName, _isTrue, _time));
	}

	public void QueueBoolAnim(string _aniName, bool _isTrue, float _time = 0f)
	{
		StartCoroutine(PlayAni(_aniName, _isTrue, _time));
	}

	/// <summary>
	/// The second argument picks the overload: SetPosAnimator("Run", 1f) sets a trigger after 1 s,
	/// while SetPosAnimator("Run", true) sets a bool after the default 0 s wait.
	/// </summary>
	public void SetPosAnimator(string _aniName, bool _isTrue, float _time = 0f)
	{
		StartCoroutine(PlayAni(_aniName, _isTrue, _time));
	}

	/// <summary>
	/// Stores the role, snapshots its Id and caches the components; InitWithRole does the same
	/// through SetRoleData and GetRole.
	/// </summary>
	public void SpineInit(PlacedObject _bundle)
	{
		RoleInfo = _bundle;
		m_RoleId = RoleInfo.Id;
		Ani = m_HalfAni.GetComponent<Animator>();
		SpriteC_Role = m_Role.GetComponent<SpriteRenderer>();
		HalfAniCtrl = GetComponent<HalfAnimatorCtrl>();
	}

	public void InitWithRole(PlacedObject _bundle)
	{
		SetRoleData(_bundle);
		m_RoleId = GetRole().Id;
		Ani = m_HalfAni.GetComponent<Animator>();
		SpriteC_Role = m_Role.GetComponent<SpriteRenderer>();
		HalfAniCtrl = GetComponent<HalfAnimatorCtrl>();
	}

	IEnumerator PlayAni(string _aniName, bool _isTrue, float _time)
	{
		// WaitForSeconds follows scaled time, so a time scale of zero holds the change back.
		yield return new WaitForSeconds(_time);
		Ani.SetBool(_aniName, _isTrue);
	}

	IEnumerator PlayBoolNow(string _aniName, bool _isTrue, float _time)
	{
		Ani.SetBool(_aniName, _isTrue);
		yield break;
	}

	IEnumerator PlayFrontAni(string _aniName, float _time)
	{
		yield return new WaitForSeconds(_time);
		Ani.SetTrigger(_aniName);
	}
	IEnumerator PlayStartAni(string _aniName, float _time)
	{
		Ani.SetTrigger(_aniName);
		yield break;
	}


	/// <summary>
	/// 清null
	/// </summary>
	void DelHead(GameObject _node)
	{
		// Visits children from index 0, returns each one to the pool, then recurses into that
		// child's HalfCtrl head and waist nodes so that nested attachments go too.
		if (_node.transform.childCount > 0)
		{
			for (int i = 0; i < _node.transform.childCount; i++)
			{
				Debug.Log("清除=" + _node.transform.GetChild(i).name);
				ManagerBase<PoolCtrl>.Instance().DesObj(_node.transform.GetChild(i));
				DelHead(_node.transform.GetChild(i).GetComponent<HalfCtrl>().m_HeadNode);
				DelHead(_node.transform.GetChild(i).GetComponent<HalfCtrl>().m_WaistNode);
			}
		}
	}


	/// <summary>
	/// 清assetbundle
	/// </summary>
	public void ClearHeadAndWaist()
	{
		// Head children go through DesObj, waist children through DesObj.
		Debug.Log("vietnamese");
		// The head keeps child 0 through DelBundle, while the waist loses every child through
		// DelHead.
		DelBundle(m_HeadNode);
		DelHead(m_WaistNode);
	}

	/// <summary>
	/// 清除游戏buf
	/// </summary>
	void DelBundle(GameObject _node)
	{
		// Enters with any children but loops from index 1, so with children A, B and C the walk
		// starts at B and A stays; nested heads and waists go through RemoveBundle.
		if (_node.transform.childCount > 0)
		{
			for (int i = 1; i < _node.transform.childCount; i++)
			{
				Debug.Log("gold" + _node.transform.GetChild(i).name);
				ManagerBase<PoolCtrl>.Instance().DesObj(_node.transform.GetChild(i));
				RemoveBundle(_node.transform.GetChild(i).GetComponent<HalfCtrl>().m_HeadNode);

				RemoveBundle(_node.transform.GetChild(i).GetComponent<HalfCtrl>().m_WaistNode);
			}
		}
	}
	void RemoveBundle(GameObject _node)
	{
		// Nested heads recurse here, and nested waists go through DelHead.
		if (_node.transform.childCount > 1)
		{
			// Child 0 is always kept.
			for (int i = 1; i < _node.transform.childCount; i++)
			{
				Debug.Log("/" + _node.transform.GetChild(i).name);
				ManagerBase<PoolCtrl>.Instance().DesObj(_node.transform.GetChild(i));
				RemoveBundle(_node.transform.GetChild(i).GetComponent<HalfCtrl>().m_HeadNode);

				DelHead(_node.transform.GetChild(i).GetComponent<HalfCtrl>().m_WaistNode);
			}
		}
	}
	/// <summary>
	/// 清下载
	/// </summary>
	public void ClearAssetNodes()
	{
		Debug.Log(".assetbundle");
		// The head keeps child 0, and the waist is handled by DelDownBundle.
		DelBundle(m_HeadNode);
		DelDownBundle(m_WaistNode);
	}

	public void OnDespawned()
	{
		Debug.Log("被清理掉+++++++++++++++++++++++++++++++++++++");
		// Both nodes go through DelHead, so neither node keeps any child.
		DelHead(m_HeadNode);
		DelHead(m_WaistNode);
	}

	/// <summary>
	/// 清下载
	/// </summary>
	void DelDownBundle(GameObject _node)
	{
		// Leaves a node with only one child alone, but loops from index 0 once it has two or more,
		// so child 0 is released then; nested heads use DelHead and nested waists use
		// RemoveBundle.
		if (_node.transform.childCount > 1)
		{
			for (int i = 0; i < _node.transform.childCount; i++)
			{
				Debug.Log("GamePrefab/ScenesItem/" + _node.transform.GetChild(i).name);
				ManagerBase<PoolCtrl>.Instance().DesObj(_node.transform.GetChild(i));
				DelHead(_node.transform.GetChild(i).GetComponent<HalfCtrl>().m_HeadNode);

				RemoveBundle(_node.transform.GetChild(i).GetComponent<HalfCtrl>().m_WaistNode);
			}
		}

	}
}
