/*
 * Keeps one RecordTime of extract, get, challenge, bullet and store counters, loaded from the info
 * archive when the module is attached. Getters read its fields directly, and each mutator changes
 * a field and then writes the whole record back through SaveRecord. Loading also applies the
 * once-a-day reset of daily allowances and store stock. Stage status and the red-dot notifications
 * compare these counters against table entries and fixed limits.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PlayerRecordService : ModuleBase
{
	/// <summary>
	/// Null until Attach runs LoadRecord, so every other member needs Attach to have run first.
	/// </summary>
	private RecordTime recordTime;

	/// <summary>
	/// Returns 3 when getNum has passed every entry. Otherwise it takes the first key above getNum
	/// and returns 1 if allExtractNum has reached that entry's Id, else 2. For example, with three
	/// entries and getNum 2, entry 3 is checked.
	/// </summary>
	public int GetStageStatus()
	{
		Dictionary<int, ItemRecord2> dictionary = Singleton<EntryTable>.Instance.GetEntries01();
		// Assumes the keys run from 1 to Count with no gaps.
		for (int i = 1; i < dictionary.Count + 1; i++)
		{
			if (recordTime.getNum < i)
			{
				int requiredExtractNum = dictionary[i].Id;
				if (recordTime.allExtractNum >= requiredExtractNum)
				{
					return 1;
				}
				return 2;
			}
		}
		return 3;
	}

	public int GetAddTaskFreeNum()
	{
		return recordTime.addTaskFreeNum;
	}

	public int GetDailyBullerNum()
	{
		return recordTime.dailyBullerNum;
	}

	public void NotifyPrizeSent()
	{
		// No notification once the daily-get limit yields zero.
		if (GetDailyGetNumLimited() > 0)
		{
			ResolveModule<ResourceCache>().AcquireAndNotifySlgRed(9000108);
		}
	}

	public int GetAddTaskFreeCount()
	{
		return recordTime.addTaskFreeNum;
	}

	public int GetGetNum()
	{
		return recordTime.getNum;
	}

	public void IncrementChallenges()
	{
		recordTime.challengesNum++;
		SaveRecord();
	}

	public int GetNumCount()
	{
		return recordTime.getNum;
	}

	public int GetNowExtractNum()
	{
		return recordTime.nowExtractNum;
	}

	public void ConsumeExtract()
	{
		// The free count only drops while positive, but the general extract count always drops,
		// and the lifetime total rises.
		if (recordTime.nowExtractFreeNum > 0)
		{
			recordTime.nowExtractFreeNum--;
		}
		recordTime.nowExtractNum--;
		recordTime.allExtractNum++;
		SaveRecord();
	}

	public int GetChallengesNum()
	{
		return recordTime.challengesNum;
	}

	public int GetAllDailyNum()
	{
		return recordTime.allDailyNum;
	}

	public int GetExtractCountLeft()
	{
		return recordTime.nowExtractNum;
	}

	public int GetAddTaskFreeLeft()
	{
		return recordTime.addTaskFreeNum;
	}

	private void ResetStoreDaily()
	{
		// Replaces the dictionary so every configured node starts the day with one unit of stock.
		recordTime.storeDailyDic = new DictionaryContainer.SerializableDictionary<int, int>();
		foreach (KeyValuePair<int, ConfigRow2> item in Singleton<GameConfigTable2>.Instance.GetNodeMap())
		{
			recordTime.storeDailyDic.Add(item.Key, 1);
		}
	}

	public void NotifyExtractReward()
	{
		if (GetNowExtractNum() > 0)
		{
			ResolveModule<ResourceCache>().AcquireAndNotifySlgRed(9000109);
		}
	}

	public int GetDailyGetNumLimited()
	{
		// Caps daily gets at seven in total. For example, allDailyNum 7 returns 0 whatever
		// dailyGetNum holds.
		if (GetAllDailyNum() >= 7)
		{
			return 0;
		}
		return recordTime.dailyGetNum;
	}

	public void AddChallengeProgress()
	{
		recordTime.challengesNum++;
		SaveRecord();
	}

	public void DecrementStoreDaily(int storeId)
	{
		recordTime.storeDailyDic[storeId]--;
		SaveRecord();
	}

	public int GetFreeTaskRemaining()
	{
		return recordTime.addTaskFreeNum;
	}

	public int GetFreeTaskCount()
	{
		return recordTime.addTaskFreeNum;
	}

	public int GetNowExtractFreeNum()
	{
		return recordTime.nowExtractFreeNum;
	}

	public int GetChallengesCount()
	{
		return recordTime.challengesNum;
	}

	public int GetAllExtractNum()
	{
		return recordTime.allExtractNum;
	}

	public void DecrementDailyBuller()
	{
		recordTime.dailyBullerNum--;
		SaveRecord();
	}

	public int GetGetCount()
	{
		return recordTime.getNum;
	}

	public int GetExtractFreeCount()
	{
		return recordTime.nowExtractFreeNum;
	}

	public void ConsumeAddTaskFree()
	{
		if (recordTime.addTaskFreeNum > 0)
		{
			recordTime.addTaskFreeNum--;
		}
		SaveRecord();
	}

	public int GetExtractFreeLeft()
	{
		return recordTime.nowExtractFreeNum;
	}

	public bool HasStoreStock(int storeId)
	{
		// A store id with no entry counts as having no stock.
		if (recordTime.storeDailyDic.ContainsKey(storeId) && recordTime.storeDailyDic[storeId] > 0)
		{
			return true;
		}
		return false;
	}

	public void CompleteDailyGet()
	{
		recordTime.dailyGetNum--;
		recordTime.allDailyNum++;
		SaveRecord();
	}

	private void SaveRecord()
	{
		// Copies the live record into the controller's current info and persists it, so a mutation
		// is lost unless this runs.
		MineNix.InfoObj infoObj = ResolveModule<PlayerController>().CurrentInfo;
		infoObj.recordTime = recordTime;
		InfoArchive.WriteAndStoreInfo(infoObj);
	}

	private void LoadRecord()
	{
		MineNix.InfoObj infoObj = InfoArchive.LoadInfoWithWrite();
		recordTime = infoObj.recordTime;
		// When the day is not yet marked, it stamps today's date and restores the daily counters
		// to their field defaults.
		if (!AdultVerification.IsTodayOver("TodayTurntableKey"))
		{
			PlayerPrefs.SetString("TodayTurntableKey", DateTime.Now.ToString("yyyy-MM-dd"));
			recordTime.nowExtractNum = 5;
			recordTime.dailyGetNum = 1;
			recordTime.challengesNum = 0;
			recordTime.dailyBullerNum = 10;
			recordTime.nowExtractFreeNum = 1;
			recordTime.addTaskFreeNum = 1;
			ResetStoreDaily();
			SaveRecord();
		}
	}

	public override void Attach(MineNix.DataManager dataManager)
	{
		base.Attach(dataManager);
		LoadRecord();
	}

	public bool IsStoreItemSoldOut(int storeId)
	{
		// The exact complement of HasStoreStock.
		if (recordTime.storeDailyDic.ContainsKey(storeId) && recordTime.storeDailyDic[storeId] > 0)
		{
			return false;
		}
		return true;
	}

	public void ConsumeBullet()
	{
		recordTime.dailyBullerNum--;
		SaveRecord();
	}

	public void GrantRewardAndCount(int entryId)
	{
		ItemRecord2 entry = Singleton<EntryTable>.Instance.FindEntry01(entryId);
		// Counted before the type switch, so types other than 1 to 3 still count and save but
		// grant nothing.
		recordTime.getNum++;
		switch (entry.Type)
		{
		case 1:
			ManagerLocator.DataStore.GetModule<PlayerController>().AddGoldAchieveSecond(entry.GoldNum);
			break;
		case 2:
			ManagerLocator.DataStore.GetModule<PlayerController>().AddEnergyCapped(entry.GoldNum);
			break;
		case 3:
			ManagerLocator.DataStore.GetModule<FriendsSystem>().AddNewFriend(entry.GoldNum);
			break;
		}
		SaveRecord();
	}

	public int GetChallengesTotal()
	{
		return recordTime.challengesNum;
	}

	public int GetGetTotal()
	{
		return recordTime.getNum;
	}

	public int GetAllExtractTotal()
	{
		return recordTime.allExtractNum;
	}

	public int GetAllExtractCount()
	{
		return recordTime.allExtractNum;
	}
}
