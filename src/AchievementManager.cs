/*
 * Tracks achievement counters keyed by mark id and reward claim states keyed by reward id, and
 * copies both into the player's current info. Each counter write updates or creates an entry,
 * refreshes the chapter unlock red dot, then calls one of three savers. Each saver writes only
 * when the battle unit is in its own run state. Reward claims add the configured items, store
 * state 2 for the id, recompute the reward red dot from the config entries, and save. Several
 * entry points attach the manager, load saved data, fill a type cache and bind trigger modules
 * from one of four config collections.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MineNix;

public class AchievementManager : ModuleBase
{
    /// <summary>
    /// Every GetProgress* accessor and the AchieveNums property return this same instance, so a
    /// read or write through any of them sees the changes made through the others.
    /// </summary>
    private Dictionary<int,AchieveInfo> achieveNumDic = new Dictionary<int, AchieveInfo>();
    /// <summary>
    /// A stored value of 2 means claimed (see IsClaimed); an id with no entry counts as unclaimed.
    /// </summary>
    private Dictionary<int,int> rewardStateDic = new Dictionary<int, int>();

    public Dictionary<int,AchieveInfo> AchieveNums
    {
        get => achieveNumDic;
        // Loading uses this setter to adopt the saved dictionary, after which counter edits mutate
        // that loaded object.
        set => achieveNumDic = value;
    }
    public Dictionary<int,AchieveInfo> GetProgressTable()
    {
        return achieveNumDic;
    }
    public Dictionary<int,AchieveInfo> GetProgressMap()
    {
        return achieveNumDic;
    }
    public Dictionary<int,AchieveInfo> GetProgressLookup()
    {
        return achieveNumDic;
    }
    public Dictionary<int,AchieveInfo> GetProgressStore()
    {
        return achieveNumDic;
    }
    public Dictionary<int,AchieveInfo> GetProgressCache()
    {
        return achieveNumDic;
    }
    public Dictionary<int,AchieveInfo> GetProgressIndex()
    {
        return achieveNumDic;
    }
    /// <summary>
    /// A missing mark reads as 0 rather than throwing, so an unseen mark and a mark recorded as 0
    /// look the same.
    /// </summary>
    public int GetProgress(int markId)
    {
        if (AchieveNums.ContainsKey(markId))
        {
            return AchieveNums[markId].num;
        }
        return 0;
    }
    public int GetNumOrZero(int markId)
    {
        if (GetProgressLookup().ContainsKey(markId))
        {
            return GetProgressMap()[markId].num;
        }
        return 0;
    }
    public int GetAchieveNum(int markId)
    {
        if (GetProgressTable().ContainsKey(markId))
        {
            return GetProgressMap()[markId].num;
        }
        return 0;
    }
    public int GetAchieveNumFallback(int markId)
    {
        if (GetProgressCache().ContainsKey(markId))
        {
            return GetProgressTable()[markId].num;
        }
        return 0;
    }
    /// <summary>
    /// A missing mark yields 1, not 0, so an absent mark and one recorded as 1 both return 1.
    /// </summary>
    public int GetProgressOrOne(int markId)
    {
        if (GetProgressIndex().ContainsKey(markId))
        {
            return GetProgressLookup()[markId].num;
        }
        return 1;
    }
    /// <summary>
    /// Same default-1 behaviour as GetProgressOrOne, through different accessors of the same
    /// dictionary.
    /// </summary>
    public int GetLevelOrDefault(int markId)
    {
        if (GetProgressMap().ContainsKey(markId))
        {
            return GetProgressCache()[markId].num;
        }
        return 1;
    }
    /// <summary>
    /// 通过 Id获取
    /// </summary>
    public int GetRequirementProgress(int id)
    {
        // The config row is resolved first and progress is read under its MarkId, so several ids
        // that share a MarkId read the same counter.
        var row = Singleton<ConfigTable6>.Instance.FindAchievementById(id);
        return GetProgress(row.MarkId);
    }
    /// <summary>
    /// 通过 Id获取
    /// </summary>
    public int GetAchieveNumByRequirement(int id)
    {
        // Reads the fallback entry's MarkId with the zero-default reader.
        var row = Singleton<ConfigTable6>.Instance.FindFallbackEntry(id);
        return GetAchieveNumFallback(row.MarkId);
    }
    public int GetRequiredLevel(int id)
    {
        // Reads the ability row's MarkId with the default-1 reader.
        var row = Singleton<ConfigTable6>.Instance.FindAbilityById(id);
        return GetLevelOrDefault(row.MarkId);
    }
    /// <summary>
    /// 通过 Id获取
    /// </summary>
    public int GetLevelByRequirement(int id)
    {
        // Reads the row's MarkId with the default-1 reader.
        var row = Singleton<ConfigTable6>.Instance.FindSavedSharePath(id);
        return GetProgressOrOne(row.MarkId);   
    }
    /// <summary>
    /// Overwrites the count, then refreshes the unlock red dot before saving, so the dot reflects
    /// the new value even when the save is skipped.
    /// </summary>
    public void SetAchieveNum(int markId , int value)
    {
        if (GetProgressLookup().ContainsKey(markId))
        {
            GetProgressStore()[markId].num = value;
        }
        else
        {
            var info = new AchieveInfo();
            info.num = value;
            GetProgressStore().Add(markId, info);
        }
        this.ResolveModule<ChapterProgressManager>().RefreshUnlockRedDot();
        // Persists only in finish state; in any other state the change stays in memory.
        SaveWhenStateEight();

    }
    /// <summary>
    /// Adds to an existing count, and an absent mark starts at amount, as if from 0. Example: for
    /// an absent mark, AddAmount(m, 3) gives 3 and a second call gives 6. The addition is unchecked
    /// by default, so a sum past int.MaxValue wraps negative.
    /// </summary>
    public void AddAmount(int markId, int amount)
    {
        if (GetProgressCache().ContainsKey(markId))
        {
            GetProgressIndex()[markId].num += amount;
        }
        else
        {
            var info = new AchieveInfo();
            info.num = amount;
            GetProgressTable().Add(markId,info);
        }
        this.ResolveModule<ChapterProgressManager>().RefreshUnlockRedDot();
        // Saves only in leave state.
        SaveIfLeaving();

    }
    /// <summary>
    /// Same additive update as AddAmount, but saves only in run state.
    /// </summary>
    public void AddProgress(int markId, int amount)
    {
        if (AchieveNums.ContainsKey(markId))
        {
            GetProgressStore()[markId].num += amount;
        }
        else
        {
            var info = new AchieveInfo();
            info.num = amount;
            GetProgressMap().Add(markId,info);
        }
        this.ResolveModule<ChapterProgressManager>().RefreshUnlockRedDot();
        SaveIfRunning();
    }
    /// <summary>
    /// Overwrite that saves in run state rather than finish state.
    /// </summary>
    public void SetAchieveNumAndSave(int markId, int value)
    {
        if (GetProgressLookup().ContainsKey(markId))
        {
            GetProgressStore()[markId].num = value;
        }
        else
        {
            var info = new AchieveInfo();
            info.num = value;
            GetProgressMap().Add(markId,info);
        }
        this.ResolveModule<ChapterProgressManager>().RefreshUnlockRedDot();
        SaveIfRunning();

    }
    /// <summary>
    /// Both dictionaries are copied into fresh serializable containers. The AchieveInfo values are
    /// class instances, because num is assigned through an indexer, so they are shared by reference
    /// and later num changes also show in currentInfo.
    /// </summary>
    public void SaveWhenStateEight()
    {
        // Any state other than finish returns before currentInfo is touched.
        if(this.ResolveModule<BattleUnit>().State != RunState.finish)return;
        var currentInfo = this.ResolveModule<PlayerController>().CurrentInfo;
        var numDic = new DictionaryContainer.SerializableDictionary<int, AchieveInfo>();
        foreach (var pair in GetProgressTable())
        {
            numDic.Add(pair.Key,pair.Value);
        }

        currentInfo.achievementNumDic = numDic;
        var rewardDic = new DictionaryContainer.SerializableDictionary<int, int>();
        foreach (var pair in rewardStateDic)
        {
            rewardDic.Add(pair.Key,pair.Value);
        }

        currentInfo.achievementRewarDic = rewardDic;

        // This saver writes through WriteEmptyLogInfo; the run and leave savers use other
        // InfoArchive writers.
        InfoArchive.WriteEmptyLogInfo(currentInfo);
    }
    /// <summary>
    /// The item grant happens on every call before the state check, so calling twice grants the
    /// items twice. Every call leaves the stored state at 2, which IsClaimed treats as claimed.
    /// </summary>
    public void SetStatusReady(int id)
    {
        // The grant comes from the content entry of ConfigTable4. The other SetStatus methods
        // differ only in which entry they read and which saver they call.
        var grant = Singleton<ConfigTable4>.Instance.GetContentEntry(id);
        this.ResolveModule<ItemStockController>().AddItemCount(grant.ItemId, grant.ItemNum);
        if (rewardStateDic.ContainsKey(id))
        {
            // Both branches end with 2 stored; the inequality check only skips a redundant write.
            if (rewardStateDic[id] != 2)
            {
                rewardStateDic[id] = 2;
            }
        }
        else
        {
            rewardStateDic.Add(id, 2);
        }

        // The red dot is recomputed after the state change, so this id no longer counts as
        // claimable.
        NotifyStatus();
        SaveIfRunning();
    }
    public void SetStatusDone(int id)
    {
        // The grant comes from the achievement entry, and the save runs only in leave state.
        var grant = Singleton<ConfigTable4>.Instance.GetAchievementEntry(id);
        this.ResolveModule<ItemStockController>().AddItemCount(grant.ItemId, grant.ItemNum);
        if (rewardStateDic.ContainsKey(id))
        {
            if (rewardStateDic[id] != 2)
            {
                rewardStateDic[id] = 2;
            }
        }
        else
        {
            rewardStateDic.Add(id, 2);
        }
        NotifyStatus();
        SaveIfLeaving();

    }
    /// <summary>
    /// Every call leaves the stored state at 2, which IsClaimed treats as claimed.
    /// </summary>
    public void SetStatusCompleted(int id)
    {
        // The render texture entry supplies the grant, and the save runs only in run state.
        var grant = Singleton<ConfigTable4>.Instance.GetRenderTextureEntry(id);
        this.ResolveModule<ItemStockController>().AddItemCount(grant.ItemId, grant.ItemNum);
        if (rewardStateDic.ContainsKey(id))
        {
            if (rewardStateDic[id] != 2)
            {
                rewardStateDic[id] = 2;
            }
        }
        else
        {
            rewardStateDic.Add(id, 2);
        }
        NotifyStatus();
        SaveIfRunning();
    }
    /// <summary>
    /// Every call leaves the stored state at 2. The grant comes from the animation table entry and
    /// happens every time.
    /// </summary>
    public void SetStatusRewardTaken(int id)
    {
        var grant = Singleton<ConfigTable4>.Instance.GetAnimationEntry(id);
        this.ResolveModule<ItemStockController>().AddItemCount(grant.ItemId, grant.ItemNum);
        if (rewardStateDic.ContainsKey(id))
        {
            if (rewardStateDic[id] != 2)
            {
                rewardStateDic[id] = 2;
            }
        }
        else
        {
            rewardStateDic.Add(id, 2);
        }

        NotifyStatus();
        // Persists only in leave state.
        SaveIfLeaving();
    }
    public bool IsClaimed(int id)
    {
        // No entry, or any state other than 2, counts as unclaimed.
        if (rewardStateDic.ContainsKey(id)&& rewardStateDic[id] == 2)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The requirement is met when the counter under the row's MarkId reaches the row's Kind.
    /// Example: Kind 5 with progress 3 gives false, and progress 5 or 8 gives true. An unrecorded
    /// mark reads 0, so a Kind of 0 or less is met at once.
    /// </summary>
    public bool IsRequirementMet(int id)
    {
        var row = Singleton<ConfigTable6>.Instance.FindAchievementById(id);
        var markId = row.MarkId;
        var kind = row.Kind;
        if (GetProgress(markId) >= kind)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Same as LoadSavedInfo but reads through LoadPlayerIdInfo; only InitializeWithTypes calls it.
    /// </summary>
    private void LoadPlayerIdSavedInfo()
    {
        InfoObj info = InfoArchive.LoadPlayerIdInfo();
        // The reward map is taken as loaded, with no count check, and replaces the in-memory one.
        rewardStateDic = info.achievementRewarDic;
        // An empty saved progress map leaves the current dictionary in place instead of replacing
        // it.
        if (info.achievementNumDic.Count> 0)
        {
            AchieveNums = info.achievementNumDic;
        }
    }

    /// <summary>
    /// The steps run in this order: base attach, load saved data, fill the type cache keyed by each
    /// KeyNameAttribute2.KeyName, then bind modules from the entry set. Binding runs after the
    /// cache fill, and both go through TypeManager.
    /// </summary>
    public override void Attach(DataManager dataManager)
    {
        base.Attach(dataManager);
        LoadSavedInfo();
        TypeManager.Instance().InitTypeCache<ModuleBoundBase, KeyNameAttribute2>(delegate (System.Type type, KeyNameAttribute2 attribute)
        {
            return attribute.KeyName;
        });  
        BindModulesFromSet();
    }

    /// <summary>
    /// Same sequence as Attach, but binds from the entry holder and attaches with slot 23. It calls
    /// base.Attach directly, not this class's Attach.
    /// </summary>
    public virtual void Load(DataManager dataManager)
    {
        base.Attach(dataManager);
        LoadSavedInfo();
        TypeManager.Instance().InitTypeCache<ModuleBoundBase, KeyNameAttribute2>(delegate (System.Type type, KeyNameAttribute2 attribute)
        {
            return attribute.KeyName;
        });  
        BindModulesFromHolder();
    }
    private void BindModulesFromHolder()
    {
        // The map is rebuilt on every bind, which drops modules bound by an earlier call.
        boundModules = new Dictionary<int, ModuleBoundBase>();
        foreach (var i in Singleton<GameConfigTable>.Instance.GetEntryHolder())
        {
            var key = i.Key;
            var typeName = i.Value.TriggerType;
            // A key that is already bound is skipped, so the first TriggerType seen for a key
            // wins.
            if(!boundModules.ContainsKey(key))
            {
                if(TypeManager.Instance().TryGetInstance<ModuleBoundBase>(typeName, out var module))
                {
                    boundModules.Add(key, module);
                    module.AttachSlot23(key);
                }
                else
                {
                    // An unresolved trigger type is logged and left unbound, and the loop
                    // continues.
                    Debug.Log($"</color>{key}");
                }
            }
        }
        
    }
    /// <summary>
    /// Maps each config key to its bound module; only the BindModulesFrom* methods assign it.
    /// </summary>
    private Dictionary<int, ModuleBoundBase> boundModules;

    /// <summary>
    /// The only entry point that loads through the player-id path; it binds from the entry table.
    /// </summary>
    public virtual void InitializeWithTypes(DataManager dataManager)
    {
        base.Attach(dataManager);
        LoadPlayerIdSavedInfo();
        TypeManager.Instance().InitTypeCache<ModuleBoundBase, KeyNameAttribute2>(delegate (System.Type type, KeyNameAttribute2 attribute)
        {
            return attribute.KeyName;
        });  
        BindModulesFromTable();
    }

    /// <summary>
    /// Binds from the entry store and attaches with slot 20.
    /// </summary>
    public virtual void LoadAndInit(DataManager dataManager)
    {
        base.Attach(dataManager);
        LoadSavedInfo();
        TypeManager.Instance().InitTypeCache<ModuleBoundBase, KeyNameAttribute2>(delegate (System.Type type, KeyNameAttribute2 attribute)
        {
            return attribute.KeyName;
        });  
        BindModulesFromStore();
    }
    private void LoadSavedInfo()
    {
        // LoadInfoWithWrite supplies the saved info for Attach, Load, LoadAndInit and Reload.
        InfoObj info = InfoArchive.LoadInfoWithWrite();
        rewardStateDic = info.achievementRewarDic;
        if (info.achievementNumDic.Count> 0)
        {
            AchieveNums = info.achievementNumDic;
        }
    }
    private void BindModulesFromStore()
    {
        boundModules = new Dictionary<int, ModuleBoundBase>();
        foreach (var i in Singleton<GameConfigTable>.Instance.GetEntryStore())
        {
            var key = i.Key;
            var typeName = i.Value.TriggerType;
            if(!boundModules.ContainsKey(key))
            {
                if(TypeManager.Instance().TryGetInstance<ModuleBoundBase>(typeName, out var module))
                {
                    boundModules.Add(key, module);
                    module.AttachSlot20(key);
                }
                else
                {
                    Debug.Log($"version{key}");
                }
                
            }
        }

    }

    /// <summary>
    /// Same sequence as Attach: entry set and slot 14.
    /// </summary>
    public virtual void Reload(DataManager dataManager)
    {
        base.Attach(dataManager);
        LoadSavedInfo();
        TypeManager.Instance().InitTypeCache<ModuleBoundBase, KeyNameAttribute2>(delegate (System.Type type, KeyNameAttribute2 attribute)
        {
            return attribute.KeyName;
        });  
        BindModulesFromSet();
    }
    private void BindModulesFromSet()
    {
        boundModules = new Dictionary<int, ModuleBoundBase>();
        foreach (var i in Singleton<GameConfigTable>.Instance.GetEntrySet())
        {
            var key = i.Key;
            var typeName = i.Value.TriggerType;
            if(!boundModules.ContainsKey(key))
            {
                if(TypeManager.Instance().TryGetInstance<ModuleBoundBase>(typeName, out var module))
                {
                    boundModules.Add(key, module);
                    module.AttachSlot14(key);
                }
                else
                {
                    Debug.Log($"转换有问题={key}");
                }
            }
        }
        
    }
    /// <summary>
    /// Uses the entry table, with the same slot 14 attach as the entry set.
    /// </summary>
    private void BindModulesFromTable()
    {
        boundModules = new Dictionary<int, ModuleBoundBase>();
        foreach (var i in Singleton<GameConfigTable>.Instance.GetEntryTable())
        {
            var key = i.Key;
            var typeName = i.Value.TriggerType;
            if(!boundModules.ContainsKey(key))
            {
                if(TypeManager.Instance().TryGetInstance<ModuleBoundBase>(typeName, out var module))
                {
                    boundModules.Add(key, module);
                    module.AttachSlot14(key);
                }
                else
                {
                    Debug.Log($"playerEnergy{key}");
                    }
            }
        }
        
    }
    /// <summary>
    /// Lookup, update and insert go through different accessors that all return the same
    /// dictionary. The save runs only in leave state.
    /// </summary>
    public void IncreaseProgress(int markId, int amount)
    {
        if (GetProgressStore().ContainsKey(markId))
        {
            GetProgressTable()[markId].num += amount;
        }
        else
        {
            var info = new AchieveInfo();
            info.num = amount;
            AchieveNums.Add(markId, info);
        }
        this.ResolveModule<ChapterProgressManager>().RefreshUnlockRedDot();
        SaveIfLeaving();

    }
    /// <summary>
    /// Additive update through AchieveNums directly, saved only in leave state.
    /// </summary>
    public void AddAchieveNum(int markId, int amount)
    {
        if (AchieveNums.ContainsKey(markId))
        {
            AchieveNums[markId].num += amount;
        }
        else
        {
            var info = new AchieveInfo();
            info.num = amount;
            AchieveNums.Add(markId, info);
        }
        this.ResolveModule<ChapterProgressManager>().RefreshUnlockRedDot();
        SaveIfLeaving();

    }
    /// <summary>
    /// Additive variant that saves in leave state, despite the other accessors it uses.
    /// </summary>
    public void AddAmountAndSave(int markId, int amount)
    {
        if (GetProgressTable().ContainsKey(markId))
        {
            GetProgressLookup()[markId].num += amount;
        }
        else
        {
            var info = new AchieveInfo();
            info.num = amount;
            GetProgressStore().Add(markId, info);
        }
        this.ResolveModule<ChapterProgressManager>().RefreshUnlockRedDot();
        SaveIfLeaving();
    }
    /// <summary>
    /// Overwrite variant that saves in finish state, like SetAchieveNum.
    /// </summary>
    public void SetAmount(int markId, int value)
    {
        if (GetProgressCache().ContainsKey(markId))
        {
            GetProgressTable()[markId].num = value;
        }
        else
        {
            var info = new AchieveInfo();
            info.num = value;
            GetProgressCache().Add(markId, info);
        }
        this.ResolveModule<ChapterProgressManager>().RefreshUnlockRedDot();
        SaveWhenStateEight();

    }
    /// <summary>
    /// Overwrite variant that saves in leave state.
    /// </summary>
    public void SetProgress(int markId , int value)
    {
        if (AchieveNums.ContainsKey(markId))
        {
            AchieveNums[markId].num = value;
        }
        else
        {
            var info = new AchieveInfo();
            info.num = value;
            AchieveNums.Add(markId, info);
        }
        this.ResolveModule<ChapterProgressManager>().RefreshUnlockRedDot();
        SaveIfLeaving();
    }
    /// <summary>
    /// Run-state saver that writes through WriteDownloadedSizeInfo.
    /// </summary>
    public void SaveIfRunning()
    {
        if(this.ResolveModule<BattleUnit>().State != RunState.run)return;
        var currentInfo = this.ResolveModule<PlayerController>().CurrentInfo;
        var numDic = new DictionaryContainer.SerializableDictionary<int, AchieveInfo>();
        foreach (var pair in AchieveNums)
        {
            numDic.Add(pair.Key,pair.Value);
        }

        currentInfo.achievementNumDic = numDic;
        var rewardDic = new DictionaryContainer.SerializableDictionary<int, int>();
        foreach (var pair in rewardStateDic)
        {
            rewardDic.Add(pair.Key,pair.Value);
        }

        currentInfo.achievementRewarDic = rewardDic;

        InfoArchive.WriteDownloadedSizeInfo(currentInfo);
    }
    /// <summary>
    /// Leave-state saver that writes through WriteAndStoreInfo. Each saver checks a different
    /// state, so a single call of any saver persists in at most one state.
    /// </summary>
    public void SaveIfLeaving()
    {
        if(this.ResolveModule<BattleUnit>().State != RunState.leave)return;
        var currentInfo = this.ResolveModule<PlayerController>().CurrentInfo;
        var numDic = new DictionaryContainer.SerializableDictionary<int, AchieveInfo>();
        foreach (var pair in GetProgressTable())
        {
            numDic.Add(pair.Key,pair.Value);
        }

        currentInfo.achievementNumDic = numDic;
        var rewardDic = new DictionaryContainer.SerializableDictionary<int, int>();
        foreach (var pair in rewardStateDic)
        {
            rewardDic.Add(pair.Key,pair.Value);
        }

        currentInfo.achievementRewarDic = rewardDic;

        InfoArchive.WriteAndStoreInfo(currentInfo);

    }
    public void NotifyStatus()
    {

        // The same red dot id goes to ResourceCache for both showing and clearing.
        var redId = 9000110;
        bool hasReward = HasClaimableReward();
        // Acquires when a claimable reward exists and releases otherwise, so each call resets the
        // dot to match the current scan.
        if (hasReward)
        {
            this.ResolveModule<ResourceCache>().AcquireAndNotifySlgRed(redId);
        }
        else
        {
            this.ResolveModule<ResourceCache>().ReleaseEntriesAndNotifyRed(redId);
        }
    }
    /// <summary>
    /// Scans the ConfigTable4 keys and passes each one as an id into ConfigTable6 through
    /// IsRequirementMet. It returns on the first unclaimed id whose requirement is met, and returns
    /// false for an empty group.
    /// </summary>
    private bool HasClaimableReward()
    {
        foreach (var pair in Singleton<ConfigTable4>.Instance.GetEntryGroup())
        {
            if (!IsClaimed(pair.Key) && IsRequirementMet(pair.Key))
            {
                return true;
            }
        }
        return false;
    }
}
