/*
 * Keeps the player's buildings in memory, keyed by build id, together with an ordered id sequence
 * and an id list filled while loading, and keeps them in step with the saved info archive. Each
 * Attach or Load variant attaches to the data manager, fills the collections from one archive
 * source and then reapplies the config ability of every level each building has reached. Upgrade
 * checks and upgrades read per-level costs from GameConfigTable2, indexed by the current level,
 * then spend items and gold, raise the level, recompute role slots, apply the new level's ability
 * and send events. Roles are assigned to a building with a start time, and the settle methods
 * later credit their rewards and release them. Most mutating methods end with SaveInfo, which
 * copies the whole in-memory state back into the player's current info.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MineNix;

public class BuildModule : ModuleBase
{
	/// <summary>
	/// Building state per build id. Level, state, reward counters, role start times and slot count
	/// live on each entry and are changed in place.
	/// </summary>
	private Dictionary<int, BuildObj> buildObjects = new Dictionary<int, BuildObj>();

	/// <summary>
	/// Build ids in the order they were added. FindActiveBuildId scans it from front to back and
	/// indexes BuildObjects with each id, so every id here must also be a key there.
	/// </summary>
	private List<int> buildSequence = new List<int>();

	/// <summary>
	/// Ids gathered during loading by state value. GetUnlockedIds, GetLockedIds and GetRewardedIds
	/// all return this same list, so adding through any of them adds here.
	/// </summary>
	private List<int> completedIds = new List<int>();

	public List<int> BuildSequence
	{
		get
		{
			return buildSequence;
		}
		set
		{
			buildSequence = value;
		}
	}

	public List<int> CompletedIds
	{
		get
		{
			return completedIds;
		}
		set
		{
			completedIds = value;
		}
	}

	/// <summary>
	/// 建筑全集合
	/// </summary>
	public Dictionary<int, BuildObj> BuildObjects
	{
		get
		{
			return buildObjects;
		}
		set
		{
			buildObjects = value;
		}
	}

	/// <summary>
	/// The load must run before ApplyLevelSkills because that method walks the dictionary the load
	/// fills. Loading uses Dictionary.Add, so loading over entries that are already present throws
	/// on the first repeated id.
	/// </summary>
	public override void Attach(DataManager dataManager)
	{
		base.Attach(dataManager);
		LoadFromDiskInfo();
		ApplyLevelSkills();
	}

	/// <summary>
	/// Has the same three steps as Attach. The variants differ only in which archive source fills
	/// the collections and which apply method follows.
	/// </summary>
	public virtual void ReloadRewardedState(DataManager dataManager)
	{
		base.Attach(dataManager);
		LoadFromEnglishInfo();
		ApplyLevelSkills();
	}

	public virtual void LoadCompletedState(DataManager dataManager)
	{
		base.Attach(dataManager);
		LoadFromTableInfo();
		ApplyLevelSkills();
	}

	/// <summary>
	/// Differs from LoadRewardedState only in using ApplySetupLevelSkills, whose only difference is
	/// its log text.
	/// </summary>
	public virtual void LoadSetupState(DataManager dataManager)
	{
		base.Attach(dataManager);
		LoadFromEnglishInfo();
		ApplySetupLevelSkills();
	}

	public virtual void LoadRewardedState(DataManager dataManager)
	{
		base.Attach(dataManager);
		LoadFromEnglishInfo();
		ApplyLevelSkills();
	}

	public virtual void LoadUnlockedState(DataManager dataManager)
	{
		base.Attach(dataManager);
		LoadFromPhotoAlbumInfo();
		ApplyLevelSkills();
	}

	/// <summary>
	/// For every building, applies the ability of each level from 0 up to and including its stored
	/// level. For example, a building at level 3 gets the abilities at AbilityList indexes 0, 1, 2
	/// and 3.
	/// </summary>
	private void ApplyLevelSkills()
	{
		foreach (KeyValuePair<int, BuildObj> item in BuildObjects)
		{
			int lv = item.Value.lv;
			int buildId = item.Key;
			ApplySkillsUpToLevel(buildId, lv);
		}
		Debug.Log("加载等级对应" + BuildObjects.Count);
	}

	private void ApplySetupLevelSkills()
	{
		foreach (KeyValuePair<int, BuildObj> item in BuildObjects)
		{
			int lv = item.Value.lv;
			int buildId = item.Key;
			ApplySkillsUpToLevel(buildId, lv);
		}
		Debug.Log("设置失败" + BuildObjects.Count);
	}

	private void LoadFromEnglishInfo()
	{
		InfoObj infoObj = InfoArchive.LoadEnglishInfo();
		// The stored sequence replaces the current one only when it is not empty.
		// Otherwise the existing list is kept.
		if (infoObj.buildSequence.Count > 0)
		{
			BuildSequence = infoObj.buildSequence;
		}
		// Entries with state value 8 go into the shared id list through GetRewardedIds. Every
		// entry, whatever its state, is added to the dictionary.
		foreach (KeyValuePair<int, BuildObj> item in infoObj.buildDic)
		{
			if (item.Value.state == 8)
			{
				GetRewardedIds().Add(item.Key);
			}
			BuildObjects.Add(item.Key, item.Value);
		}
	}

	/// <summary>
	/// Reads the archive through LoadInfoWithWrite. Entries with state value 2, the value
	/// MarkBuildComplete sets, are added to CompletedIds.
	/// </summary>
	private void LoadFromDiskInfo()
	{
		InfoObj infoObj = InfoArchive.LoadInfoWithWrite();
		if (infoObj.buildSequence.Count > 0)
		{
			BuildSequence = infoObj.buildSequence;
		}
		foreach (KeyValuePair<int, BuildObj> item in infoObj.buildDic)
		{
			if (item.Value.state == 2)
			{
				CompletedIds.Add(item.Key);
			}
			BuildObjects.Add(item.Key, item.Value);
		}
	}

	/// <summary>
	/// Entries with state value 1, the state the Add methods give new buildings, go into the shared
	/// list through GetUnlockedIds. The sequence is set through SetBuildSequence, which has the
	/// same effect as the property setter.
	/// </summary>
	private void LoadFromPhotoAlbumInfo()
	{
		InfoObj infoObj = InfoArchive.LoadPhotoAlbumInfo();
		if (infoObj.buildSequence.Count > 0)
		{
			SetBuildSequence(infoObj.buildSequence);
		}
		foreach (KeyValuePair<int, BuildObj> item in infoObj.buildDic)
		{
			if (item.Value.state == 1)
			{
				GetUnlockedIds().Add(item.Key);
			}
			BuildObjects.Add(item.Key, item.Value);
		}
	}

	/// <summary>
	/// Entries with state value 7 go into CompletedIds.
	/// </summary>
	private void LoadFromTableInfo()
	{
		InfoObj infoObj = InfoArchive.LoadTableInfo();
		if (infoObj.buildSequence.Count > 0)
		{
			SetBuildSequence(infoObj.buildSequence);
		}
		foreach (KeyValuePair<int, BuildObj> item in infoObj.buildDic)
		{
			if (item.Value.state == 7)
			{
				CompletedIds.Add(item.Key);
			}
			BuildObjects.Add(item.Key, item.Value);
		}
	}

	/// <summary>
	/// Writes the sequence and the building entries into the player's current info, then hands that
	/// info to the archive. The sequence list is assigned by reference. The dictionary is rebuilt
	/// as a SerializableDictionary that holds the same BuildObj objects, so later in-place changes
	/// to those objects are also seen through the info.
	/// </summary>
	private void SaveInfo()
	{
		InfoObj currentInfo = this.ResolveModule<PlayerController>().CurrentInfo;
		currentInfo.buildSequence = BuildSequence;
		DictionaryContainer.SerializableDictionary<int, BuildObj> serializableDictionary = new DictionaryContainer.SerializableDictionary<int, BuildObj>();
		foreach (KeyValuePair<int, BuildObj> item in BuildObjects)
		{
			serializableDictionary.Add(item.Key, item.Value);
		}
		currentInfo.buildDic = serializableDictionary;
		InfoArchive.WriteAndStoreInfo(currentInfo);
	}

	/// <summary>
	/// Returns false only when the building exists, is below level 10, and both HasEnoughItems and
	/// HasGoldOf pass for the current level's cost. A missing building, or one at level 10 or
	/// above, counts as blocked. Costs are indexed by the current level: a level-2 building needs
	/// CostItemList[2] in the amount CostItemNumList[2], plus CostList[2] gold.
	/// </summary>
	public bool IsUpgradeBlocked(int buildId)
	{
		if (BuildObjects.ContainsKey(buildId))
		{
			int lv = BuildObjects[buildId].lv;
			if (lv < 10)
			{
				ConfigRow2 dataInfo = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId);
				List<int> costItemList = dataInfo.CostItemList;
				List<int> costList = dataInfo.CostList;
				int itemId = costItemList[lv];
				int count = dataInfo.CostItemNumList[lv];
				int gold = costList[lv];
				bool hasItems = this.ResolveModule<ItemStockController>().HasEnoughItems(itemId, count);
				bool hasGold = this.ResolveModule<PlayerController>().HasGoldOf(gold);
				// The single & evaluates both checks even when the first one fails.
				if (hasItems & hasGold)
				{
					return false;
				}
				return true;
			}
			return true;
		}
		return true;
	}

	/// <summary>
	/// Same decision as IsUpgradeBlocked, but the item check goes through IsShortageSilent instead
	/// of HasEnoughItems.
	/// </summary>
	public bool IsUpgradeRestricted(int buildId)
	{
		if (BuildObjects.ContainsKey(buildId))
		{
			int lv = BuildObjects[buildId].lv;
			if (lv < 10)
			{
				ConfigRow2 dataInfo = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId);
				List<int> costItemList = dataInfo.CostItemList;
				List<int> costList = dataInfo.CostList;
				int itemId = costItemList[lv];
				int count = dataInfo.CostItemNumList[lv];
				int gold = costList[lv];
				bool hasItems = this.ResolveModule<ItemStockController>().IsShortageSilent(itemId, count);
				bool hasGold = this.ResolveModule<PlayerController>().HasGoldOf(gold);
				if (hasItems & hasGold)
				{
					return false;
				}
				return true;
			}
			return true;
		}
		return true;
	}

	/// <summary>
	/// The inverse of IsUpgradeBlocked: true only for an existing building below level 10 whose
	/// item and gold checks both pass.
	/// </summary>
	public bool CanUpgradeWithinCap(int buildId)
	{
		if (BuildObjects.ContainsKey(buildId))
		{
			int lv = BuildObjects[buildId].lv;
			if (lv < 10)
			{
				ConfigRow2 dataInfo = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId);
				List<int> costItemList = dataInfo.CostItemList;
				List<int> costList = dataInfo.CostList;
				int itemId = costItemList[lv];
				int count = dataInfo.CostItemNumList[lv];
				int gold = costList[lv];
				bool hasItems = this.ResolveModule<ItemStockController>().HasEnoughItems(itemId, count);
				bool hasGold = this.ResolveModule<PlayerController>().HasGoldOf(gold);
				if (hasItems & hasGold)
				{
					return true;
				}
				return false;
			}
			return false;
		}
		return false;
	}

	public bool CanUpgradeToNextTier(int buildId)
	{
		if (BuildObjects.ContainsKey(buildId))
		{
			int lv = BuildObjects[buildId].lv;
			if (lv < 10)
			{
				ConfigRow2 dataInfo = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId);
				List<int> costItemList = dataInfo.CostItemList;
				List<int> costList = dataInfo.CostList;
				int itemId = costItemList[lv];
				int count = dataInfo.CostItemNumList[lv];
				int gold = costList[lv];
				bool hasItems = this.ResolveModule<ItemStockController>().IsShortageSilent(itemId, count);
				bool hasGold = this.ResolveModule<PlayerController>().IsGoldLacking(gold);
				if (hasItems & hasGold)
				{
					return true;
				}
				return true;
			}
			return true;
		}
		return true;
	}

	/// <summary>
	/// 消耗道具升级建筑
	/// </summary>
	/// <param name="buildId"></param>
	public void UpgradeBuildWithHeaven(int buildId)
	{
		// There is no check that the id exists or that the level is below 10. The id must be a key
		// in BuildObjects, and the level must be a valid index into the three cost lists.
		int lv = BuildObjects[buildId].lv;
		ConfigRow2 dataInfo = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId);
		List<int> costItemList = dataInfo.CostItemList;
		List<int> costList = dataInfo.CostList;
		int itemId = costItemList[lv];
		int count = dataInfo.CostItemNumList[lv];
		int gold = costList[lv];
		// Items and gold are taken through ConsumeItemChecked and SpendGoldSecondary, reached
		// through DataManager.Instance().
		DataManager.Instance().GetModule<ItemStockController>().ConsumeItemChecked(itemId, count);
		DataManager.Instance().GetModule<PlayerController>().SpendGoldSecondary(gold);
		BuildObjects[buildId].lv++;
		int newLv = BuildObjects[buildId].lv;
		// Slots are recomputed from the new level with CountHeavenRoleSlots, which ignores the
		// first tier.
		BuildObjects[buildId].roleCount = CountHeavenRoleSlots(newLv);
		// Only the new level's ability is applied here. Lower levels were applied on load or by
		// earlier upgrades.
		ApplyHeavenLevelSkill(buildId, BuildObjects[buildId].lv);
		// Saving happens before any event is sent, so a handler that reads this module already
		// sees the raised level.
		SaveInfo();
		TypedObjectPair data = new TypedObjectPair(AchievementKind.corpse, buildId);
		MessageManager.Instance().SendMessage(GameEventId.Event_Game_GotoHeaven, data);
		MessageManager.Instance().SendMessage(GameEventId.Event_Achieve_MissRock, buildId);
		TriggerFilter triggerFilter = new TriggerFilter();
		triggerFilter.TargetId = buildId;
		// This last event goes out through DispatchClientMessage, whereas UpgradeBuild uses
		// SendMessage.
		MessageManager.Instance().DispatchClientMessage(GameEventId.Event_Achieve_UpHouse, triggerFilter);
	}

	/// <summary>
	/// 消耗道具升级建筑
	/// </summary>
	/// <param name="buildId"></param>
	public void UpgradeBuild(int buildId)
	{
		// Has the same preconditions and order as UpgradeBuildWithHeaven. It spends through
		// UseItem and SpendGoldFromData and counts slots with CountRoleSlots, which includes every
		// tier.
		int lv = BuildObjects[buildId].lv;
		ConfigRow2 dataInfo = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId);
		List<int> costItemList = dataInfo.CostItemList;
		List<int> costList = dataInfo.CostList;
		int itemId = costItemList[lv];
		int count = dataInfo.CostItemNumList[lv];
		int gold = costList[lv];
		DataManager.Instance().GetModule<ItemStockController>().UseItem(itemId, count);
		DataManager.Instance().GetModule<PlayerController>().SpendGoldFromData(gold);
		BuildObjects[buildId].lv++;
		int newLv = BuildObjects[buildId].lv;
		BuildObjects[buildId].roleCount = CountRoleSlots(newLv);
		ApplyLevelSkill(buildId, BuildObjects[buildId].lv);
		SaveInfo();
		TypedObjectPair data = new TypedObjectPair(AchievementKind.UpHouse, buildId);
		MessageManager.Instance().SendMessage(GameEventId.Event_BattleTask, data);
		MessageManager.Instance().SendMessage(GameEventId.SLG_UpBuild, buildId);
		TriggerFilter triggerFilter = new TriggerFilter();
		triggerFilter.TargetId = buildId;
		MessageManager.Instance().SendMessage(GameEventId.Event_Achieve_UpHouse, triggerFilter);
	}

	/// <summary>
	/// Sets state 2, raises the level and clears role slots to zero. ResetRewardTimer then sets
	/// startTime to now and zeroes rewardState and rewardNum. Next it applies the new level's
	/// ability and saves. A missing id makes the dictionary indexer throw KeyNotFoundException.
	/// </summary>
	public void MarkBuildComplete(int buildId)
	{
		BuildObjects[buildId].state = 2;
		BuildObjects[buildId].lv++;
		BuildObjects[buildId].roleCount = 0;
		ResetRewardTimer(buildId);
		ApplyLevelSkill(buildId, BuildObjects[buildId].lv);
		SaveInfo();
	}

	/// <summary>
	/// IsRewardClaimable and IsRewardPending both test rewardState 1, which the settle methods set
	/// once the building's hang time has passed. A missing id gives false.
	/// </summary>
	public bool IsRewardClaimable(int buildId)
	{
		if (BuildObjects.ContainsKey(buildId) && BuildObjects[buildId].rewardState == 1)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// rewardState 0 is what ResetEnergyTimer and ResetRewardTimer set. IsRewardInProgress performs
	/// the same test.
	/// </summary>
	public bool IsRewardCollecting(int buildId)
	{
		if (BuildObjects.ContainsKey(buildId) && BuildObjects[buildId].rewardState == 0)
		{
			return true;
		}
		return false;
	}

	public bool IsRewardPending(int buildId)
	{
		if (BuildObjects.ContainsKey(buildId) && BuildObjects[buildId].rewardState == 1)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Uses CheckEnoughWithTip and CheckGoldWithTip. The &amp; runs both, so neither check is
	/// skipped when the other fails.
	/// </summary>
	public bool CanUpgradeBuild(int buildId)
	{
		if (BuildObjects.ContainsKey(buildId))
		{
			int lv = BuildObjects[buildId].lv;
			if (lv < 10)
			{
				ConfigRow2 dataInfo = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId);
				List<int> costItemList = dataInfo.CostItemList;
				List<int> costList = dataInfo.CostList;
				int itemId = costItemList[lv];
				int count = dataInfo.CostItemNumList[lv];
				int gold = costList[lv];
				bool hasItems = this.ResolveModule<ItemStockController>().CheckEnoughWithTip(itemId, count);
				bool hasGold = this.ResolveModule<PlayerController>().CheckGoldWithTip(gold);
				if (hasItems & hasGold)
				{
					return true;
				}
				return false;
			}
			return false;
		}
		return false;
	}

	/// <summary>
	/// Adds the config TimeHang to the stored start time. For example, a startTime of 1000 and a
	/// TimeHang of 3600 give 4600. The id must be a key.
	/// </summary>
	private long GetRewardFinishTime(int buildId)
	{
		int timeHang = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId).TimeHang;
		return BuildObjects[buildId].startTime + timeHang;
	}

	/// <summary>
	/// Shows a tip and does nothing else when rewardState is 0, or when the assigned roles already
	/// fill roleCount. A role that is already assigned is ignored silently. For example, with
	/// roleCount 2 and one role assigned, one more role can be added. The WhenOpen variants reject
	/// rewardState 0, while the other Assign variants reject rewardState 1.
	/// </summary>
	public void AssignRoleWhenOpen(int buildId, int roleId)
	{
		BuildObj buildObj = BuildObjects[buildId];
		if (buildObj.rewardState != 0)
		{
			if (buildObj.roleStartTimeDic.Count < buildObj.roleCount)
			{
				if (!buildObj.roleStartTimeDic.ContainsKey(roleId))
				{
					long startTime = UnixTimeUtil.ToEpochOffset(DateTime.Now);
					BuildObjects[buildId].roleStartTimeDic.Add(roleId, startTime);
					// The same start time is stored on the building and given to FriendsSystem, so
					// both sides measure the role's work from one instant.
					this.ResolveModule<FriendsSystem>().SetHangStartTime(roleId, startTime);
					ManagerLocator.VoiceManagerAccess.NDBBEGONJLO(38);
					SaveInfo();
				}
			}
			else
			{
				ManagerBase<UIManager>.Instance().ShowTip(LocalizedTextLookup.ONGLBFNEIEJ(39));
			}
		}
		else
		{
			ManagerBase<UIManager>.Instance().ShowTip(LocalizedTextLookup.NCGJLDCPLLC(189));
		}
	}

	/// <summary>
	/// Rejects a building whose rewardState is 1. Otherwise it follows the same slot and duplicate
	/// checks as AssignRoleWhenOpen.
	/// </summary>
	public void AssignRoleToBuild(int buildId, int roleId)
	{
		BuildObj buildObj = BuildObjects[buildId];
		if (buildObj.rewardState != 1)
		{
			if (buildObj.roleStartTimeDic.Count < buildObj.roleCount)
			{
				if (!buildObj.roleStartTimeDic.ContainsKey(roleId))
				{
					long startTime = UnixTimeUtil.GetUnixSecondsOf(DateTime.Now);
					BuildObjects[buildId].roleStartTimeDic.Add(roleId, startTime);
					this.ResolveModule<FriendsSystem>().SetHangStartTime(roleId, startTime);
					ManagerLocator.VoiceManagerAccess.OKEMHAGMJEM(-88);
					SaveInfo();
				}
			}
			else
			{
				ManagerBase<UIManager>.Instance().ShowTip(LocalizedTextLookup.DHFNGIHMLAE(6));
			}
		}
		else
		{
			ManagerBase<UIManager>.Instance().ShowTip(LocalizedTextLookup.BLPGLMPEEMI(121));
		}
	}

	/// <summary>
	/// Same checks as AssignRoleToBuild. It differs in the time conversion, the voice call and the
	/// tip lookups.
	/// </summary>
	public void AssignRoleToBuildWithTip(int buildId, int roleId)
	{
		BuildObj buildObj = BuildObjects[buildId];
		if (buildObj.rewardState != 1)
		{
			if (buildObj.roleStartTimeDic.Count < buildObj.roleCount)
			{
				if (!buildObj.roleStartTimeDic.ContainsKey(roleId))
				{
					long startTime = UnixTimeUtil.EpochOffsetSeconds(DateTime.Now);
					BuildObjects[buildId].roleStartTimeDic.Add(roleId, startTime);
					this.ResolveModule<FriendsSystem>().SetHangStartTime(roleId, startTime);
					ManagerLocator.VoiceManagerAccess.ShowShort(-134);
					SaveInfo();
				}
			}
			else
			{
				ManagerBase<UIManager>.Instance().ShowTip(LocalizedTextLookup.LAJIFEDOPBC(-1));
			}
		}
		else
		{
			ManagerBase<UIManager>.Instance().ShowTip(LocalizedTextLookup.AALDBEGKDDP(189));
		}
	}

	/// <summary>
	/// Same checks as AssignRoleToBuild. It differs in the time conversion, the voice call and the
	/// tip lookups.
	/// </summary>
	public void AssignRoleWithNotice(int buildId, int roleId)
	{
		BuildObj buildObj = BuildObjects[buildId];
		if (buildObj.rewardState != 1)
		{
			if (buildObj.roleStartTimeDic.Count < buildObj.roleCount)
			{
				if (!buildObj.roleStartTimeDic.ContainsKey(roleId))
				{
					long startTime = UnixTimeUtil.ToUnixTimeSeconds(DateTime.Now);
					BuildObjects[buildId].roleStartTimeDic.Add(roleId, startTime);
					this.ResolveModule<FriendsSystem>().SetHangStartTime(roleId, startTime);
					ManagerLocator.VoiceManagerAccess.IMJEPANCCKL(191);
					SaveInfo();
				}
			}
			else
			{
				ManagerBase<UIManager>.Instance().ShowTip(LocalizedTextLookup.MHCIECINLKF(169));
			}
		}
		else
		{
			ManagerBase<UIManager>.Instance().ShowTip(LocalizedTextLookup.PDGDBLBNIIP(78));
		}
	}

	/// <summary>
	/// Same checks as AssignRoleToBuild. Its two tips come from the same lookup, called with
	/// different ids.
	/// </summary>
	public void AssignRoleWithShortTip(int buildId, int roleId)
	{
		BuildObj buildObj = BuildObjects[buildId];
		if (buildObj.rewardState != 1)
		{
			if (buildObj.roleStartTimeDic.Count < buildObj.roleCount)
			{
				if (!buildObj.roleStartTimeDic.ContainsKey(roleId))
				{
					long startTime = UnixTimeUtil.TimeToUnixSeconds(DateTime.Now);
					BuildObjects[buildId].roleStartTimeDic.Add(roleId, startTime);
					this.ResolveModule<FriendsSystem>().SetHangStartTime(roleId, startTime);
					ManagerLocator.VoiceManagerAccess.ShowShort(1018);
					SaveInfo();
				}
			}
			else
			{
				ManagerBase<UIManager>.Instance().ShowTip(LocalizedTextLookup.CLOHNOAGKEC(14002));
			}
		}
		else
		{
			ManagerBase<UIManager>.Instance().ShowTip(LocalizedTextLookup.CLOHNOAGKEC(14003));
		}
	}

	/// <summary>
	/// Adds the role's config work time to its recorded start time. For example, a start of 2000
	/// and a work time of 600 give 2600. It returns 0 for a role that is not assigned. The config
	/// lookup runs before the assignment check, so the role id must exist in FriendConfigTable
	/// either way.
	/// </summary>
	public long GetRoleFinishTime(int buildId, int roleId)
	{
		int workTime = Singleton<FriendConfigTable>.Instance.FindEntryFromPrimaryMap(roleId).EGNLHFMLADH;
		if (BuildObjects[buildId].roleStartTimeDic.ContainsKey(roleId))
		{
			return BuildObjects[buildId].roleStartTimeDic[roleId] + workTime;
		}
		return 0L;
	}

	/// <summary>
	/// The level is used directly as an index into the building's AbilityList, so it must be below
	/// that list's length. Negative levels are skipped.
	/// </summary>
	private void ApplyStartLevelSkill(int buildId, int level)
	{
		if (level >= 0)
		{
			int abilityId = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId).AbilityList[level];
			this.ResolveModule<UnitStatsProvider>().ApplySkillImmediate(abilityId);
		}
	}

	private void ApplyLevelSkill(int buildId, int level)
	{
		if (level >= 0)
		{
			int abilityId = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId).AbilityList[level];
			this.ResolveModule<UnitStatsProvider>().ApplySkillImmediate(abilityId);
		}
	}

	private void ApplyHeavenLevelSkill(int buildId, int level)
	{
		if (level >= 0)
		{
			int abilityId = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId).AbilityList[level];
			this.ResolveModule<UnitStatsProvider>().ApplySkillImmediate(abilityId);
		}
	}

	/// <summary>
	/// Matches ApplyLevelSkill, except that the ability goes through ApplySkillSecondary.
	/// </summary>
	private void ApplySecondaryLevelSkill(int buildId, int level)
	{
		if (level >= 0)
		{
			int abilityId = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId).AbilityList[level];
			this.ResolveModule<UnitStatsProvider>().ApplySkillSecondary(abilityId);
		}
	}

	/// <summary>
	/// The bound is inclusive, so level 0 applies one ability and level n applies n + 1 abilities.
	/// </summary>
	private void ApplySkillsUpToLevel(int buildId, int level)
	{
		for (int i = 0; i <= level; i++)
		{
			int currentLevel = i;
			ApplyLevelSkill(buildId, currentLevel);
		}
	}

	public void SetBuildSequence(List<int> value)
	{
		buildSequence = value;
	}

	/// <summary>
	/// SetBuildObjects and ReplaceBuildObjects both swap in the given dictionary by reference,
	/// without copying it or reapplying abilities.
	/// </summary>
	public void SetBuildObjects(Dictionary<int, BuildObj> value)
	{
		buildObjects = value;
	}

	public void ReplaceBuildObjects(Dictionary<int, BuildObj> value)
	{
		buildObjects = value;
	}

	public void SetCompletedIds(List<int> value)
	{
		completedIds = value;
	}

	/// <summary>
	/// GetRewardCap, GetRewardLimit, GetRewardTotal and GetRewardRate all return the config
	/// ItemNum.
	/// </summary>
	public float GetRewardCap(int buildId)
	{
		ConfigRow2 dataInfo = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId);
		return dataInfo.ItemNum;
	}

	public float GetRewardLimit(int buildId)
	{
		ConfigRow2 dataInfo = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId);
		return dataInfo.ItemNum;
	}

	public float GetRewardTotal(int buildId)
	{
		ConfigRow2 dataInfo = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId);
		return dataInfo.ItemNum;
	}

	public void AssignRoleWhenOpenWithTip(int buildId, int roleId)
	{
		BuildObj buildObj = BuildObjects[buildId];
		if (buildObj.rewardState != 0)
		{
			if (buildObj.roleStartTimeDic.Count < buildObj.roleCount)
			{
				if (!buildObj.roleStartTimeDic.ContainsKey(roleId))
				{
					long startTime = UnixTimeUtil.ComputeUnixStamp(DateTime.Now);
					BuildObjects[buildId].roleStartTimeDic.Add(roleId, startTime);
					this.ResolveModule<FriendsSystem>().SetHangStartTime(roleId, startTime);
					ManagerLocator.VoiceManagerAccess.OKEMHAGMJEM(-154);
					SaveInfo();
				}
			}
			else
			{
				ManagerBase<UIManager>.Instance().ShowTip(LocalizedTextLookup.MEKDLMHCEPK(-72));
			}
		}
		else
		{
			ManagerBase<UIManager>.Instance().ShowTip(LocalizedTextLookup.AMJJPPFFBDO(142));
		}
	}

	/// <summary>
	/// Runs only for an existing building with a nonzero startTime. A role is settled when either
	/// its own finish time or the building's finish time has been reached. The time recorded for it
	/// is the earlier of the two. For example, with a building finish of 5000, a role finish of
	/// 4200 and now at 4500, the role settles at 4200. With now at 5100 and a role finish of 6000,
	/// it settles at 5000.
	/// </summary>
	public void SettleRoleRewards(int buildId)
	{
		if (BuildObjects.ContainsKey(buildId) && BuildObjects[buildId].startTime != 0L)
		{
			long rewardFinishTime = GetRewardFinishTime(buildId);
			long now = UnixTimeUtil.GetCurrentTimestamp();
			Dictionary<int, float> finishedRoles = new Dictionary<int, float>();
			foreach (KeyValuePair<int, long> item in BuildObjects[buildId].roleStartTimeDic)
			{
				Singleton<FriendConfigTable>.Instance.FindEntryFromPrimaryMap(item.Key);
				long roleFinishTime = GetRoleFinishTime(buildId, item.Key);
				_ = item.Value;
				if (now >= roleFinishTime || now >= rewardFinishTime)
				{
					if (roleFinishTime >= rewardFinishTime)
					{
						finishedRoles.Add(item.Key, rewardFinishTime);
					}
					else
					{
						finishedRoles.Add(item.Key, roleFinishTime);
					}
					float attribute = this.ResolveModule<FriendsSystem>().GetTotalAttribute(item.Key);
					// Each settled role adds its total attribute to rewardNum. The amount is
					// truncated to int.
					AddRoleReward(buildId, attribute);
				}
			}
			// The building reward needs now to be strictly past the finish time, while a role
			// settles at equality. rewardState 0 guards against crediting the building twice.
			if (now > rewardFinishTime && BuildObjects[buildId].rewardState == 0)
			{
				BuildObjects[buildId].rewardState = 1;
				int rewardTotal = (int)GetRewardTotal(buildId);
				AddBuildReward(buildId, rewardTotal);
			}
			// Settled roles are removed only after the loop, because removing from
			// roleStartTimeDic while enumerating it would throw.
			if (BuildObjects[buildId].roleStartTimeDic.Count > 0 && finishedRoles.Count > 0)
			{
				foreach (KeyValuePair<int, float> finishedRole in finishedRoles)
				{
					Debug.Log("Anything" + finishedRole.Key);
					BuildObjects[buildId].roleStartTimeDic.Remove(finishedRole.Key);
					this.ResolveModule<FriendsSystem>().UpdatePitMaskTimer(finishedRole.Key, finishedRole.Value);
					// FriendsSystem gets the settle time and a hang time of 1.
					this.ResolveModule<FriendsSystem>().SetHangTime(finishedRole.Key, 1L);
				}
				SaveInfo();
			}
		}
	}

	/// <summary>
	/// Settles roles the same way as SettleRoleRewards. It reads the clock through
	/// GetEpochSpanSeconds and credits the building total through AddRoleReward, which has the same
	/// effect as AddBuildReward. It then releases each settled role with UpdateFatigueTimer and a
	/// hang start time of 0.
	/// </summary>
	public void SettleFinishedRoles(int buildId)
	{
		if (BuildObjects.ContainsKey(buildId) && BuildObjects[buildId].startTime != 0L)
		{
			long rewardFinishTime = GetRewardFinishTime(buildId);
			long now = UnixTimeUtil.GetEpochSpanSeconds();
			Dictionary<int, float> finishedRoles = new Dictionary<int, float>();
			foreach (KeyValuePair<int, long> item in BuildObjects[buildId].roleStartTimeDic)
			{
				Singleton<FriendConfigTable>.Instance.FindEntryFromPrimaryMap(item.Key);
				long roleFinishTime = GetRoleFinishTime(buildId, item.Key);
				_ = item.Value;
				if (now >= roleFinishTime || now >= rewardFinishTime)
				{
					if (roleFinishTime >= rewardFinishTime)
					{
						finishedRoles.Add(item.Key, rewardFinishTime);
					}
					else
					{
						finishedRoles.Add(item.Key, roleFinishTime);
					}
					float attribute = this.ResolveModule<FriendsSystem>().GetTotalAttribute(item.Key);
					AddRoleReward(buildId, attribute);
				}
			}
			if (now > rewardFinishTime && BuildObjects[buildId].rewardState == 0)
			{
				BuildObjects[buildId].rewardState = 1;
				int rewardTotal = (int)GetRewardTotal(buildId);
				AddRoleReward(buildId, rewardTotal);
			}
			if (BuildObjects[buildId].roleStartTimeDic.Count > 0 && finishedRoles.Count > 0)
			{
				foreach (KeyValuePair<int, float> finishedRole in finishedRoles)
				{
					Debug.Log("被处理角色=" + finishedRole.Key);
					BuildObjects[buildId].roleStartTimeDic.Remove(finishedRole.Key);
					this.ResolveModule<FriendsSystem>().UpdateFatigueTimer(finishedRole.Key, finishedRole.Value);
					this.ResolveModule<FriendsSystem>().SetHangStartTime(finishedRole.Key, 0L);
				}
				SaveInfo();
			}
		}
	}

	/// <summary>
	/// Maps the item to a shop id with GetInstantItem. It ignores id 0 and ids already present.
	/// Otherwise it adds a level-1 building in state 1 to the end of both collections. node is the
	/// count before adding, so with three existing buildings the new one gets node 3.
	/// </summary>
	public void AddBuildToSequence(int itemId)
	{
		int storeId = Singleton<ConfigTable7>.Instance.GetInstantItem(itemId).ShopId;
		if (!BuildObjects.ContainsKey(storeId) && storeId != 0)
		{
			BuildObj value = new BuildObj
			{
				lv = 1,
				state = 1,
				node = BuildObjects.Count
			};
			BuildSequence.Add(storeId);
			BuildObjects.Add(storeId, value);
			// Only the level-1 ability is applied, through the secondary path. Level 0's ability
			// is not applied here.
			ApplySecondaryLevelSkill(storeId, 1);
			SaveInfo();
		}
	}

	/// <summary>
	/// Same as AddBuildToSequence, but uses GetFallbackItem and applies the ability at index 0 even
	/// though the building starts at level 1.
	/// </summary>
	public void AddBuildToStore(int itemId)
	{
		int storeId = Singleton<ConfigTable7>.Instance.GetFallbackItem(itemId).ShopId;
		if (!BuildObjects.ContainsKey(storeId) && storeId != 0)
		{
			BuildObj value = new BuildObj
			{
				lv = 1,
				state = 1,
				node = BuildObjects.Count
			};
			GetBuildSequenceForWrite().Add(storeId);
			BuildObjects.Add(storeId, value);
			ApplyLevelSkill(storeId, 0);
			SaveInfo();
		}
	}

	/// <summary>
	/// Adds the building at level 0 and applies the level-0 ability. The shop id comes from
	/// GetCostume.
	/// </summary>
	public void AddLockedBuildToSequence(int itemId)
	{
		int storeId = Singleton<ConfigTable7>.Instance.GetCostume(itemId).ShopId;
		if (!BuildObjects.ContainsKey(storeId) && storeId != 0)
		{
			BuildObj value = new BuildObj
			{
				lv = 0,
				state = 1,
				node = BuildObjects.Count
			};
			BuildSequence.Add(storeId);
			BuildObjects.Add(storeId, value);
			ApplyLevelSkill(storeId, 0);
			SaveInfo();
		}
	}

	/// <summary>
	/// Uses GetItem for the shop id. It starts the building at level 1 and applies the index-0
	/// ability through ApplyStartLevelSkill.
	/// </summary>
	public void AddStartedBuild(int itemId)
	{
		int storeId = Singleton<ConfigTable7>.Instance.GetItem(itemId).ShopId;
		if (!BuildObjects.ContainsKey(storeId) && storeId != 0)
		{
			BuildObj value = new BuildObj
			{
				lv = 1,
				state = 1,
				node = BuildObjects.Count
			};
			GetBuildSequence().Add(storeId);
			BuildObjects.Add(storeId, value);
			ApplyStartLevelSkill(storeId, 0);
			SaveInfo();
		}
	}

	/// <summary>
	/// Adds the caller's count of the config item to stock; the count is not taken from rewardNum.
	/// It then restarts the building's timer and zeroes rewardNum. Missing ids are ignored.
	/// </summary>
	public void CollectEnergy(int buildId, int count)
	{
		if (BuildObjects.ContainsKey(buildId))
		{
			_ = BuildObjects[buildId];
			int itemId = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId).ItemId;
			this.ResolveModule<ItemStockController>().AddItemCount(itemId, count);
			ResetEnergyTimer(buildId);
			MessageManager.Instance().TriggerMessage(GameEventId.Event_Data_EnergyUpdate);
			SaveInfo();
		}
	}

	/// <summary>
	/// Same steps as CollectEnergy, but uses ResetRewardTimer and sends the SLG income event.
	/// </summary>
	public void CollectSlgIncome(int buildId, int count)
	{
		if (BuildObjects.ContainsKey(buildId))
		{
			_ = BuildObjects[buildId];
			int itemId = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId).ItemId;
			this.ResolveModule<ItemStockController>().AddItemCount(itemId, count);
			ResetRewardTimer(buildId);
			MessageManager.Instance().SendMessage(GameEventId.Event_Data_SLGGatherIncome);
			SaveInfo();
		}
	}

	/// <summary>
	/// ResetEnergyTimer and ResetRewardTimer differ only in the time conversion they call. Both
	/// zero rewardState and rewardNum, so the next settle starts counting from now.
	/// </summary>
	private void ResetEnergyTimer(int buildId)
	{
		BuildObjects[buildId].startTime = UnixTimeUtil.ConvertToUnixTime(DateTime.Now);
		BuildObjects[buildId].rewardState = 0;
		BuildObjects[buildId].rewardNum = 0;
	}

	private void ResetRewardTimer(int buildId)
	{
		BuildObjects[buildId].startTime = UnixTimeUtil.TimeToUnixSeconds(DateTime.Now);
		BuildObjects[buildId].rewardState = 0;
		BuildObjects[buildId].rewardNum = 0;
	}

	/// <summary>
	/// The cast truncates toward zero, so an amount of 2.9 adds 2.
	/// </summary>
	private void AddBuildReward(int buildId, float amount)
	{
		BuildObjects[buildId].rewardNum += (int)amount;
	}

	private void AddRoleReward(int buildId, float amount)
	{
		BuildObjects[buildId].rewardNum += (int)amount;
	}

	/// <summary>
	/// GetCollectedReward and GetRewardNum read the same field. Both throw for a missing id,
	/// whereas GetBuildLevel returns 0.
	/// </summary>
	public int GetCollectedReward(int buildId)
	{
		return BuildObjects[buildId].rewardNum;
	}

	public int GetRewardNum(int buildId)
	{
		return BuildObjects[buildId].rewardNum;
	}

	public int GetBuildLevel(int buildId)
	{
		if (BuildObjects.ContainsKey(buildId))
		{
			return BuildObjects[buildId].lv;
		}
		return 0;
	}

	public float GetRewardRate(int buildId)
	{
		ConfigRow2 dataInfo = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId);
		return dataInfo.ItemNum;
	}

	/// <summary>
	/// Counts the tiers the level has reached. With example tiers {1, 3, 5}, level 4 gives 2 slots.
	/// </summary>
	private int CountRoleSlots(int level)
	{
		int count = 0;
		int[] rewardTiers = GameConfig2.RewardTiers;
		foreach (int tier in rewardTiers)
		{
			if (level >= tier)
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Starts at index 1, so the first tier never counts. With the same example tiers {1, 3, 5},
	/// level 4 gives 1 slot.
	/// </summary>
	private int CountHeavenRoleSlots(int level)
	{
		int count = 0;
		int[] rewardTiers = GameConfig2.RewardTiers;
		for (int i = 1; i < rewardTiers.Length; i++)
		{
			if (level >= rewardTiers[i])
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Returns the first id in the sequence whose state is 1, or 0 when none has that state.
	/// </summary>
	public int FindActiveBuildId()
	{
		int buildId = 0;
		for (int i = 0; i < BuildSequence.Count; i++)
		{
			buildId = GetBuildSequence()[i];
			if (BuildObjects[buildId].state == 1)
			{
				return buildId;
			}
		}
		return 0;
	}

	/// <summary>
	/// Same scan as FindActiveBuildId, but returns 1 when no building has state 1.
	/// </summary>
	public int FindActiveBuildIdOrDefault()
	{
		int buildId = 0;
		for (int i = 0; i < BuildSequence.Count; i++)
		{
			buildId = GetBuildSequence()[i];
			if (BuildObjects[buildId].state == 1)
			{
				return buildId;
			}
		}
		return 1;
	}

	public bool IsRewardInProgress(int buildId)
	{
		if (BuildObjects.ContainsKey(buildId) && BuildObjects[buildId].rewardState == 0)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// FindBuildObj and TryGetBuildObj return the live entry, not a copy, or null when the id is
	/// missing.
	/// </summary>
	public BuildObj FindBuildObj(int buildId)
	{
		BuildObj result = null;
		if (BuildObjects.ContainsKey(buildId))
		{
			result = BuildObjects[buildId];
		}
		return result;
	}

	public BuildObj TryGetBuildObj(int buildId)
	{
		BuildObj result = null;
		if (BuildObjects.ContainsKey(buildId))
		{
			result = BuildObjects[buildId];
		}
		return result;
	}

	public List<int> GetUnlockedIds()
	{
		return completedIds;
	}

	public List<int> GetBuildSequenceForWrite()
	{
		return buildSequence;
	}

	public List<int> GetBuildSequence()
	{
		return buildSequence;
	}

	public List<int> FetchBuildSequence()
	{
		return buildSequence;
	}

	public List<int> GetLockedIds()
	{
		return completedIds;
	}

	public List<int> GetRewardedIds()
	{
		return completedIds;
	}
}
