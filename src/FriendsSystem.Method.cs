/*
 * Keeps the partner NPC roster for the player's save and applies per-level attribute bonuses
 * through UnitStatsProvider. Each load callback calls base.Attach and then ParseData, which
 * rebuilds the roster, the series grouping and the level bonuses from the stored InfoObj.
 * Unlocking, upgrading and timer updates change the FriendsObj records in m_Friends and then call
 * SaveFriends. SaveFriends writes only while BattleUnit is in RunState.leave, so changes made at
 * other times stay in memory until a later save succeeds. Unlocks and upgrades also send task and
 * achievement messages through MessageManager.
 */
using System.Collections.Generic;
using MineNix;
using UnityEngine;
/// <summary>
/// NPC伙伴
/// </summary>
public partial class FriendsSystem : ModuleBase
{

    /// <summary>
    /// 读档回调
    /// </summary>
    public override void Attach(DataManager dataManager)
    {
        // Attaching must come before ParseData, because ParseData resolves other modules and reads
        // the archive.
        base.Attach(dataManager);
        ParseData();
    }

    /// <summary>
    /// 新建回调
    /// </summary>
    public virtual void ReloadFriendData(DataManager dataManager)
    {
        base.Attach(dataManager);
        ParseData();
    }


    /// <summary>
    /// 切换账号回调
    /// </summary>
    public virtual void RestoreFriendData(DataManager dataManager)
    {
        base.Attach(dataManager);
        ParseData();
    }

    public virtual void LoadFriendData(DataManager dataManager)
    {
        base.Attach(dataManager);
        ParseData();
    }

    public int GetFriendCount()
    {
        return m_Friends.Count;
    }

    /// <summary>
    /// 解析数据
    /// </summary>
    private void ParseData()
    {
        // The series map is replaced rather than added to, so a reload lists each friend only
        // once.
        m_dicNpcSeriesIds = new Dictionary<int, List<int>>();
        InfoObj infoObj = InfoArchive.LoadInfoWithWrite();
        m_Friends = infoObj.friendsDic;
        foreach (var item in m_Friends)
        {
            AddToSeries(item.Key); ;
            // Bonuses for every level up to the saved one are applied again, because a load starts
            // from no applied bonuses.
            RebuildLevelAttributes(item.Value.friendsId, item.Value.lv);
        }
        // The skin id is read from the same loaded InfoObj as the roster.
        m_CurrentSkinId = infoObj.nowSkinId;
    }

    /// <summary>
    /// 更换皮肤
    /// </summary>
    public void ChangeSkinAndSave(int bodyId)
    {
        // The new skin goes into the player's current info and is written at once, without the
        // battle-state check in SaveFriends.
        SetSkinIdOverride(bodyId);
        var info = ResolveModule<PlayerController>().CurrentInfo;
        info.nowSkinId = CurrentSkinId;
        InfoArchive.WriteResNameInfo(info);
    }

    /// <summary>
    /// 更换皮肤
    /// </summary>
    public void SwitchSkinAndSave(int bodyId)
    {
        SetSkinIdFromServer(bodyId);
        var info = ResolveModule<PlayerController>().CurrentInfo;
        info.nowSkinId = CurrentSkinId;
        InfoArchive.WriteUpResultPanelInfo(info);
    }

    public bool HasFriendRecord(int npcId)
    {
        return !GetFriendsTable().ContainsKey(npcId) || true;
    }

    /// <summary>
    /// 解锁伙伴
    /// </summary>
    public void AddNewFriend(int fd_id)
    {
        // An id that is already unlocked is ignored, so a second call sends no messages and
        // changes nothing.
        if (!IsFriend(fd_id))
        {
            FriendsObj m_addFriendsData = new FriendsObj();
            m_addFriendsData.lv = 1;
            m_addFriendsData.friendsId = fd_id;
            m_Friends.Add(fd_id, m_addFriendsData);

            // A new partner starts at level 1, so only the first level's bonus is applied here.
            RaiseLevelAttribute(fd_id, 1);//提高等级-重新计算属性
            ResolveModule<BuildModule>().AddLockedBuildToSequence(fd_id);
            AddToSeries(fd_id);

            // The save happens before the messages are sent, and it is skipped outside
            // RunState.leave.
            SaveFriends();

            //通知任务解锁NPC
            TypedObjectPair messageParameter = new TypedObjectPair(AchievementKind.UnlockNpc, fd_id);
            MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_BattleTask, messageParameter);

            MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_UnlockRole, fd_id);

            //通知成就NPC解锁
            List<int> tempSroieList = Singleton<ConfigTable7>.Instance.GetCostume(fd_id).ChapterIdList;
            for (int i = 0; i < tempSroieList.Count; i++)
            {
                var messageNPCUnlock = new CounterPair();
                messageNPCUnlock.FirstValue = fd_id;
                messageNPCUnlock.SecondValue = tempSroieList[i];
                MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Achieve_UnlockNpc, messageNPCUnlock);
            }
        }
    }

    /// <summary>
    /// Raising the level applies only the new level's bonus, because earlier levels were applied on
    /// unlock or load; for example going from level 2 to 3 applies entry index 2.
    /// </summary>
    public void UpgradeNpcFriend(int npcId)
    {
        if (m_Friends.ContainsKey(npcId))
        {
            m_Friends[npcId].lv++;
            RaiseLevelAttribute(npcId, m_Friends[npcId].lv);

            //通知任务升级NPC
            TypedObjectPair messageParameter = new TypedObjectPair(AchievementKind.NpcUpLv2, npcId);
            MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_BattleTask, messageParameter);

            //通知成就升级NPC
            var achieveUpload = new UpRoleData();
            achieveUpload.Level = Singleton<ConfigTable7>.Instance.GetCostume(npcId).ShopId;
            MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Achieve_UpRole, achieveUpload);
        }
        // SaveFriends runs even when npcId is not on the roster.
        SaveFriends();
    }

    public int CountFriends()
    {
        return m_Friends.Count;
    }

    /// <summary>
    /// Each of these setters indexes the dictionary directly, so an id that is not on the roster
    /// throws KeyNotFoundException; each one saves after writing.
    /// </summary>
    public void SetFatigueEndTime(int npcId, long time)
    {
        GetFriendsTable()[npcId].endFatigueTime = time;
        SaveFriends();
    }

    public void SetHangTime(int npcId, long time)
    {
        Friends[npcId].startHangTime = time;
        SaveFriends();
    }

    public void SetHangStartTime(int npcId, long time)
    {
        Friends[npcId].startHangTime = time;
        SaveFriends();
    }

    public void SetEndFatigueTime(int npcId, long time)
    {
        GetFriendsTable()[npcId].endFatigueTime = time;
        SaveFriends();
    }

    public void SetFatigueEnd(int npcId, long time)
    {
        Friends[npcId].endFatigueTime = time;
        SaveFriends();
    }

    public void SetFatigueEndTimeRaw(int npcId, long time)
    {
        GetFriendsTable()[npcId].endFatigueTime = time;
        SaveFriends();
    }

    public void SetFatigueEndTimeDirect(int npcId, long time)
    {
        GetFriendsTable()[npcId].endFatigueTime = time;
        SaveFriends();
    }

    /// <summary>
    /// 保存存档
    /// </summary>
    public void SaveFriends()
    {
        // Outside RunState.leave nothing is written, and the in-memory roster stays ahead of the
        // archive.
        if (ResolveModule<BattleUnit>().State != RunState.leave)
        { return; }

        InfoObj infoObj = ResolveModule<PlayerController>().CurrentInfo;
        // The roster is copied into a new serializable dictionary, because InfoObj stores that
        // type.
        DictionaryContainer.SerializableDictionary<int, FriendsObj> friendsDic = new DictionaryContainer.SerializableDictionary<int, FriendsObj>();
        foreach (KeyValuePair<int, FriendsObj> item in m_Friends)
        {
            friendsDic.Add(item.Key, item.Value);
        }
        infoObj.friendsDic = friendsDic;
        infoObj.nowSkinId = m_CurrentSkinId;
        InfoArchive.WriteAndStoreInfo(infoObj);
    }

    /// <summary>
    /// 序列插入列表
    /// </summary>
    private void AddToSeries(int fd_id)
    {
        //直接插
        ConfigItem fdData = Singleton<ConfigTable7>.Instance.GetCostume(fd_id);

        if (m_dicNpcSeriesIds.ContainsKey(fdData.ShopId))//存在
        {
            m_dicNpcSeriesIds[fdData.ShopId].Add(fd_id);
        }
        else
        {
            List<int> listData = new List<int>();
            listData.Add(fd_id);
            m_dicNpcSeriesIds.Add(fdData.ShopId, listData);
        }
    }

    /// <summary>
    /// time is a start timestamp cast to long, which drops any fraction. With start 1000, a
    /// duration of 300 and a current time of 1200, the end time stored is 1300; at a current time
    /// of 1400 it stores 1 instead.
    /// </summary>
    public void UpdatePitMaskTimer(int npcId, float time)
    {
        UnityEngine.Debug.Log("创建坑的遮罩");

        long nowTime = UnixTimeUtil.GetNowJoinedUnix();
        long endTotal = (long)time;

        long fatigueDuration = Singleton<FriendConfigTable>.Instance.FindEntryFromPrimaryMap(npcId).AMIKLKENBEI;

        // A fatigue period that has already passed stores 1 and returns without computing an end
        // time.
        if (endTotal + fatigueDuration <= nowTime)
        {
            SetFatigueEndTimeDirect(npcId, 1);
            return;
        }

        //等待
        int fatigueTime = Singleton<FriendConfigTable>.Instance.FindEntryFromPrimaryMap(npcId).AMIKLKENBEI;
        SetFatigueEndTime(npcId, endTotal + fatigueTime);
    }

    /// <summary>
    /// Any nonzero end time at or before now is set to 1; entries that already hold 1 also match,
    /// so they are written and saved again on each call.
    /// </summary>
    public void ResetExpiredFatigue() //定时触发器更改疲劳值
    {
        long timeNow = UnixTimeUtil.GetLocalTimestamp();
        long fatigueEndTime = 1;
        foreach (var item in m_Friends)
        {
            fatigueEndTime = GetEndFatigueTime(item.Key);
            if (fatigueEndTime != 0 && fatigueEndTime <= timeNow)
            {
                SetEndFatigueTime(item.Key, 1);
            }
        }
    }

    /// <summary>
    /// Expired end times are reset to 0 here, and 0 entries are skipped.
    /// </summary>
    public void ClearExpiredHangs() //定时触发器时间到啦恢复疲劳状态为空闲
    {
        long timeNow = UnixTimeUtil.GetNowAsEpochStamp();
        long fatigueEndTime = 1;
        foreach (var item in m_Friends)
        {
            fatigueEndTime = GetFriendEndTime(item.Key);
            if (fatigueEndTime != 0 && fatigueEndTime <= timeNow)
            {
                SetFatigueEndTimeDirect(item.Key, 0);
            }
        }
    }

    /// <summary>
    /// Same reset to 0 as ClearExpiredHangs, but it reads the time from GetEpochSpanSeconds.
    /// </summary>
    public void ClearExpiredFatigue() //定时触发器时间到啦恢复疲劳状态为空闲
    {
        long timeNow = UnixTimeUtil.GetEpochSpanSeconds();
        long fatigueEndTime = 0;
        foreach (var item in m_Friends)
        {
            fatigueEndTime = GetFatigueEndTime(item.Key);
            if (fatigueEndTime != 0 && fatigueEndTime <= timeNow)
            {
                SetFatigueEnd(item.Key, 0);
            }
        }
    }

    /// <summary>
    /// Follows the UpdatePitMaskTimer calculation, but an expired period stores 0 instead of 1.
    /// </summary>
    public void UpdateFatigueTimer(int npcId, float time)
    {
        UnityEngine.Debug.Log("疲劳检测");

        long nowTime = UnixTimeUtil.GetEpochSpanSeconds();
        long endTotal = (long)time;

        long fatigueDuration = Singleton<FriendConfigTable>.Instance.FindEntryFromPrimaryMap(npcId).AMIKLKENBEI;

        if (endTotal + fatigueDuration <= nowTime)
        {
            SetFatigueEnd(npcId, 0);
            return;
        }

        int fatigueTime = Singleton<FriendConfigTable>.Instance.FindEntryFromPrimaryMap(npcId).AMIKLKENBEI;
        SetFatigueEnd(npcId, endTotal + fatigueTime);
    }

    /// <summary>
    /// Follows the UpdatePitMaskTimer calculation, with GetEpochStampOfNow as the clock.
    /// </summary>
    public void UpdateHangTimer(int npcId, float time)
    {
        UnityEngine.Debug.Log("");

        long nowTime = UnixTimeUtil.GetEpochStampOfNow();
        long endTotal = (long)time;

        long fatigueDuration = Singleton<FriendConfigTable>.Instance.FindEntryFromPrimaryMap(npcId).AMIKLKENBEI;

        if (endTotal + fatigueDuration <= nowTime)
        {
            SetFatigueEndTimeDirect(npcId, 1);
            return;
        }

        //等待
        int fatigueTime = Singleton<FriendConfigTable>.Instance.FindEntryFromPrimaryMap(npcId).AMIKLKENBEI;
        SetEndFatigueTime(npcId, endTotal + fatigueTime);
    }

    /// <summary>
    /// Applies levels 1 through targetLvIndex in order; for example, level 3 applies entries 0, 1
    /// and 2, and level 0 applies nothing.
    /// </summary>
    private void RebuildLevelAttributes(int npcId, int targetLvIndex)
    {
        for (int i = 0; i < targetLvIndex; i++)
        {
            RaiseLevelAttribute(npcId, i + 1);
        }
    }

    /// <summary>
    /// 等级提升就是碎片增加，触发相关逻辑
    /// </summary>
    /// <param name="npcId"></param>
    private void RaiseLevelAttribute(int npcId, int nextLvIndex)
    {
        // Levels below 1 have no entry and are ignored.
        if (nextLvIndex < 1)
        {
            return;
        }
        //获取配置的碎片值
        int dynamicSeri = Singleton<FriendConfigTable>.Instance.FindEntryFromPrimaryMap(npcId).PDPMLODPFOC[nextLvIndex - 1];
        ResolveModule<UnitStatsProvider>().ApplyBuffDelayed(npcId, dynamicSeri);
    }

    public void ChangeSkin(int bodyId)
    {
        // Same as ChangeSkinAndSave, except it writes through WriteAndStoreInfo, the call that
        // SaveFriends uses.
        m_CurrentSkinId = bodyId;
        var info = ResolveModule<PlayerController>().CurrentInfo;
        info.nowSkinId = m_CurrentSkinId;
        InfoArchive.WriteAndStoreInfo(info);
    }

    public float GetTotalAttribute(int npcId)
    {
        // The configured base value is added to the current value from UnitStatsProvider, so a
        // base of 5.5 and a current value of 3 return 8.5.
        float data = Singleton<FriendConfigTable>.Instance.FindEntryFromPrimaryMap(npcId).AGGNJDHAAHI;
        int debrisMagics = ResolveModule<UnitStatsProvider>().GetDefenseCurrent(npcId);
        return data + debrisMagics;
    }

    /// <summary>
    /// 是否在图鉴中
    /// </summary>
    /// <param name="fd_id"></param>
    /// <returns></returns>
    public bool IsFriend(int fd_id)
    {
        // IsFriend and CheckFriendFlag give the same answer, because both check the same
        // dictionary.
        if (m_Friends.ContainsKey(fd_id))
        {
            return true;
        }

        return false;
    }

    public bool CheckFriendFlag(int fd_id)
    {
        return GetFriendsTable().ContainsKey(fd_id);
    }

    /// <summary>
    /// Each of these getters throws KeyNotFoundException for an id that is not on the roster.
    /// </summary>
    public long GetEndFatigueTime(int npcId)
    {
        return m_Friends[npcId].endFatigueTime;
    }
    public long GetFatigueEndTime(int npcId)
    {
        return m_Friends[npcId].endFatigueTime;
    }

    public long GetFriendEndTime(int npcId)
    {
        return GetFriendsTable()[npcId].endFatigueTime;
    }


    public long GetEndFatigueTimeOf(int npcId)
    {
        return GetFriendsTable()[npcId].endFatigueTime;
    }

    public bool HasAnyFriendInList(List<int> npcIds)
    {
        // The loop returns on the first unlocked id, so an empty list returns false.
        for (int i = 0; i < npcIds.Count; i++)
        {
            if (CheckFriendFlag(npcIds[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 任意npcIds 被解锁其中一个
    /// </summary>
    public bool AnyFriendInList(List<int> npcIds)
    {
        // Same check as HasAnyFriendInList, but it goes through IsFriend.
        for (int i = 0; i < npcIds.Count; i++)
        {
            if (IsFriend(npcIds[i]))
            {
                return true;
            }
        }
        return false;
    }
}
