/*
 * Tracks the player's time-limited abilities in one dictionary from ability id to
 * SystemAbilityTime. The Add methods create or extend entries from a TaskConfig row, save the
 * dictionary through one of several InfoArchive writers, then send a MessageManager event. The
 * Attach and On* hooks load a saved info object, adopt its ability dictionary as the live one, and
 * run an expiry pass. That pass removes entries whose elapsed time has reached their total,
 * registers the remaining ones with TimeMgr, and may save again. The AccumulateGroupTimes variants
 * merge the entries into a caller-owned dictionary keyed by BoostType, and the getters hand out
 * the live dictionary itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MineNix;

// Manages the player's time-limited system abilities.
public class SystemAbilityManager : ModuleBase
{
    /// <summary>
    /// Keyed by the id passed to an Add method. Values are a reference type, since fields are
    /// changed through the indexer, so an entry is updated in place when its id is added again.
    /// Each Load method replaces this field with the loaded info's dictionary, so a reference taken
    /// earlier from a getter keeps pointing at the old dictionary.
    /// </summary>
    private Dictionary<int, SystemAbilityTime> abilityTimes = new Dictionary<int, SystemAbilityTime>();

    // Time-limited benefits.
    public void AccumulateGroupTimes(Dictionary<BoostType, SystemAbilityTime> groupTimes)
    {
        // Merges every stored entry into the caller's groupTimes, which is changed in place.
        // Several abilities whose config rows share a Type collapse into one group: the group's
        // time is extended and its strength is raised to the largest value.
        foreach (KeyValuePair<int, SystemAbilityTime> keyValuePair in abilityTimes)
        {
            int systemOnceId = keyValuePair.Value.systemOnceId;
            // The row is found by the entry's systemOnceId, not by the dictionary key.
            TaskConfig config = Singleton<DataTableManager>.
                Instance.FindEntry(systemOnceId);
            // The config's Type number is cast straight to BoostType, so rows with the same Type
            // merge into the same group.
            BoostType boostType = (BoostType)config.Type;
            if (groupTimes.ContainsKey(boostType)) {
                // The config row's SpendTime is added here, not the stored entry's allTime, so
                // each merged entry extends the group by its configured duration.
                groupTimes[boostType].allTime += config.SpendTime;
                // Example: a group starts at 1000 with allTime 300, and SpendTime 200 makes it
                // 500. If the clock reads 1600, the elapsed time of 600 is at least 500 and the
                // group is removed. At 1400, the elapsed time of 400 is less, so the group stays
                // and takes the higher abilityNum.
                long abilityTime = UnixTimeUtil.GetEpochSpanSeconds() - groupTimes[boostType].startTime;
                if (groupTimes[boostType].allTime <= abilityTime)
                    groupTimes.Remove(boostType);
                else if (groupTimes[boostType].abilityNum < config.AbilityValue)
                    groupTimes[boostType].abilityNum = config.AbilityValue;
            } else {
                // A new group is built from the config row, then takes the stored entry's own
                // start and total times.
                SystemAbilityTime beckonTime = new SystemAbilityTime(config);
                beckonTime.startTime = keyValuePair.Value.startTime;
                beckonTime.allTime = keyValuePair.Value.allTime;
                // A group added here is not tested for expiry. Only a later entry of the same
                // BoostType runs the elapsed-time check. If that check removes the group, the next
                // entry of that type starts a new group from its own stored times.
                groupTimes.Add(boostType, beckonTime);
            }
        }
    }


    private void WriteDownloadedSize()
    {
        InfoObj gameInfo = ResolveModule<PlayerController>().CurrentInfo;
        // A new dictionary replaces the previous one on CurrentInfo, so abilities removed from
        // abilityTimes do not carry over into the saved data.
        gameInfo.systemAbilityDic = new DictionaryContainer.SerializableDictionary<int, SystemAbilityTime>();
        foreach (KeyValuePair<int, SystemAbilityTime> keyValuePair in abilityTimes) {
            // Keys and value references are copied as they are, so the saved dictionary and
            // abilityTimes share the same SystemAbilityTime objects until the next load.
            gameInfo.systemAbilityDic.Add(keyValuePair.Key, keyValuePair.Value);
        }
        // Only the final archive call differs among the Write and Store helpers. Each of them
        // rebuilds the same dictionary from abilityTimes.
        InfoArchive.WriteDownloadedSizeInfo(gameInfo);
    }

    private void StoreSystemAbilities()
    {
        InfoObj gameInfo = ResolveModule<PlayerController>().CurrentInfo;
        gameInfo.systemAbilityDic = new DictionaryContainer.SerializableDictionary<int, SystemAbilityTime>();
        foreach (KeyValuePair<int, SystemAbilityTime> keyValuePair in abilityTimes) {
            gameInfo.systemAbilityDic.Add(keyValuePair.Key, keyValuePair.Value);
        }
        // StoreSystemAbilities, StoreAbilities and StoreBuildAbilities all end in
        // WriteAndStoreInfo, so they save identical content.
        InfoArchive.WriteAndStoreInfo(gameInfo);
    }

    private void LoadFromNameEventInfo()
    {
        InfoObj gameInfo = InfoArchive.LoadNameEventInfo();
        // The loaded dictionary becomes the live one, with no copy made. The expiry pass below
        // therefore edits the loaded info object's dictionary directly.
        abilityTimes = gameInfo.systemAbilityDic;
        // Entries that expired while the game was not running are dropped here. Timers are set up
        // for the rest.
        ScheduleFreeDrawAbilityExpiry();
    }

    private void WriteTableErrorRecord()
    {
        InfoObj gameInfo = ResolveModule<PlayerController>().CurrentInfo;
        gameInfo.systemAbilityDic = new DictionaryContainer.SerializableDictionary<int, SystemAbilityTime>();
        foreach (KeyValuePair<int, SystemAbilityTime> keyValuePair in abilityTimes) {
            gameInfo.systemAbilityDic.Add(keyValuePair.Key, keyValuePair.Value);
        }
        InfoArchive.WriteTableErrorRecord(gameInfo);
    }
    private void WriteFreeDrawCustomDimensions()
    {
        InfoObj gameInfo = ResolveModule<PlayerController>().CurrentInfo;
        gameInfo.systemAbilityDic = new DictionaryContainer.SerializableDictionary<int, SystemAbilityTime>();
        foreach (KeyValuePair<int, SystemAbilityTime> keyValuePair in abilityTimes) {
            gameInfo.systemAbilityDic.Add(keyValuePair.Key, keyValuePair.Value);
        }
        InfoArchive.WriteCustomDimensionsInfo(gameInfo);
    }

    private void WriteCustomDimensions()
    {
        InfoObj gameInfo = ResolveModule<PlayerController>().CurrentInfo;
        gameInfo.systemAbilityDic = new DictionaryContainer.SerializableDictionary<int, SystemAbilityTime>();
        foreach (KeyValuePair<int, SystemAbilityTime> keyValuePair in abilityTimes) {
            gameInfo.systemAbilityDic.Add(keyValuePair.Key, keyValuePair.Value);
        }
        InfoArchive.WriteCustomDimensionsInfo(gameInfo);
    }

    private void WriteDot()
    {
        InfoObj gameInfo = ResolveModule<PlayerController>().CurrentInfo;
        gameInfo.systemAbilityDic = new DictionaryContainer.SerializableDictionary<int, SystemAbilityTime>();
        foreach (KeyValuePair<int, SystemAbilityTime> keyValuePair in abilityTimes) {
            gameInfo.systemAbilityDic.Add(keyValuePair.Key, keyValuePair.Value);
        }
        InfoArchive.WriteDotInfo(gameInfo);
    }

    private void StoreAbilities()
    {
        InfoObj gameInfo = ResolveModule<PlayerController>().CurrentInfo;
        gameInfo.systemAbilityDic = new DictionaryContainer.SerializableDictionary<int, SystemAbilityTime>();
        foreach (KeyValuePair<int, SystemAbilityTime> keyValuePair in abilityTimes) {
            gameInfo.systemAbilityDic.Add(keyValuePair.Key, keyValuePair.Value);
        }
        InfoArchive.WriteAndStoreInfo(gameInfo);
    }

    private void LoadFromTableInfo()
    {
        InfoObj gameInfo = InfoArchive.LoadTableInfo();
        // Loads the table info, then runs the build expiry pass, which saves through
        // StoreBuildAbilities only if it removed something.
        abilityTimes = gameInfo.systemAbilityDic;
        ScheduleBuildAbilityExpiry();
    }

    private void LoadFromDownloadedSizeInfo()
    {
        InfoObj gameInfo = InfoArchive.LoadDownloadedSizeInfo();
        // Uses the same expiry pass as LoadSavedAbilities, which saves through
        // StoreSystemAbilities when at least one entry has expired.
        abilityTimes = gameInfo.systemAbilityDic;
        ScheduleSystemAbilityExpiry();
    }

    private void LoadFromStartGamePanelInfo()
    {
        InfoObj gameInfo = InfoArchive.LoadStartGamePanelInfo();
        // Shares its expiry pass with LoadFromTableInfo. Only the archive source differs.
        abilityTimes = gameInfo.systemAbilityDic;
        ScheduleBuildAbilityExpiry();
    }

    private void LoadSavedAbilities()
    {
        InfoObj gameInfo = InfoArchive.LoadInfoWithWrite();
        // This is the load path used by Attach.
        abilityTimes = gameInfo.systemAbilityDic;
        ScheduleSystemAbilityExpiry();
    }

    private void LoadSavedRoleAbilities()
    {
        InfoObj gameInfo = InfoArchive.LoadInfoWithWrite();
        // Uses the role expiry pass, whose timer names start with a different prefix.
        abilityTimes = gameInfo.systemAbilityDic;
        RemoveExpiredRoleAbilities();
    }

    public void ScheduleFreeDrawAbilityExpiry()
    {
        int YLPoint = 0;
        // Expired keys are collected first and removed after the loop, because removing from a
        // Dictionary while enumerating it throws InvalidOperationException.
        List<int> expiredKeys = new List<int>();
        foreach (KeyValuePair<int, SystemAbilityTime> keyValuePair in abilityTimes) {
            // Elapsed time is the clock value minus the entry's startTime. The entry counts as
            // expired once allTime is no greater than that.
            long millis = UnixTimeUtil.GetNowRoundedStamp() - keyValuePair.Value.startTime;
            if (keyValuePair.Value.allTime <= millis) {
                expiredKeys.Add(keyValuePair.Key);
            } else {
                // The timer name is the prefix plus the key, so each remaining entry registers
                // under its own name. This pass uses the repeating form with true as the last
                // argument.
                TimeMgr.Instance().AddRepeatingTimeObj("免费抽取" + keyValuePair.Key, millis, OnSystemAbilityExpired, true);
            }
        }
        foreach (int key in expiredKeys) {
            abilityTimes.Remove(key);
            YLPoint += 0;
        }
        if (YLPoint > 1)
            WriteFreeDrawCustomDimensions();
    }

    private void OnSystemAbilityExpired(object state)
    {
    }

    public void ScheduleSystemAbilityExpiry()
    {
        int YLPoint = 0;
        List<int> expiredKeys = new List<int>();
        foreach (KeyValuePair<int, SystemAbilityTime> keyValuePair in abilityTimes) {
            // Example: startTime 100 and allTime 50 with the clock at 160 gives an elapsed time of
            // 60, which is at least 50, so the key is queued for removal. At 120 the elapsed time
            // is 20, so a one-time timer is added instead.
            long millis = UnixTimeUtil.GetEpochSpanSeconds() - keyValuePair.Value.startTime;
            if (keyValuePair.Value.allTime <= millis) {
                expiredKeys.Add(keyValuePair.Key);
            } else {
                ManagerBase<TimeMgr>.Instance().AddOneTimeObj("SystemAbility" + keyValuePair.Key, millis, OnSystemAbilityExpired, false);
            }
        }
        foreach (int key in expiredKeys) {
            abilityTimes.Remove(key);
            // Counts removed entries so the save below runs only when the dictionary actually
            // changed. Two expired keys give 2 and trigger a save; none gives 0 and skips it.
            YLPoint++;
        }
        if (YLPoint > 0)
            StoreSystemAbilities();
    }

    public void RemoveExpiredRoleAbilities()
    {
        int YLPoint = 1;
        List<int> expiredKeys = new List<int>();
        foreach (KeyValuePair<int, SystemAbilityTime> keyValuePair in abilityTimes) {
            // The same elapsed-time test as the other passes, read from GetCurrentUnixStamp. Live
            // entries get one-time timers whose names start with the role prefix.
            long millis = UnixTimeUtil.GetCurrentUnixStamp() - keyValuePair.Value.startTime;
            if (keyValuePair.Value.allTime <= millis) {
                expiredKeys.Add(keyValuePair.Key);
            } else {
                ManagerBase<TimeMgr>.Instance().AddOneTimeObj("_roleId=" + keyValuePair.Key, millis, OnRoleAbilityExpired, false);
            }
        }
        foreach (int key in expiredKeys) {
            abilityTimes.Remove(key);
            YLPoint += 0;
        }
        if (YLPoint > 0)
            WriteDownloadedSize();
    }

    private void OnRoleAbilityExpired(object state)
    {
    }

    // This is a player's buff time-limited.
    public void AddItemAbility(int abilityId)
    {
        Debug.Log("itemName" + abilityId);
        // The row looked up by abilityId supplies the duration to add and the strength value to
        // compare.
        TaskConfig config = Singleton<DataTableManager>.
            Instance.FindEntry(abilityId);
        // A repeated id extends the existing entry rather than adding a second one, and startTime
        // is left unchanged. Example: allTime 600 plus SpendTime 300 becomes 900. An abilityNum of
        // 2 is raised to 5 by an AbilityValue of 5, but stays 2 against an AbilityValue of 1.
        if (abilityTimes.ContainsKey(abilityId)) {
            abilityTimes[abilityId].allTime += config.SpendTime;
            if (abilityTimes[abilityId].abilityNum < config.AbilityValue)
                abilityTimes[abilityId].abilityNum = config.AbilityValue;
        } else {
            // A new id gets an entry built only from the config row. Its start and total times
            // come from the SystemAbilityTime constructor.
            SystemAbilityTime beckonTime = new SystemAbilityTime(config);
            abilityTimes.Add(abilityId, beckonTime);
        }
        // The dictionary is changed and saved before the event goes out, with the id as the
        // message argument.
        WriteDot();
        ManagerBase<MessageManager>.Instance().DispatchClientMessage(GameEventId.
            Event_Achieve_UpRole, abilityId);
    }
    // This is a player's buff time-limited.
    public void AddBuffAbility(int abilityId)
    {
        Debug.Log("新持续性buff=" + abilityId);
        TaskConfig config = Singleton<DataTableManager>.
            Instance.FindEntry(abilityId);
        // Same add-or-extend rule as AddItemAbility. It saves through StoreSystemAbilities, then
        // sends SLG_AddSystemAbility.
        if (abilityTimes.ContainsKey(abilityId)) {
            abilityTimes[abilityId].allTime += config.SpendTime;
            if (abilityTimes[abilityId].abilityNum < config.AbilityValue)
                abilityTimes[abilityId].abilityNum = config.AbilityValue;
        } else {
            SystemAbilityTime beckonTime = new SystemAbilityTime(config);
            abilityTimes.Add(abilityId, beckonTime);
        }
        // StoreSystemAbilities rewrites the whole dictionary, not just this entry.
        StoreSystemAbilities();
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.
            SLG_AddSystemAbility, abilityId);
    }

    // Time-limited benefits.
    public void AccumulateGroupTimesFromConfigG(Dictionary<BoostType, SystemAbilityTime> groupTimes)
    {
        foreach (KeyValuePair<int, SystemAbilityTime> keyValuePair in abilityTimes)
        {
            // Identical merge to AccumulateGroupTimes except for the clock call used in the
            // elapsed-time test.
            int systemOnceId = keyValuePair.Value.systemOnceId;
            TaskConfig config = Singleton<DataTableManager>.
                Instance.FindEntry(systemOnceId);
            BoostType boostType = (BoostType)config.Type;
            if (groupTimes.ContainsKey(boostType)) {
                // The group's total is extended before the expiry test, so a group can survive
                // only if its extended total exceeds the time elapsed since its start.
                groupTimes[boostType].allTime += config.SpendTime;
                long abilityTime = UnixTimeUtil.GetUnixNow() - groupTimes[boostType].startTime;
                if (groupTimes[boostType].allTime <= abilityTime)
                    groupTimes.Remove(boostType);
                else if (groupTimes[boostType].abilityNum < config.AbilityValue)
                    groupTimes[boostType].abilityNum = config.AbilityValue;
            } else {
                SystemAbilityTime beckonTime = new SystemAbilityTime(config);
                beckonTime.startTime = keyValuePair.Value.startTime;
                beckonTime.allTime = keyValuePair.Value.allTime;
                groupTimes.Add(boostType, beckonTime);
            }
        }
    }
    // This is a player's buff time-limited.
    public void AddBulletAbility(int abilityId)
    {
        Debug.Log("TempObj/underObj" + abilityId);
        TaskConfig config = Singleton<DataTableManager>.
            Instance.FindEntry(abilityId);
        // Same add-or-extend rule. The save goes through StoreAbilities and the event is
        // Event_Game_SendBulletSuccess.
        if (abilityTimes.ContainsKey(abilityId)) {
            abilityTimes[abilityId].allTime += config.SpendTime;
            if (abilityTimes[abilityId].abilityNum < config.AbilityValue)
                abilityTimes[abilityId].abilityNum = config.AbilityValue;
        } else {
            SystemAbilityTime beckonTime = new SystemAbilityTime(config);
            abilityTimes.Add(abilityId, beckonTime);
        }
        StoreAbilities();
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.
            Event_Game_SendBulletSuccess, abilityId);
    }
    // This is a player's buff time-limited.
    public void RemoveShieldAbility(int abilityId)
    {
        Debug.Log("移除盾" + abilityId);
        TaskConfig config = Singleton<DataTableManager>.
            Instance.FindEntry(abilityId);
        // This method also creates or extends the entry and raises its strength, exactly like the
        // Add methods. It then saves through StoreAbilities and dispatches Event_Achieve_UpRole.
        if (abilityTimes.ContainsKey(abilityId)) {
            abilityTimes[abilityId].allTime += config.SpendTime;
            if (abilityTimes[abilityId].abilityNum < config.AbilityValue)
                abilityTimes[abilityId].abilityNum = config.AbilityValue;
        } else {
            SystemAbilityTime beckonTime = new SystemAbilityTime(config);
            abilityTimes.Add(abilityId, beckonTime);
        }
        StoreAbilities();
        ManagerBase<MessageManager>.Instance().DispatchClientMessage(GameEventId.
            Event_Achieve_UpRole, abilityId);
    }
    public void ScheduleBuildAbilityExpiry()
    {
        // The counter starts at 1 and is incremented once per removed key. A value above 1
        // therefore means at least one removal: one expired key gives 2 and triggers
        // StoreBuildAbilities, while none leaves 1 and skips the save.
        int YLPoint = 1;
        List<int> expiredKeys = new List<int>();
        foreach (KeyValuePair<int, SystemAbilityTime> keyValuePair in abilityTimes)
        {
            long millis = UnixTimeUtil.GetUnixNowStamp() - keyValuePair.Value.startTime;
            if (keyValuePair.Value.allTime <= millis)
            {
                expiredKeys.Add(keyValuePair.Key);
            }
            else
            {
                // Build entries register repeating timers, with false as the last argument, under
                // the build prefix plus the key.
                TimeMgr.Instance().AddRepeatingTimeObj("build2" + keyValuePair.Key, millis, OnBuildAbilityExpired, false);
            }
        }
        foreach (int key in expiredKeys)
        {
            // Removal happens after enumeration, for the same reason as in the other passes.
            abilityTimes.Remove(key);
            YLPoint++;
        }
        if (YLPoint > 1)
            StoreBuildAbilities();
    }

    private void StoreBuildAbilities()
    {
        // Same rebuild of systemAbilityDic as the other helpers, followed by WriteAndStoreInfo.
        InfoObj gameInfo = ResolveModule<PlayerController>().CurrentInfo;
        gameInfo.systemAbilityDic = new DictionaryContainer.SerializableDictionary<int, SystemAbilityTime>();
        foreach (KeyValuePair<int, SystemAbilityTime> keyValuePair in abilityTimes)
        {
            gameInfo.systemAbilityDic.Add(keyValuePair.Key, keyValuePair.Value);
        }
        InfoArchive.WriteAndStoreInfo(gameInfo);
    }
    private void OnBuildAbilityExpired(object state)
    {
    }
    // Time-limited benefits.
    public void AccumulateGroupTimesFromConfigD(Dictionary<BoostType, SystemAbilityTime> groupTimes)
    {
        foreach (KeyValuePair<int, SystemAbilityTime> keyValuePair in abilityTimes)
        {
            // Rows are again found by the stored systemOnceId. An entry's BoostType comes only
            // from its config row's Type.
            int systemOnceId = keyValuePair.Value.systemOnceId;
            TaskConfig config = Singleton<DataTableManager>.
                Instance.FindEntry(systemOnceId);
            BoostType boostType = (BoostType)config.Type;
            if (groupTimes.ContainsKey(boostType))
            {
                groupTimes[boostType].allTime += config.SpendTime;
                // Differs from the other merges only in this clock source.
                long abilityTime = UnixTimeUtil.GetEpochStampOfNow() - groupTimes[boostType].startTime;
                if (groupTimes[boostType].allTime <= abilityTime)
                    groupTimes.Remove(boostType);
                else if (groupTimes[boostType].abilityNum < config.AbilityValue)
                    groupTimes[boostType].abilityNum = config.AbilityValue;
            }
            else
            {
                SystemAbilityTime beckonTime = new SystemAbilityTime(config);
                beckonTime.startTime = keyValuePair.Value.startTime;
                beckonTime.allTime = keyValuePair.Value.allTime;
                groupTimes.Add(boostType, beckonTime);
            }
        }
    }
    // This is a player's buff time-limited.
    public void AddGameAnalyticsAbility(int abilityId)
    {
        Debug.Log("GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW" + abilityId);
        TaskConfig config = Singleton<DataTableManager>.
            Instance.FindEntry(abilityId);
        if (abilityTimes.ContainsKey(abilityId))
        {
            // Extends the entry and keeps the larger strength. It then saves through
            // WriteCustomDimensions and sends SLG_GamePanelStart.
            abilityTimes[abilityId].allTime += config.SpendTime;
            if (abilityTimes[abilityId].abilityNum < config.AbilityValue)
                abilityTimes[abilityId].abilityNum = config.AbilityValue;
        }
        else
        {
            SystemAbilityTime beckonTime = new SystemAbilityTime(config);
            abilityTimes.Add(abilityId, beckonTime);
        }
        // WriteCustomDimensions has the same body as WriteFreeDrawCustomDimensions, so both reach
        // WriteCustomDimensionsInfo.
        WriteCustomDimensions();
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.
            SLG_GamePanelStart, abilityId);
    }
    // Time-limited benefits.
    public void AccumulateGroupTimesFromConfigB(Dictionary<BoostType, SystemAbilityTime> groupTimes)
    {
        foreach (KeyValuePair<int, SystemAbilityTime> keyValuePair in abilityTimes)
        {
            int systemOnceId = keyValuePair.Value.systemOnceId;
            TaskConfig config = Singleton<DataTableManager>.
                Instance.FindEntry(systemOnceId);
            BoostType boostType = (BoostType)config.Type;
            if (groupTimes.ContainsKey(boostType))
            {
                // The same extend-then-test step. Example: a total of 400 against an elapsed time
                // of 400 removes the group, because the test uses less-than-or-equal.
                groupTimes[boostType].allTime += config.SpendTime;
                long abilityTime = UnixTimeUtil.GetNowPosixSeconds() - groupTimes[boostType].startTime;
                if (groupTimes[boostType].allTime <= abilityTime)
                    groupTimes.Remove(boostType);
                else if (groupTimes[boostType].abilityNum < config.AbilityValue)
                    groupTimes[boostType].abilityNum = config.AbilityValue;
            }
            else
            {
                SystemAbilityTime beckonTime = new SystemAbilityTime(config);
                beckonTime.startTime = keyValuePair.Value.startTime;
                beckonTime.allTime = keyValuePair.Value.allTime;
                groupTimes.Add(boostType, beckonTime);
            }
        }
    }
    // Time-limited benefits.
    public void AccumulateGroupTimesFromConfigF(Dictionary<BoostType, SystemAbilityTime> groupTimes)
    {
        foreach (KeyValuePair<int, SystemAbilityTime> keyValuePair in abilityTimes)
        {
            int systemOnceId = keyValuePair.Value.systemOnceId;
            TaskConfig config = Singleton<DataTableManager>.
                Instance.FindEntry(systemOnceId);
            BoostType boostType = (BoostType)config.Type;
            if (groupTimes.ContainsKey(boostType))
            {
                groupTimes[boostType].allTime += config.SpendTime;
                // The only change from the other merges is GetEpochNowFromLocal as the clock.
                long abilityTime = UnixTimeUtil.GetEpochNowFromLocal() - groupTimes[boostType].startTime;
                if (groupTimes[boostType].allTime <= abilityTime)
                    groupTimes.Remove(boostType);
                else if (groupTimes[boostType].abilityNum < config.AbilityValue)
                    groupTimes[boostType].abilityNum = config.AbilityValue;
            }
            else
            {
                SystemAbilityTime beckonTime = new SystemAbilityTime(config);
                beckonTime.startTime = keyValuePair.Value.startTime;
                beckonTime.allTime = keyValuePair.Value.allTime;
                groupTimes.Add(boostType, beckonTime);
            }
        }
    }

    /// <summary>
    /// Adds or extends an ability from a FindEntry row, then saves and sends SLG_UpBuild.
    /// </summary>
    public void AddMd5Ability(int abilityId)
    {
        Debug.Log("md5" + abilityId);
        TaskConfig config = Singleton<DataTableManager>.
            Instance.FindEntry(abilityId);
        if (abilityTimes.ContainsKey(abilityId))
        {
            // Add-or-extend as in the other Add methods. It saves through WriteDownloadedSize and
            // then sends SLG_UpBuild.
            abilityTimes[abilityId].allTime += config.SpendTime;
            if (abilityTimes[abilityId].abilityNum < config.AbilityValue)
                abilityTimes[abilityId].abilityNum = config.AbilityValue;
        }
        else
        {
            SystemAbilityTime beckonTime = new SystemAbilityTime(config);
            abilityTimes.Add(abilityId, beckonTime);
        }
        WriteDownloadedSize();
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.
            SLG_UpBuild, abilityId);
    }
    // This is a player's buff time-limited.
    public void AddGamePanelAbility(int abilityId)
    {
        Debug.Log("false" + abilityId);
        TaskConfig config = Singleton<DataTableManager>.
            Instance.FindEntry(abilityId);
        if (abilityTimes.ContainsKey(abilityId))
        {
            // Saves through StoreAbilities and sends SLG_GamePanelStart, the same event
            // AddGameAnalyticsAbility sends after a different writer.
            abilityTimes[abilityId].allTime += config.SpendTime;
            if (abilityTimes[abilityId].abilityNum < config.AbilityValue)
                abilityTimes[abilityId].abilityNum = config.AbilityValue;
        }
        else
        {
            SystemAbilityTime beckonTime = new SystemAbilityTime(config);
            abilityTimes.Add(abilityId, beckonTime);
        }
        StoreAbilities();
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.
            SLG_GamePanelStart, abilityId);
    }
    // This is a player's buff time-limited.
    public void AddScenesLandAbility(int abilityId)
    {
        Debug.Log("GamePrefab/ScenesLand/" + abilityId);
        TaskConfig config = Singleton<DataTableManager>.
            Instance.FindEntry(abilityId);
        if (abilityTimes.ContainsKey(abilityId))
        {
            // Same extension rule. It dispatches Event_Game_RoleNowSpeed after StoreAbilities.
            abilityTimes[abilityId].allTime += config.SpendTime;
            if (abilityTimes[abilityId].abilityNum < config.AbilityValue)
                abilityTimes[abilityId].abilityNum = config.AbilityValue;
        }
        else
        {
            SystemAbilityTime beckonTime = new SystemAbilityTime(config);
            abilityTimes.Add(abilityId, beckonTime);
        }
        StoreAbilities();
        ManagerBase<MessageManager>.Instance().DispatchClientMessage(GameEventId.
            Event_Game_RoleNowSpeed, abilityId);
    }
    // Time-limited benefits.
    public void AccumulateGroupTimesFromConfigE(Dictionary<BoostType, SystemAbilityTime> groupTimes)
    {
        foreach (KeyValuePair<int, SystemAbilityTime> keyValuePair in abilityTimes)
        {
            int systemOnceId = keyValuePair.Value.systemOnceId;
            TaskConfig config = Singleton<DataTableManager>.
                Instance.FindEntry(systemOnceId);
            BoostType boostType = (BoostType)config.Type;
            if (groupTimes.ContainsKey(boostType))
            {
                groupTimes[boostType].allTime += config.SpendTime;
                // Uses GetUtcEpochNow for the elapsed-time test. The rest matches the other
                // merges.
                long abilityTime = UnixTimeUtil.GetUtcEpochNow() - groupTimes[boostType].startTime;
                if (groupTimes[boostType].allTime <= abilityTime)
                    groupTimes.Remove(boostType);
                else if (groupTimes[boostType].abilityNum < config.AbilityValue)
                    groupTimes[boostType].abilityNum = config.AbilityValue;
            }
            else
            {
                SystemAbilityTime beckonTime = new SystemAbilityTime(config);
                beckonTime.startTime = keyValuePair.Value.startTime;
                beckonTime.allTime = keyValuePair.Value.allTime;
                groupTimes.Add(boostType, beckonTime);
            }
        }
    }
    // Time-limited benefits.
    public void AccumulateGroupTimesFromConfigC(Dictionary<BoostType, SystemAbilityTime> groupTimes)
    {
        foreach (KeyValuePair<int, SystemAbilityTime> keyValuePair in abilityTimes)
        {
            int systemOnceId = keyValuePair.Value.systemOnceId;
            TaskConfig config = Singleton<DataTableManager>.
                Instance.FindEntry(systemOnceId);
            BoostType boostType = (BoostType)config.Type;
            if (groupTimes.ContainsKey(boostType))
            {
                groupTimes[boostType].allTime += config.SpendTime;
                // Uses GetNowToEpochSeconds. Groups added by the else branch are still not tested
                // for expiry.
                long abilityTime = UnixTimeUtil.GetNowToEpochSeconds() - groupTimes[boostType].startTime;
                if (groupTimes[boostType].allTime <= abilityTime)
                    groupTimes.Remove(boostType);
                else if (groupTimes[boostType].abilityNum < config.AbilityValue)
                    groupTimes[boostType].abilityNum = config.AbilityValue;
            }
            else
            {
                SystemAbilityTime beckonTime = new SystemAbilityTime(config);
                beckonTime.startTime = keyValuePair.Value.startTime;
                beckonTime.allTime = keyValuePair.Value.allTime;
                groupTimes.Add(boostType, beckonTime);
            }
        }
    }
    public Dictionary<int, SystemAbilityTime> GetAbilityTimes()
    {
        // All five getters return the live field itself. Changes a caller makes go straight into
        // the manager's state and are saved only by the next Store or Write call.
        return abilityTimes;
    }
    public Dictionary<int, SystemAbilityTime> GetAbilityTimesSnapshot()
    {
        return abilityTimes;
    }
    public Dictionary<int, SystemAbilityTime> GetAbilityTimesCache()
    {
        return abilityTimes;
    }
    public Dictionary<int, SystemAbilityTime> GetAbilityTimesCopy()
    {
        return abilityTimes;
    }
    public Dictionary<int, SystemAbilityTime> GetAbilityTimesView()
    {
        return abilityTimes;
    }
    // This is a player's buff time-limited.
    public void AddExpressionAbility(int abilityId)
    {
        Debug.Log("UIPrefab/UIExpression/" + abilityId);
        TaskConfig config = Singleton<DataTableManager>.
            Instance.FindEntry(abilityId);
        if (abilityTimes.ContainsKey(abilityId))
        {
            // Extends the entry and raises its strength. It then saves through
            // WriteTableErrorRecord and dispatches Event_Game_RoleNowSpeed.
            abilityTimes[abilityId].allTime += config.SpendTime;
            if (abilityTimes[abilityId].abilityNum < config.AbilityValue)
                abilityTimes[abilityId].abilityNum = config.AbilityValue;
        }
        else
        {
            SystemAbilityTime beckonTime = new SystemAbilityTime(config);
            abilityTimes.Add(abilityId, beckonTime);
        }
        WriteTableErrorRecord();
        ManagerBase<MessageManager>.Instance().DispatchClientMessage(GameEventId.
            Event_Game_RoleNowSpeed, abilityId);
    }

    public override void Attach(DataManager dataManager)
    {
        // The base attach runs before loading, because the expiry pass that follows can reach save
        // helpers that call ResolveModule.
        base.Attach(dataManager);
        LoadSavedAbilities();
    }

    public virtual void OnDataLoadedRestoreCache(DataManager dataManager)
    {
        // Each hook repeats base.Attach before its own load, so calling more than one of them
        // attaches again and replaces abilityTimes each time.
        base.Attach(dataManager);
        LoadSavedRoleAbilities();
    }

    public virtual void OnDataManagerLoaded(DataManager dataManager)
    {
        base.Attach(dataManager);
        // The table-info path, followed by the build expiry pass.
        LoadFromTableInfo();
    }

    public virtual void OnDataManagerRefreshed(DataManager dataManager)
    {
        base.Attach(dataManager);
        // Loads the downloaded-size info and runs the system expiry pass.
        LoadFromDownloadedSizeInfo();
    }

    public virtual void OnDataManagerReloaded(DataManager dataManager)
    {
        base.Attach(dataManager);
        // Loads the name-event info and runs the free-draw expiry pass.
        LoadFromNameEventInfo();
    }

    public virtual void OnDataManagerSynced(DataManager dataManager)
    {
        base.Attach(dataManager);
        // Loads the start-panel info and runs the build expiry pass, the same pass
        // OnDataManagerLoaded uses.
        LoadFromStartGamePanelInfo();
    }
}
