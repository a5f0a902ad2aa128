/*
 * Keeps a scene node's object, spawn transform and stage transform, set by Init, which must run
 * before DetectionLong or DestroyMy since both use the stage transform. DetectionLong pushes a
 * role back onto the stage's line, and DestroyMy clears the lands and returns the spawn, stage and
 * node transforms to PoolCtrl.
 */
using UnityEngine;
using MineNix;

public class SceneNodeCtrl : MonoBehaviour
{
	private int M_iID;

	private GameObject m_NodeLandObj;

	private Transform m_NodeLandRoleTs;

	public GameLandCtrl m_LandCtrl;

	public ScenesCtrl.SceneNodeData m_ScenesLandObj;

	private Quaternion m_sceneRotation;

	private Transform m_NodeLandStageTs;

	public GameObject NodeObject
	{
		get { return this.m_NodeLandObj; }
		set { this.m_NodeLandObj = value; }
	}

	public Transform SpawnTransform
	{
		get { return this.m_NodeLandRoleTs; }
		set { this.m_NodeLandRoleTs = value; }
	}

	/// <summary>
	/// 初始化场景，河岸，和Role舞台位置
	/// </summary>
	public void Init(int id, Transform sceneLandTs, Transform roleStageTs)
	{
		this.M_iID = id;
		this.m_NodeLandObj = base.gameObject;
		this.m_NodeLandRoleTs = sceneLandTs;
		this.m_NodeLandStageTs = roleStageTs;

	}

	public void DetectionLong(GameObject roleObj)
	{
		bool flag;
		LandColiderCtrl component = this.m_NodeLandStageTs.GetComponent<LandColiderCtrl>();
		// When LandColiderCtrl reports the role's position outside the line, the role is moved to
		// GetLinePos, which is given the flag from that check.
		if (component.IsPosOnLineOut(roleObj.transform.position, out flag))
		{
			roleObj.transform.position = component.GetLinePos(roleObj.transform.position, flag);
		}
	}


	public void DestroyMy()
	{
		ManagerBase<DataManager>.Instance().GetModule<BattleUnit>().BonusRate = this.gameObject.transform.position.y;
		this.m_LandCtrl.ClearLands();
		ManagerBase<PoolCtrl>.Instance().DesObj(this.m_NodeLandRoleTs);
		ManagerBase<PoolCtrl>.Instance().DesObj(this.m_NodeLandStageTs);
		ManagerBase<PoolCtrl>.Instance().DesObj(this.transform);
	}
}
