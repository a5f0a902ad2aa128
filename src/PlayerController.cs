/*
 * Keeps the player's gold, energy and per-chapter distances in one PlayerProgress object and
 * mirrors each gold or energy change into an InfoObj snapshot that InfoArchive writes out. One of
 * the attach or load methods must run first: each reads an InfoObj, builds the PlayerProgress from
 * it, and registers a timer whose callback refills energy from elapsed seconds. The earning and
 * spending methods change the progress and the snapshot by the same amount, persist the snapshot,
 * then raise MessageManager events; gold changes also refresh the chapter unlock red dot. The
 * check methods compare a cost with current gold or energy, and some of them show a localized tip
 * when it falls short.
 */
using System.Collections.Generic;
using MineNix;
using UnityEngine;
using LitJson;

public class PlayerController : ModuleBase
{
    /// <summary>
    /// The single progress object. Data, GetData, GetDataAlt, SetData and SetDataAlt all read or
    /// replace this one field, so a change made through any of them is seen by all of them.
    /// </summary>
    PlayerProgress _data;
    public PlayerProgress Data
    {
        get
        {
            return _data;
        }
        set
        {
            _data = value;
        }
    }
    /// <summary>
    /// The persisted snapshot. The gold and energy methods below adjust allGold or allEnergy here
    /// by the same amount as in _data before handing it to InfoArchive, so the two stay in step.
    /// </summary>
    InfoObj _currentInfo;
    public InfoObj CurrentInfo
    {
        get
        {
            return _currentInfo;
        }
        set
        {
            _currentInfo = value;
        }
    }
    /// <summary>
    /// True when gold covers the cost or more: with 50 gold, a cost of 50 passes and 51 fails.
    /// HasGoldValue, HasGoldCheck, HasGoldOf, HasGoldAmount and HasGoldSimple apply the same test,
    /// with no tip.
    /// </summary>
    public bool HasEnoughGold(int amount){if (GetData().Gold>=amount){return true;}return false;}
    /// <summary>
    /// Inserts or overwrites the entry for chapterId. FillInfo then copies gold, total distance,
    /// jump count and the whole chapter map into CurrentInfo before it is written.
    /// </summary>
    public void SetChapterLevel(int chapterId,int value){if (Data.ChapterDistances.ContainsKey(chapterId)){GetData().ChapterDistances[chapterId]=value;}else{GetData().ChapterDistances.Add(chapterId,value);}InfoArchive.WriteAnalyticsInitInfo(FillInfo(CurrentInfo,GetDataAlt()));}
    /// <summary>
    /// Mutates and returns the same InfoObj it was given. DisList is rebuilt from the full
    /// dictionary on every call, so it is replaced wholesale rather than merged. BuildInfo does
    /// identical work.
    /// </summary>
    public InfoObj FillInfo(InfoObj info,PlayerProgress progress)
    {
        info.allGold=progress.Gold;
        info.totalDistance=progress.TotalDistance;
        info.jumpNum=progress.JumpCount;
        Dictionary<int, int> distances=progress.ChapterDistances;
        List<Distances> jls=new List<Distances>();
        foreach(KeyValuePair<int, int> pair in distances)
        {
            Distances i=new Distances()
            {
                chapterId=pair.Key,
                dis=pair.Value
            };
            jls.Add(i);
        }
        info.DisList=jls;
        return info;
    }
    public bool HasGoldValue(int amount){if (GetData().Gold>=amount){return true;}return false;}
    public int GetGold(){return Data.Gold;}
    /// <summary>
    /// The earning pattern: gold rises in both the progress and the snapshot, the snapshot is
    /// persisted, listeners are told, and an IndexPair (FirstIndex 0, SecondIndex the amount) goes
    /// out as the break-rock task event. The other AddGold methods follow this shape but differ in
    /// writer, notification, event and FirstIndex.
    /// </summary>
    public void AddGoldFromRock(int amount){Data.Gold=(Data.Gold+amount);CurrentInfo.allGold=(CurrentInfo.allGold+amount);InfoArchive.WriteResNameInfo(CurrentInfo);NotifyProgressChanged();IndexPair pair=new IndexPair();pair.FirstIndex=0;pair.SecondIndex=amount;ManagerBase<MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Task_BreakRock,pair);}
    /// <summary>
    /// FirstIndex carries the current chapter id from ChapterProgressManager instead of a fixed
    /// value.
    /// </summary>
    public void AddGoldFromAchieve(int amount){Data.Gold=(Data.Gold+amount);CurrentInfo.allGold=(CurrentInfo.allGold+amount);InfoArchive.WriteAndStoreInfo(CurrentInfo);NotifyGoldChanged();IndexPair pair=new IndexPair();pair.FirstIndex=ResolveModule<ChapterProgressManager>().CurrentChapter;pair.SecondIndex=amount;ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Achieve_GetGold,pair);}
    public int GetCurrentChapterLevel()
    {
        int chapterId=ResolveModule<ChapterProgressManager>().CurrentChapter;
        // A chapter with no stored entry reads as 1 here, whereas the distance getters read it as
        // 0.
        return GetChapterLevelDefault(chapterId);
    }
    /// <summary>
    /// Shows a tip and returns false when gold is short. CheckGoldWithTip does the same with
    /// another text id, and CheckGoldShortage returns the inverse.
    /// </summary>
    public bool CheckGoldTip(int amount){if (GetData().Gold>=amount){return true;}string tip=LocalizedTextLookup.GetText(-95);ManagerBase<UIManager>.Instance().ShowTip(tip);return false;}
    /// <summary>
    /// Guarded by CheckGoldShortage, so a short balance shows the tip and leaves gold untouched.
    /// Example: with 120 gold, a cost of 80 leaves 40 and returns true; a cost of 130 returns false
    /// and keeps 120.
    /// </summary>
    public bool SpendGold(int amount)
    {
        if (!CheckGoldShortage(amount))
        {
            GetData().Gold-=amount;
            CurrentInfo.allGold-=amount;
            InfoArchive.WriteStartGamePanelInfo(CurrentInfo);
            NotifyGoldChanged();
            return true;
        }
        return false;
    }
    public int GetCurrentChapterDistance()
    {
        int chapterId=ResolveModule<ChapterProgressManager>().CurrentChapter;
        return GetChapterDistance(chapterId);
    }
    /// <summary>
    /// Returns true, meaning short, when paying would leave less than 1. With 5 energy, a cost of 5
    /// is reported short here, while HasEnergyToSpend accepts it because it rejects only a negative
    /// result.
    /// </summary>
    public bool ShowEnergyShortage(int energy){if ((GetDataAlt().Energy-energy)<1){string tip=LocalizedTextLookup.GetText(-96);ManagerBase<UIManager>.Instance().ShowTip(tip);return true;}return false;}
    void OnAlternateEnergyTimer(object state)
    {
        // Counts 57-second periods on the display clock, and acts only when at least 2 points are
        // missing.
        int missing=Data.MaxEnergy-Data.Energy;
        // EnergyTime advances by whole periods only, so the remainder carries over. Example:
        // EnergyTime 1000 and now 1130 give elapsed 130 and 2 ticks; EnergyTime becomes 1114 and 2
        // points are restored, limited to what is missing.
        if (missing>1){long elapsed=UnixTimeUtil.GetNowDisplayStamp()-Data.EnergyTime;if (elapsed>=57){int ticks=(int)elapsed/57;GetData().EnergyTime+=(ticks*57);CurrentInfo.energyTime=GetData().EnergyTime;InfoArchive.WriteResNameInfo(CurrentInfo);int recovered=ticks;recovered=Mathf.Clamp(recovered,1,missing);RestoreEnergy(recovered);}}
    }
    public void SetDataAlt(PlayerProgress value){_data=value;}
    public int GetGoldCount(){return GetDataAlt().Gold;}
    /// <summary>
    /// Raises the jump-role achievement event with FirstIndex 1.
    /// </summary>
    public void AddGoldFromJump(int amount){GetDataAlt().Gold=(GetDataAlt().Gold+amount);CurrentInfo.allGold=(CurrentInfo.allGold+amount);InfoArchive.WriteIsOnSetting(CurrentInfo);NotifyProgressChanged();IndexPair pair=new IndexPair();pair.FirstIndex=1;pair.SecondIndex=amount;ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Achieve_JumpRole,pair);}
    public bool HasGoldCheck(int amount){if (Data.Gold>=amount){return true;}return false;}
    public void ConsumeEnergyTwo()
    {
        // Subtracts with no floor and no check. EnergyTime is left as it is, unlike in
        // ConsumeEnergySmall.
        int cost=2;
        int remaining=Data.Energy-cost;
        Data.Energy=remaining;
        CurrentInfo.allEnergy=remaining;
        InfoArchive.WriteTableErrorRecord(CurrentInfo);
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Data_EnergyUpdate);
    }
    public bool CanSpendGoldDisabled(int amount){if (GetData().Gold>=amount){return false;}return false;}
    public bool HasGoldOf(int amount){if (Data.Gold>=amount){return true;}return false;}
    public bool CheckGoldWithTip(int amount){if (Data.Gold>=amount){return true;}string tip=LocalizedTextLookup.GetText(107);ManagerBase<UIManager>.Instance().ShowTip(tip);return false;}
    public void ConsumeEnergyBig()
    {
        // Same shape as ConsumeEnergyTwo with a cost of 6, persisted by another writer and
        // announced with TriggerMessage.
        int cost=6;
        int remaining=Data.Energy-cost;
        GetDataAlt().Energy=remaining;
        CurrentInfo.allEnergy=remaining;
        InfoArchive.WriteDotInfo(CurrentInfo);
        ManagerBase<MessageManager>.Instance().TriggerMessage(GameEventId.Event_Data_EnergyUpdate);
    }
    /// <summary>
    /// OnEnergyTimer measures elapsed seconds itself, so this 1-second interval only sets how soon
    /// a due point appears, not how many points are granted.
    /// </summary>
    void StartEnergyTimer(){ManagerBase<TimeMgr>.Instance().AddOneTimeObj("playerEnergy",1f,OnEnergyTimer,true);}
    public void SetChapterDistance(int chapterId,int value){if (Data.ChapterDistances.ContainsKey(chapterId)){Data.ChapterDistances[chapterId]=value;}else{GetData().ChapterDistances.Add(chapterId,value);}InfoArchive.WriteUpResultPanelInfo(FillInfo(CurrentInfo,GetData()));}
    public int GetGoldOfData(){return GetData().Gold;}
    public void SetCurrentInfo(InfoObj value){_currentInfo=value;}
    public void SetCurrentInfoAlt(InfoObj value){_currentInfo=value;}
    public void SetData(PlayerProgress value){_data=value;}
    /// <summary>
    /// Attaches to the base first, then uses the LoadDescInfo snapshot both as CurrentInfo and as
    /// the source of a new PlayerProgress, then starts the 1-second energy timer.
    /// </summary>
    public virtual void LoadFromManager(DataManager dataManager)
    {
        base.Attach(dataManager);
        InfoObj info=InfoArchive.LoadDescInfo();
        SetCurrentInfo(info);
        SetData(new PlayerProgress(info));
        StartLoadEnergyTimer();
    }
    public bool HasGoldAmount(int amount){if (GetData().Gold>=amount){return true;}return false;}
    public int GetEnergyOfData(){return GetData().Energy;}
    public int GetEnergyCopy(){return GetData().Energy;}
    public bool HasGoldSimple(int amount){if (Data.Gold>=amount){return true;}return false;}
    void OnEnergyTimer(object state)
    {
        // Nothing is refilled while energy is at or above MaxEnergy; the spend that takes it down
        // from there (ConsumeEnergySmall) sets EnergyTime to now, so the first point comes 360 s later.
        int missing=Data.MaxEnergy-Data.Energy;
        // Only whole 360-second periods count, and the leftover seconds carry into the next call.
        // Example: EnergyTime 1000 and now 1800 give elapsed 800 and 2 ticks; EnergyTime becomes
        // 1720, and 2 points are added unless fewer are missing, in which case the clamp caps the
        // gain at the gap.
        if (missing>0){long elapsed=UnixTimeUtil.GetEpochSpanSeconds()-Data.EnergyTime;if (elapsed>=360){int ticks=(int)elapsed/360;Data.EnergyTime+=(ticks*360);CurrentInfo.energyTime=Data.EnergyTime;InfoArchive.WriteAndStoreInfo(CurrentInfo);int recovered=ticks;recovered=Mathf.Clamp(recovered,0,missing);AddEnergyCapped(recovered);}}
    }
    public virtual void FHBEMBDPKNCPlaceholder(){}
    /// <summary>
    /// Removes timer entries by key from TimeMgr. These Stop methods touch none of this class's own
    /// state.
    /// </summary>
    public virtual void StopLeftUpTimer(){ManagerBase<TimeMgr>.Instance().RemoveTimerEntries("LeftUp");}
    public virtual void StopCastingTimer(){ManagerBase<TimeMgr>.Instance().RemoveTimeObj("---------------------------读条");}
    public virtual void StopSpeedTimer(){ManagerBase<TimeMgr>.Instance().RemoveTimerEntries("speed");}
    public virtual void StopAssetBundleTimer(){ManagerBase<TimeMgr>.Instance().RemoveTimeObj(".assetbundle");}
    public int GetEnergyValue(){return Data.Energy;}
    public int GetEnergy(){return Data.Energy;}
    public int GetEnergyCount(){return Data.Energy;}
    public int GetSecondaryGold(){return GetDataAlt().Gold;}
    public int GetGoldSecondary(){return GetDataAlt().Gold;}
    public int GetGoldCopy(){return GetData().Gold;}
    public bool SpendGoldFromData(int amount)
    {
        // Guarded by CheckGoldWithTip, so a shortage shows that text and returns false with
        // nothing changed.
        if (CheckGoldWithTip(amount))
        {
            Data.Gold-=amount;
            CurrentInfo.allGold-=amount;
            InfoArchive.WriteAndStoreInfo(CurrentInfo);
            NotifyGoldChanged();
            return true;
        }
        return false;
    }
    /// <summary>
    /// The main attach path. It loads the snapshot through LoadInfoWithWrite, rebuilds progress
    /// from it, and registers OnEnergyTimer under the key that Run removes.
    /// </summary>
    public override void Attach(DataManager dataManager)
    {
        base.Attach(dataManager);
        InfoObj info=InfoArchive.LoadInfoWithWrite();
        CurrentInfo=info;
        Data=new PlayerProgress(info);
        StartEnergyTimer();
    }
    /// <summary>
    /// Removes only the "playerEnergy" timer, which StartEnergyTimer and StartLoadEnergyTimer
    /// register. StartAlternateEnergyTimer uses a different key.
    /// </summary>
    public override void Run(){ManagerBase<TimeMgr>.Instance().RemoveTimeObj("playerEnergy");}
    public bool CanAffordGoldLoose(int amount){if (GetData().Gold<amount){return true;}return true;}
    public int GetSecondaryEnergy(){return GetDataAlt().Energy;}
    public int GetEnergyFromData(){return Data.Energy;}
    /// <summary>
    /// Same test as ShowEnergyShortage, where true means short, but with its own text id.
    /// </summary>
    public bool CheckSecondaryEnergy(int energy){if ((GetDataAlt().Energy-energy)<1){string tip=LocalizedTextLookup.GetText(44);ManagerBase<UIManager>.Instance().ShowTip(tip);return true;}return false;}
    public bool CheckEnergyLowTip(int energy){if ((GetData().Energy-energy)<1){string tip=LocalizedTextLookup.GetText(-19);ManagerBase<UIManager>.Instance().ShowTip(tip);return true;}return false;}
    public void RestoreEnergy(int energy)
    {
        int total=GetData().Energy+energy;
        // The lower bound is 1, so the result here is at least 1: energy 0 plus 0 becomes 1. The
        // upper bound is 999, not MaxEnergy.
        total=Mathf.Clamp(total,1,999);
        GetDataAlt().Energy=total;
        CurrentInfo.allEnergy=total;
        InfoArchive.WriteDownloadedSizeInfo(CurrentInfo);
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Data_EnergyUpdate);
    }
    public void AddEnergy(int energy)
    {
        int total=Data.Energy+energy;
        // A negative amount can lower energy but not below 0, and the cap is 999 rather than
        // MaxEnergy: 995 plus 10 gives 999.
        total=Mathf.Clamp(total,0,999);
        Data.Energy=total;
        CurrentInfo.allEnergy=total;
        InfoArchive.WriteIsOnSetting(CurrentInfo);
        ManagerBase<MessageManager>.Instance().BroadcastMessage(GameEventId.Event_Data_EnergyUpdate);
    }
    public void AddEnergySecondary(int energy)
    {
        // Same 0 to 999 clamp as AddEnergy; it differs only in the writer and the message call.
        int total=GetDataAlt().Energy+energy;
        total=Mathf.Clamp(total,0,999);
        GetData().Energy=total;
        CurrentInfo.allEnergy=total;
        InfoArchive.WriteMd5Info(CurrentInfo);
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Data_EnergyUpdate);
    }
    public void AddEnergyCapped(int energy)
    {
        // Receives the regenerated points from OnEnergyTimer and applies the same 0 to 999 clamp
        // as AddEnergy.
        int total=Data.Energy+energy;
        total=Mathf.Clamp(total,0,999);
        Data.Energy=total;
        CurrentInfo.allEnergy=total;
        InfoArchive.WriteAndStoreInfo(CurrentInfo);
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Data_EnergyUpdate);
    }
    public bool HasEnergyToSpend(int energy)
    {
        // Rejects only a negative result, so spending down to exactly 0 is allowed. Here true
        // means the spend fits, the opposite polarity of the energy tip checks that return true
        // when short.
        if ((Data.Energy-energy)<0)
        {
            string tip=LocalizedTextLookup.GetText(108);
            ManagerBase<UIManager>.Instance().ShowTip(tip);
            return false;
        }
        return true;
    }
    public bool HasSecondaryEnergy(int energy)
    {
        // Same test as HasEnergyToSpend with another tip text.
        if ((GetDataAlt().Energy-energy)<0)
        {
            string tip=LocalizedTextLookup.GetText(-25);
            ManagerBase<UIManager>.Instance().ShowTip(tip);
            return false;
        }
        return true;
    }
    public int GetChapterDistanceCurrent()
    {
        int chapterId=ResolveModule<ChapterProgressManager>().CurrentChapter;
        return GetChapterDistance(chapterId);
    }
    public void AddGoldSystemRole(int amount)
    {
        // Raises the system-role task event with FirstIndex 1 through DispatchClientMessage.
        GetData().Gold+=amount;
        CurrentInfo.allGold+=amount;
        InfoArchive.WriteStartGamePanelInfo(CurrentInfo);
        NotifyProgressChanged();
        IndexPair pair=new IndexPair();
        pair.FirstIndex=1;
        pair.SecondIndex=amount;
        ManagerBase<MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Task_SystemRole,pair);
    }
    /// <summary>
    /// FirstIndex carries the current chapter and is sent as the load-table-finish event.
    /// </summary>
    public void AddGoldLoadTable(int amount){Data.Gold=(Data.Gold+amount);CurrentInfo.allGold=(CurrentInfo.allGold+amount);InfoArchive.WriteResNameInfo(CurrentInfo);NotifyProgressChanged();IndexPair pair=new IndexPair();pair.FirstIndex=ResolveModule<ChapterProgressManager>().CurrentChapter;pair.SecondIndex=amount;ManagerBase<MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_LoadTableFinish,pair);}
    public void AddGoldAchieveSecond(int amount){Data.Gold=(Data.Gold+amount);CurrentInfo.allGold=(CurrentInfo.allGold+amount);InfoArchive.WriteAndStoreInfo(CurrentInfo);NotifyGoldChanged();IndexPair pair=new IndexPair();pair.FirstIndex=0;pair.SecondIndex=amount;ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Achieve_GetGold,pair);}
    public InfoObj BuildInfo(InfoObj info,PlayerProgress progress)
    {
        info.allGold=progress.Gold;
        info.totalDistance=progress.TotalDistance;
        info.jumpNum=progress.JumpCount;
        Dictionary<int, int> distances=progress.ChapterDistances;
        List<Distances> jls=new List<Distances>();
        foreach(KeyValuePair<int, int> pair in distances)
        {
            Distances i=new Distances()
            {
                chapterId=pair.Key,
                dis=pair.Value
            };
            jls.Add(i);
        }
        info.DisList=jls;
        return info;
    }
    /// <summary>
    /// Used by the spend paths and some gain paths. NotifyProgressChanged does the same red-dot
    /// refresh but sends a different event.
    /// </summary>
    void NotifyGoldChanged()
    {
        ResolveModule<ChapterProgressManager>().RefreshUnlockRedDot();
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Data_GoldUpdate);
    }
    void NotifyProgressChanged()
    {
        ResolveModule<ChapterProgressManager>().RefreshUnlockRedDot();
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Data_ServerListUpdate);
    }
    public virtual void StopStageTimer(){ManagerBase<TimeMgr>.Instance().RemoveTimeObj("stageDes");}
    public bool CheckEnergyEmpty(int energy){if ((GetData().Energy-energy)<1){string tip=LocalizedTextLookup.GetText(101);ManagerBase<UIManager>.Instance().ShowTip(tip);return true;}return false;}
    /// <summary>
    /// Uses the same CheckGoldWithTip guard as SpendGoldFromData, persisted by another writer.
    /// </summary>
    public bool SpendGoldSecondary(int amount){if (CheckGoldWithTip(amount)){GetDataAlt().Gold-=amount;CurrentInfo.allGold-=amount;InfoArchive.WriteEmptyLogInfo(CurrentInfo);NotifyGoldChanged();return true;}return false;}
    public PlayerProgress GetData(){return _data;}
    public PlayerProgress GetDataAlt(){return _data;}
    /// <summary>
    /// The inverse of HasEnoughGold: true when gold is below the amount. IsGoldInsufficient,
    /// IsGoldInsufficientAlt and IsGoldMissing apply the same test.
    /// </summary>
    public bool IsGoldLacking(int amount){if (Data.Gold>=amount){return false;}return true;}
    public void ConsumeEnergySmall()
    {
        // Example: with Energy 30 and MaxEnergy 30, EnergyTime is reset to now and energy drops to
        // 25. With Energy 20, EnergyTime keeps its earlier value.
        int cost=5;
        int remaining=Data.Energy-cost;
        // The refill clock starts when a spend takes energy down from the maximum.
        if (Data.Energy>=Data.MaxEnergy){Data.EnergyTime=UnixTimeUtil.GetEpochSpanSeconds();CurrentInfo.energyTime=Data.EnergyTime;}
        Data.Energy=remaining;
        CurrentInfo.allEnergy=remaining;
        InfoArchive.WriteAndStoreInfo(CurrentInfo);
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Data_EnergyUpdate);
    }
    public void AddGoldSecondary(int amount){GetDataAlt().Gold=(GetDataAlt().Gold+amount);CurrentInfo.allGold=(CurrentInfo.allGold+amount);InfoArchive.WriteMd5Snapshot(CurrentInfo);NotifyGoldChanged();IndexPair pair=new IndexPair();pair.FirstIndex=0;pair.SecondIndex=amount;ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.SLG_AddSystemAbility,pair);}
    public bool CheckGoldShortage(int amount){if (GetData().Gold>=amount){return false;}string tip=LocalizedTextLookup.GetText(45);ManagerBase<UIManager>.Instance().ShowTip(tip);return true;}
    /// <summary>
    /// Loads the snapshot from LoadTableInfo and registers OnAlternateEnergyTimer, with its
    /// 57-second refill period, in place of OnEnergyTimer.
    /// </summary>
    public virtual void LoadAlternate(DataManager dataManager)
    {
        base.Attach(dataManager);
        InfoObj info=InfoArchive.LoadTableInfo();
        CurrentInfo=info;
        SetData(new PlayerProgress(info));
        StartAlternateEnergyTimer();
    }
    /// <summary>
    /// Same as LoadFromManager, except that the snapshot comes from LoadArchiveInfo.
    /// </summary>
    public virtual void LoadFromSaver(DataManager dataManager)
    {
        base.Attach(dataManager);
        InfoObj info=InfoArchive.LoadArchiveInfo();
        CurrentInfo=info;
        SetData(new PlayerProgress(info));
        StartLoadEnergyTimer();
    }
    public void SyncFriendNum()
    {
        // A cost of 0 leaves energy unchanged, so the net effect is to copy current energy into
        // the snapshot, persist it and broadcast the friend-count update.
        int cost=0;
        int remaining=GetData().Energy-cost;
        Data.Energy=remaining;
        CurrentInfo.allEnergy=remaining;
        InfoArchive.WriteDotInfo(CurrentInfo);
        ManagerBase<MessageManager>.Instance().BroadcastMessage(GameEventId.Event_Data_FriendNumUpdate);
    }
    /// <summary>
    /// Each firing credits every whole 57-second period since EnergyTime, so this registration
    /// value changes only how soon points appear, not how many.
    /// </summary>
    void StartAlternateEnergyTimer(){ManagerBase<TimeMgr>.Instance().AddOneTimeObj("freedSkillId==",367f,OnAlternateEnergyTimer,true);}
    void StartLoadEnergyTimer(){ManagerBase<TimeMgr>.Instance().AddOneTimeObj("playerEnergy",1f,OnEnergyTimer,true);}
    public int GetDistanceOfChapter()
    {
        int chapterId=ResolveModule<ChapterProgressManager>().CurrentChapter;
        return GetChapterDistance(chapterId);
    }
    public bool IsGoldInsufficientAlt(int amount){if (Data.Gold>=amount){return false;}return true;}
    public bool IsGoldInsufficient(int amount){if (GetData().Gold>=amount){return false;}return true;}
    public void AddRoleEnergy(int energy)
    {
        int total=GetDataAlt().Energy+energy;
        // Clamped to 1 to 999 like RestoreEnergy, but announced as a role update rather than an
        // energy update.
        total=Mathf.Clamp(total,1,999);
        Data.Energy=total;
        CurrentInfo.allEnergy=total;
        InfoArchive.WriteStartGamePanelInfo(CurrentInfo);
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Data_RoleUpdate);
    }
    /// <summary>
    /// Same upsert as SetChapterLevel, but CurrentInfo is filled through BuildInfo.
    /// </summary>
    public void SetChapterLevelSecondary(int chapterId,int value){if (Data.ChapterDistances.ContainsKey(chapterId)){GetDataAlt().ChapterDistances[chapterId]=value;}else{GetData().ChapterDistances.Add(chapterId,value);}InfoArchive.WriteStartGamePanelInfo(BuildInfo(CurrentInfo,GetData()));}
    public void SetChapterLevelThird(int chapterId,int value){if (Data.ChapterDistances.ContainsKey(chapterId)){Data.ChapterDistances[chapterId]=value;}else{Data.ChapterDistances.Add(chapterId,value);}InfoArchive.WriteAndStoreInfo(BuildInfo(CurrentInfo,Data));}
    public int GetChapterLevelDefault(int chapterId){int result=1;if (GetDataAlt().ChapterDistances.ContainsKey(chapterId)){result=GetDataAlt().ChapterDistances[chapterId];}return result;}
    /// <summary>
    /// A missing chapter reads as 0 here, while GetChapterLevelDefault reads the same dictionary
    /// and returns 1.
    /// </summary>
    public int GetChapterDistance(int chapterId){int result=0;if (Data.ChapterDistances.ContainsKey(chapterId)){result=Data.ChapterDistances[chapterId];}return result;}
    public bool IsGoldMissing(int amount){if (GetData().Gold>=amount){return false;}return true;}
    /// <summary>
    /// Leaves _data and _currentInfo null. Attach or one of the Load methods must run before the
    /// gold, energy and chapter methods, which dereference them.
    /// </summary>
    public PlayerController(){}
}
