/*
 * Builds and drives a vertical stack of building floors and the elevator that carries roles
 * between them. OnBuildInit must run first: it sets up the shared state, creates floors through
 * RefreshBuilds and registers the periodic OnBuildTimer. Each floor object is kept in buildObjs
 * under its build id, and its state in BuildModule.BuildObjects chooses what is drawn and which
 * actions apply. Floors are placed by nextBuildPos, and their sorting order comes from their index
 * in BuildSequence.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class SLGBuildCtrl : MonoBehaviour
{
	/// <summary>
	/// Places a finished floor at nextBuildPos and then moves nextBuildPos up one floor.
	/// Dictionary.Add throws on a duplicate id, so callers must first check that the id is not
	/// already in buildObjs.
	/// </summary>
	private void CreateBuild(int buildId, int order)
	{
		Debug.Log("建设ID=" + buildId);
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(ResourceLoadHelper.LoadBuildObject(Singleton<GameConfigTable2>.Instance.FindStoreById(buildId).ResName));
		gameObject.transform.SetParent(base.transform);
		gameObject.transform.localPosition = this.nextBuildPos;
		this.nextBuildPos = new Vector3(this.nextBuildPos.x, this.nextBuildPos.y + FloorHeight, this.nextBuildPos.z);
		gameObject.GetComponent<SLGDefaultBuild>().BuildObjInit(buildId, order);
		this.buildObjs.Add(buildId, gameObject);
	}

	/// <summary>
	/// Timer callback. For each floor in state 2 it settles finished roles, clears expired fatigue
	/// and refreshes the floor's display. ClearExpiredFatigue runs once for every built floor, not
	/// once per tick.
	/// </summary>
	private void OnBuildTimer(object data)
	{
		foreach (KeyValuePair<int, GameObject> item in buildObjs)
		{
			if (IsBuilt(item.Key))
			{
				buildModule.SettleFinishedRoles(item.Key);
				friendsSystem.ClearExpiredFatigue();
				item.Value.GetComponent<SLGDefaultBuild>().UpdateShow();
			}
		}
	}

	public float BuildHeight
	{
		get
		{
			return this.buildHeight;
		}
		set
		{
			this.buildHeight = value;
		}
	}

	/// <summary>
	/// Same loop as CloseAllEffectItem, except that it settles role rewards instead of finished
	/// roles.
	/// </summary>
	public void CloseBuildEffects(object data)
	{
		foreach (KeyValuePair<int, GameObject> item in buildObjs)
		{
			if (IsBuilt(item.Key))
			{
				buildModule.SettleRoleRewards(item.Key);
				item.Value.GetComponent<SLGDefaultBuild>().CloseEffectItem();
			}
		}
	}

	public void CloseAllEffectItem(object data)
	{
		foreach (KeyValuePair<int, GameObject> item in buildObjs)
		{
			if (IsBuilt(item.Key))
			{
				buildModule.SettleFinishedRoles(item.Key);
				item.Value.GetComponent<SLGDefaultBuild>().CloseEffectItem();
			}
		}
	}

	/// <summary>
	/// The removal in OnDisable passes new delegate instances. C# delegates compare equal when they
	/// have the same target and method, so they match the ones registered here.
	/// </summary>
	private void OnEnable()
	{
		ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Data_SLGGatherIncome, new Action<object>(CloseAllEffectItem));
		ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Game_UnlockRole, new Action<object>(RefreshBuilds));
	}

	private void OnDisable()
	{
		ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Data_SLGGatherIncome, new Action<object>(CloseAllEffectItem));
		ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_UnlockRole, new Action<object>(RefreshBuilds));
	}

	/// <summary>
	/// State 5. Every state check tests buildObjs first, so BuildObjects is only indexed for ids
	/// that already have a floor object.
	/// </summary>
	private bool IsCoinBuild(int buildId)
	{
		bool result = false;
		if (this.buildObjs.ContainsKey(buildId) && this.buildModule.BuildObjects[buildId].state == 5)
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// State 1, the same test as IsNotBuilt.
	/// </summary>
	private bool IsWaitingUnlock(int buildId)
	{
		bool result = false;
		if (this.buildObjs.ContainsKey(buildId) && this.buildModule.BuildObjects[buildId].state == 1)
		{
			result = true;
		}
		return result;
	}

	private bool IsBuilt(int buildId)
	{
		bool result = false;
		if (this.buildObjs.ContainsKey(buildId) && this.buildModule.BuildObjects[buildId].state == 2)
		{
			result = true;
		}
		return result;
	}

	private bool IsNotBuilt(int buildId)
	{
		bool result = false;
		if (this.buildObjs.ContainsKey(buildId) && this.buildModule.BuildObjects[buildId].state == 1)
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Adds objects only for ids in BuildSequence that have no object yet, so repeated calls (for
	/// example on Event_Game_UnlockRole) leave existing floors alone. Ids missing from
	/// BuildObjects, or in state 0, are skipped.
	/// </summary>
	private void RefreshBuilds(object data = null)
	{
		List<int> buildSequence = this.buildModule.BuildSequence;
		for (int i = 0; i < buildSequence.Count; i++)
		{
			int num = buildSequence[i];
			if (!this.buildObjs.ContainsKey(num))
			{
				if (this.buildModule.BuildObjects.ContainsKey(num))
				{
					int state = this.buildModule.BuildObjects[num].state;
					if (state != 0)
					{
						// The sorting order comes from the position in the sequence, not from the
						// id. For example, index 2 gives 30. The last value assigned is kept for
						// UpdateTopObj.
						this.orderLayer = (i + 1) * 10;
						if (state == 2)
						{
							this.CreateBuild(num, this.orderLayer);
						}
						if (state == 1)
						{
							this.CreateNullBuild(num, this.orderLayer);
						}
						// Added for every entry with a nonzero state, and passed to the click
						// trigger below.
						this.BuildHeight += FloorHeight;
					}
				}
			}
		}
		this.UpdateTopObj();
		this.clickTrigger.SetBuildHeight(this.BuildHeight);
		this.m_LandObj.GetComponent<SLGLandObjCtrl>().LandObjInit();
	}

	/// <summary>
	/// Resets the floor position and the object map before creating floors. The timer is registered
	/// under the key "SLGBuildCtrl", which OnDestroy removes.
	/// </summary>
	public void OnBuildInit(SLGClickTrigger trigger)
	{
		this.nextBuildPos = Vector3.zero;
		this.buildObjs = new Dictionary<int, GameObject>();
		this.buildModule = ManagerBase<DataManager>.Instance().GetModule<BuildModule>();
		this.friendsSystem = ManagerBase<DataManager>.Instance().GetModule<FriendsSystem>();
		this.clickTrigger = trigger;
		this.RefreshBuilds(null);
		ManagerBase<TimeMgr>.Instance().AddOneTimeObj("SLGBuildCtrl", 1f, new Action<object>(OnBuildTimer), true);
	}

	/// <summary>
	/// Acts only on a floor in state 1. It puts the real building at the placeholder's local
	/// position and replaces the placeholder's entry in buildObjs with the new object.
	/// </summary>
	private void ReplaceWithBuild(int buildId, int order)
	{
		if (IsWaitingUnlock(buildId))
		{
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(ResourceLoadHelper.LoadBuildObject(Singleton<GameConfigTable2>.Instance.FindStoreById(buildId).ResName));
			gameObject.transform.SetParent(base.transform);
			gameObject.transform.localPosition = this.buildObjs[buildId].transform.localPosition;
			this.buildModule.SettleFinishedRoles(buildId);
			gameObject.GetComponent<SLGDefaultBuild>().BuildObjInit(buildId, order);
			this.buildObjs[buildId] = gameObject;
		}
	}

	/// <summary>
	/// The elevator starts 837 units below the floor's world position and moves up to the floor. An
	/// unknown id does nothing, and the callback is not passed on.
	/// </summary>
	public void MoveDianTiUpToBuild(int buildId, GameObject role, Action callback)
	{
		if (this.buildObjs.ContainsKey(buildId))
		{
			Vector3 position = this.buildObjs[buildId].transform.position;
			Vector3 endPos = new Vector3(position.x, position.y - 837f, position.z);
			this.m_DianTi.GetComponent<DiantiMove>().OnDianTiMove(endPos, position, callback);
			this.AttachToDianTi(role);
		}
	}

	/// <summary>
	/// Parents the role to the elevator at a fixed local offset so that it moves with the elevator.
	/// </summary>
	private void AttachToDianTi(GameObject role)
	{
		Vector3 localPosition = new Vector3(1.96f, 0.57f, 0f);
		role.transform.SetParent(this.m_DianTi.transform);
		role.transform.localPosition = localPosition;
	}

	/// <summary>
	/// Moves from the floor's position down by 3 units, which is the reverse direction of
	/// OnDianTiArrivals.
	/// </summary>
	public void OnReDianTiArrivals(int buildId, GameObject role, Action callback)
	{
		if (this.buildObjs.ContainsKey(buildId))
		{
			Vector3 position = this.buildObjs[buildId].transform.position;
			Vector3 endPos = new Vector3(position.x, position.y - 3f, position.z);
			this.m_DianTi.GetComponent<DiantiMove>().OnDianTiMove(position, endPos, callback);
			this.AttachToDianTi(role);
		}
	}

	public void OnDianTiInit()
	{
		Vector3 localPosition = new Vector3(0f, -4.2f, 0f);
		this.m_DianTi.GetComponent<DiantiMove>().SetDiantiPos(localPosition);
	}

	public void ResetDianTiPosition()
	{
		Vector3 localPosition = new Vector3(600f, 312f, 651f);
		this.m_DianTi.GetComponent<DiantiMove>().SetDiantiPos(localPosition);
	}

	/// <summary>
	/// Attaches the role the same way as AttachToDianTi. It then moves from m_OneObj's world
	/// position toward the origin with no completion callback.
	/// </summary>
	public void OnDianTiStart(GameObject role)
	{
		Vector3 localPosition = new Vector3(1.96f, 0.57f, 0f);
		role.transform.SetParent(this.m_DianTi.transform);
		role.transform.localPosition = localPosition;
		this.m_DianTi.GetComponent<DiantiMove>().OnDianTiMove(this.m_OneObj.transform.position, Vector3.zero, null);
	}

	/// <summary>
	/// GetDisplayLayer and GetOrderLayer both read the floor's m_OrderLayer and fall back to 1.
	/// GetBuildOrder reads the same value but falls back to 0.
	/// </summary>
	public int GetDisplayLayer(int buildId)
	{
		if (this.buildObjs.ContainsKey(buildId))
		{
			return this.buildObjs[buildId].GetComponent<SLGDefaultBuild>().m_OrderLayer;
		}
		return 1;
	}

	public int GetOrderLayer(int buildId)
	{
		if (this.buildObjs.ContainsKey(buildId))
		{
			return this.buildObjs[buildId].GetComponent<SLGDefaultBuild>().m_OrderLayer;
		}
		return 1;
	}

	public int GetBuildOrder(int buildId)
	{
		if (this.buildObjs.ContainsKey(buildId))
		{
			return this.buildObjs[buildId].GetComponent<SLGDefaultBuild>().m_OrderLayer;
		}
		return 0;
	}

	/// <summary>
	/// The three door-mask methods index buildObjs directly, so the id must already have a floor
	/// object or a KeyNotFoundException is thrown.
	/// </summary>
	public void MoveDoorMaskToCenter(int buildId)
	{
		Vector3 position = this.buildObjs[buildId].GetComponent<SLGDefaultBuild>().GetDoorPos();
		this.m_DoorMask.transform.position = position;
	}

	public void GetNowDoorPos(int buildId)
	{
		Vector3 position = this.buildObjs[buildId].GetComponent<SLGDefaultBuild>().GetDoorPos();
		this.m_DoorMask.transform.position = position;
	}

	public void MoveDoorMaskToBuild(int buildId)
	{
		Vector3 position = this.buildObjs[buildId].GetComponent<SLGDefaultBuild>().GetDoorPos();
		this.m_DoorMask.transform.position = position;
	}

	public void SetBuildHeight(float value)
	{
		this.buildHeight = value;
	}

	public void SetBuildHeightTo(float value)
	{
		this.buildHeight = value;
	}

	/// <summary>
	/// Starts 1272 units below the floor and rises to it. The role is attached with the large
	/// offset from AttachToDianTiOffset instead of the small one.
	/// </summary>
	public void SendDianTiUpToBuild(int buildId, GameObject role, Action callback)
	{
		if (this.buildObjs.ContainsKey(buildId))
		{
			Vector3 position = this.buildObjs[buildId].transform.position;
			Vector3 endPos = new Vector3(position.x, position.y - 1272f, position.z);
			this.m_DianTi.GetComponent<DiantiMove>().OnDianTiMove(endPos, position, callback);
			this.AttachToDianTiOffset(role);
		}
	}

	/// <summary>
	/// Descends from the floor to 1512 units below it.
	/// </summary>
	public void MoveDianTiDownToBuild(int buildId, GameObject role, Action callback)
	{
		if (this.buildObjs.ContainsKey(buildId))
		{
			Vector3 position = this.buildObjs[buildId].transform.position;
			Vector3 endPos = new Vector3(position.x, position.y - 1512f, position.z);
			this.m_DianTi.GetComponent<DiantiMove>().OnDianTiMove(position, endPos, callback);
			this.AttachToDianTiOffset(role);
		}
	}

	private void AttachToDianTiOffset(GameObject role)
	{
		Vector3 localPosition = new Vector3(1850f, 1253f, 517f);
		role.transform.SetParent(this.m_DianTi.transform);
		role.transform.localPosition = localPosition;
	}

	/// <summary>
	/// The replacement runs before MarkBuildComplete because ReplaceWithBuild only acts while the
	/// floor is still in state 1.
	/// </summary>
	public void OnUnlockBuild(int buildId, int order)
	{
		this.ReplaceWithBuild(buildId, order);
		this.buildModule.MarkBuildComplete(buildId);
	}

	/// <summary>
	/// Rises from 2 units below the floor to the floor itself.
	/// </summary>
	public void OnDianTiArrivals(int buildId, GameObject role, Action callback)
	{
		if (this.buildObjs.ContainsKey(buildId))
		{
			Vector3 position = this.buildObjs[buildId].transform.position;
			Vector3 endPos = new Vector3(position.x, position.y - 2f, position.z);
			this.m_DianTi.GetComponent<DiantiMove>().OnDianTiMove(endPos, position, callback);
			this.AttachToDianTi(role);
		}
	}

	/// <summary>
	/// Closes the door only on a floor in state 1. Built floors use CloseDoor(int) instead.
	/// </summary>
	public void TriggerBuildClick(int buildId)
	{
		if (IsNotBuilt(buildId))
		{
			this.buildObjs[buildId].GetComponent<SLGDefaultBuild>().CloseDoor();
		}
	}

	public void CloseDoor(int buildId)
	{
		if (IsBuilt(buildId))
		{
			this.buildObjs[buildId].GetComponent<SLGDefaultBuild>().CloseDoor();
		}
	}

	public void OpenDoor(int buildId)
	{
		if (IsBuilt(buildId))
		{
			this.buildObjs[buildId].GetComponent<SLGDefaultBuild>().OpenDoor();
		}
	}

	/// <summary>
	/// Only floors in state 5 open through this method, while OpenDoor requires state 2.
	/// </summary>
	public void OpenCoinDoor(int buildId)
	{
		if (IsCoinBuild(buildId))
		{
			this.buildObjs[buildId].GetComponent<SLGDefaultBuild>().OpenDoor();
		}
	}

	/// <summary>
	/// Uses the shared "NotBuild" prefab and gives it a back-reference to this controller. Its
	/// order is raised by 10, so the placeholder at index 2 draws at 40.
	/// </summary>
	private void CreateNullBuild(int buildId, int order)
	{
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(ResourceLoadHelper.LoadBuildObject("NotBuild"));
		gameObject.transform.SetParent(base.transform);
		gameObject.transform.localPosition = this.nextBuildPos;
		gameObject.GetComponent<SLGNullBuild>().BuildCtrlObject = base.gameObject;
		gameObject.GetComponent<SLGNullBuild>().BuildObjInit(buildId, order + 10);
		this.nextBuildPos = new Vector3(this.nextBuildPos.x, this.nextBuildPos.y + FloorHeight, this.nextBuildPos.z);
		this.buildObjs.Add(buildId, gameObject);
	}

	/// <summary>
	/// Puts the top piece at nextBuildPos, directly above the last floor created. Its orders sit
	/// above the last floor: with orderLayer 50 the child renderer gets 70 and m_TopF gets 71.
	/// </summary>
	private void UpdateTopObj()
	{
		this.m_TopObj.transform.localPosition = this.nextBuildPos;
		this.m_TopObj.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = this.orderLayer + 10 + 10;
		this.m_TopF.transform.GetComponent<SpriteRenderer>().sortingOrder = this.orderLayer + 10 + 11;
	}

	private void OnDestroy()
	{
		ManagerBase<TimeMgr>.Instance().RemoveTimeObj("SLGBuildCtrl");
	}

	public GameObject m_TopObj;

	public GameObject m_TopF;

	public GameObject m_OneObj;

	public GameObject m_DianTi;

	public GameObject m_LandObj;

	public SpriteMask m_DoorMask;

	/// <summary>
	/// Floor objects keyed by build id, holding either a finished building or a placeholder.
	/// </summary>
	private Dictionary<int, GameObject> buildObjs;

	/// <summary>
	/// Vertical spacing between floors. For example, the third floor created sits at local y = 8.4.
	/// </summary>
	private const float FloorHeight = 4.2f;

	/// <summary>
	/// Local position where the next floor or the top piece goes. It starts at zero in OnBuildInit.
	/// </summary>
	private Vector3 nextBuildPos;

	private BuildModule buildModule;

	private FriendsSystem friendsSystem;

	private float buildHeight;

	private SLGClickTrigger clickTrigger;

	/// <summary>
	/// Sorting order of the last floor that RefreshBuilds processed.
	/// </summary>
	private int orderLayer;
}
