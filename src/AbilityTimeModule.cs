/*
 * Builds a per-BoostType table of timed ability boosts from the task configuration entries that
 * pass a FriendsSystem check, and returns the ability value held for a type. Each Rebuild method
 * replaces the whole dictionary by scanning every DataTableManager entry. The rebuilds differ only
 * in which FriendsSystem test filters the entries and which UnixTimeUtil clock measures elapsed
 * time. Each Refresh method runs one rebuild and then passes the new dictionary to a
 * SystemAbilityManager accumulation call. The GetAbilityOrDefault getters read that dictionary and
 * return the constant in their name when no rebuild has run or the type is absent.
 */
using UnityEngine;
using MineNix;
using System.Collections.Generic;

public class AbilityTimeModule : ModuleBase
{
    /// <summary>
    /// Keyed by each config's Type cast to BoostType, and null until the first rebuild, which is
    /// why every getter checks for null. A rebuild assigns a new instance rather than clearing this
    /// one, so a dictionary already passed to SystemAbilityManager is not changed by later
    /// rebuilds.
    /// </summary>
    private Dictionary<BoostType, SystemAbilityTime> abilityTimes;

    public void RebuildAbilityTimes()
    {
        // Starting empty means a type that no longer passes the filter, or whose time has run out,
        // is absent afterwards rather than keeping an old value.
        abilityTimes = new Dictionary<BoostType, SystemAbilityTime>();
        foreach (KeyValuePair<int, TaskConfig> kvp in Singleton<DataTableManager>.Instance.GetEntries())
        {
            // Only entries whose key passes HasFriendRecord are merged; all others are skipped.
            if (this.ResolveModule<FriendsSystem>().HasFriendRecord(kvp.Key))
            {
                TaskConfig config = kvp.Value;
                var boostType = (BoostType)config.Type;
                if (abilityTimes.ContainsKey(boostType))
                {
                    // allTime grows before the expiry test, so this entry's SpendTime counts
                    // toward keeping the boost. For example, with startTime 1000 and now 1500,
                    // elapsed is 500; if allTime stood at 300, adding 250 gives 550 > 500 and the
                    // boost stays, while adding 150 gives 450 <= 500 and the boost is removed.
                    abilityTimes[boostType].allTime += config.SpendTime;
                    // elapsed is compared directly with allTime, so this clock, startTime and
                    // SpendTime must all use the same units.
                    long elapsed = UnixTimeUtil.GetNowPosixSeconds() - abilityTimes[boostType].startTime;
                    if (abilityTimes[boostType].allTime <= elapsed)
                    {
                        // Removing the type frees the key, so a later entry of the same type takes
                        // the else branch and starts a fresh record from its own config.
                        abilityTimes.Remove(boostType);
                    }
                    else
                    {
                        // Keeps the largest AbilityValue among the entries merged into this type;
                        // a lower value never replaces a higher one.
                        if (abilityTimes[(BoostType)config.Type].abilityNum < config.AbilityValue)
                            abilityTimes[(BoostType)config.Type].abilityNum = config.AbilityValue;
                    }
                }
                else
                {
                    // The first entry of a type seeds the record, so its starting allTime,
                    // startTime and abilityNum come from the SystemAbilityTime constructor.
                    SystemAbilityTime abilityTime = new SystemAbilityTime(config);
                    abilityTimes.Add((BoostType)config.Type, abilityTime);
                }
            }
        }
    }

    /// <summary>
    /// Returns abilityNum for the type once a rebuild has added it; otherwise returns 1786,
    /// including when abilityTimes is still null.
    /// </summary>
    public float GetAbilityOrDefault1786(BoostType boostType)
    {
        float value = 1786;
        if (abilityTimes != null && abilityTimes.ContainsKey(boostType))
        {
            value = abilityTimes[boostType].abilityNum;
            return value;
        }
        return value;
    }

    public void RefreshAndReportAbilityTimes()
    {
        // The rebuild must run first, so the accumulation call receives the dictionary built with
        // HasFriendRecord and GetNowPosixSeconds, not an older one.
        RebuildAbilityTimes();
        this.ResolveModule<SystemAbilityManager>().AccumulateGroupTimesFromConfigE(abilityTimes);
    }

    /// <summary>
    /// Adds nothing beyond base.Attach. It calls the base version directly, so the Attach override
    /// in this class is bypassed.
    /// </summary>
    public virtual void ApplyDataStageA(DataManager dataManager)
    {
        base.Attach(dataManager);
    }

    /// <summary>
    /// Rebuilds with the GetNowDisplayStamp clock, then passes the result to AccumulateGroupTimes.
    /// </summary>
    public void RefreshFromListReportA()
    {
        RebuildAbilityTimesFromList();
        this.ResolveModule<SystemAbilityManager>().AccumulateGroupTimes(abilityTimes);
    }

    public virtual void ApplyDataStageB(DataManager dataManager)
    {
        base.Attach(dataManager);
    }

    /// <summary>
    /// Same lookup as GetAbilityOrDefault1786, falling back to 1111.
    /// </summary>
    public float GetAbilityOrDefault1111(BoostType boostType)
    {
        float value = 1111;
        if (abilityTimes != null && abilityTimes.ContainsKey(boostType))
        {
            value = abilityTimes[boostType].abilityNum;
            return value;
        }
        return value;
    }

    /// <summary>
    /// Same lookup, falling back to 836.
    /// </summary>
    public float GetAbilityOrDefault836(BoostType boostType)
    {
        float value = 836;
        if (abilityTimes != null && abilityTimes.ContainsKey(boostType))
        {
            value = abilityTimes[boostType].abilityNum;
            return value;
        }
        return value;
    }

    /// <summary>
    /// Rebuilds with the IsFriend filter, then passes the result to AccumulateGroupTimes.
    /// </summary>
    public void RefreshByTeamReportA()
    {
        RebuildAbilityTimesByTeam();
        this.ResolveModule<SystemAbilityManager>().AccumulateGroupTimes(abilityTimes);
    }

    /// <summary>
    /// Same lookup, falling back to 1308.
    /// </summary>
    public float GetAbilityOrDefault1308(BoostType boostType)
    {
        float value = 1308;
        if (abilityTimes != null && abilityTimes.ContainsKey(boostType))
        {
            value = abilityTimes[boostType].abilityNum;
            return value;
        }
        return value;
    }

    /// <summary>
    /// Same merge and HasFriendRecord filter as RebuildAbilityTimes, but elapsed time comes from
    /// GetNowDisplayStamp.
    /// </summary>
    public void RebuildAbilityTimesFromList()
    {
        abilityTimes = new Dictionary<BoostType, SystemAbilityTime>();
        foreach (KeyValuePair<int, TaskConfig> kvp in Singleton<DataTableManager>.Instance.GetEntries())
        {
            if (this.ResolveModule<FriendsSystem>().HasFriendRecord(kvp.Key))
            {
                TaskConfig config = kvp.Value;
                var boostType = (BoostType)config.Type;
                if (abilityTimes.ContainsKey(boostType))
                {
                    abilityTimes[boostType].allTime += config.SpendTime;
                    long elapsed = UnixTimeUtil.GetNowDisplayStamp() - abilityTimes[boostType].startTime;
                    if (abilityTimes[boostType].allTime <= elapsed)
                    {
                        abilityTimes.Remove(boostType);
                    }
                    else
                    {
                        if (abilityTimes[(BoostType)config.Type].abilityNum < config.AbilityValue)
                            abilityTimes[(BoostType)config.Type].abilityNum = config.AbilityValue;
                    }
                }
                else
                {
                    SystemAbilityTime abilityTime = new SystemAbilityTime(config);
                    abilityTimes.Add((BoostType)config.Type, abilityTime);
                }
            }
        }
    }

    public virtual void ApplyDataStageC(DataManager dataManager)
    {
        base.Attach(dataManager);
    }

    /// <summary>
    /// Same lookup, falling back to 253.
    /// </summary>
    public float GetAbilityOrDefault253(BoostType boostType)
    {
        float value = 253;
        if (abilityTimes != null && abilityTimes.ContainsKey(boostType))
        {
            value = abilityTimes[boostType].abilityNum;
            return value;
        }
        return value;
    }

    /// <summary>
    /// Same merge, filtered by CheckFriendFlag instead, with elapsed time taken from
    /// GetNowCalendarStamp.
    /// </summary>
    public void RebuildAbilityTimesByOwner()
    {
        abilityTimes = new Dictionary<BoostType, SystemAbilityTime>();
        foreach (KeyValuePair<int, TaskConfig> kvp in Singleton<DataTableManager>.Instance.GetEntries())
        {
            if (this.ResolveModule<FriendsSystem>().CheckFriendFlag(kvp.Key))
            {
                TaskConfig config = kvp.Value;
                var boostType = (BoostType)config.Type;
                if (abilityTimes.ContainsKey(boostType))
                {
                    abilityTimes[boostType].allTime += config.SpendTime;
                    long elapsed = UnixTimeUtil.GetNowCalendarStamp() - abilityTimes[boostType].startTime;
                    if (abilityTimes[boostType].allTime <= elapsed)
                    {
                        abilityTimes.Remove(boostType);
                    }
                    else
                    {
                        if (abilityTimes[(BoostType)config.Type].abilityNum < config.AbilityValue)
                            abilityTimes[(BoostType)config.Type].abilityNum = config.AbilityValue;
                    }
                }
                else
                {
                    SystemAbilityTime abilityTime = new SystemAbilityTime(config);
                    abilityTimes.Add((BoostType)config.Type, abilityTime);
                }
            }
        }
    }

    /// <summary>
    /// Same lookup, falling back to 1228.
    /// </summary>
    public float GetAbilityOrDefault1228(BoostType boostType)
    {
        float value = 1228;
        if (abilityTimes != null && abilityTimes.ContainsKey(boostType))
        {
            value = abilityTimes[boostType].abilityNum;
            return value;
        }
        return value;
    }

    /// <summary>
    /// Uses the ByGroup rebuild but reports through AccumulateGroupTimesFromConfigB.
    /// </summary>
    public void RefreshByGroupReportB()
    {
        RebuildAbilityTimesByGroup();
        this.ResolveModule<SystemAbilityManager>().AccumulateGroupTimesFromConfigB(abilityTimes);
    }

    public virtual void ApplyDataStageD(DataManager dataManager)
    {
        base.Attach(dataManager);
    }

    /// <summary>
    /// Same lookup, falling back to 334.
    /// </summary>
    public float GetAbilityOrDefault334(BoostType boostType)
    {
        float value = 334;
        if (abilityTimes != null && abilityTimes.ContainsKey(boostType))
        {
            value = abilityTimes[boostType].abilityNum;
            return value;
        }
        return value;
    }

    /// <summary>
    /// Same merge, filtered by IsFriend, with elapsed time taken from GetEpochSpanSeconds.
    /// </summary>
    public void RebuildAbilityTimesByTeam()
    {
        abilityTimes = new Dictionary<BoostType, SystemAbilityTime>();
        foreach (KeyValuePair<int, TaskConfig> kvp in Singleton<DataTableManager>.Instance.GetEntries())
        {
            if (this.ResolveModule<FriendsSystem>().IsFriend(kvp.Key))
            {
                TaskConfig config = kvp.Value;
                var boostType = (BoostType)config.Type;
                if (abilityTimes.ContainsKey(boostType))
                {
                    abilityTimes[boostType].allTime += config.SpendTime;
                    long elapsed = UnixTimeUtil.GetEpochSpanSeconds() - abilityTimes[boostType].startTime;
                    if (abilityTimes[boostType].allTime <= elapsed)
                    {
                        abilityTimes.Remove(boostType);
                    }
                    else
                    {
                        if (abilityTimes[(BoostType)config.Type].abilityNum < config.AbilityValue)
                            abilityTimes[(BoostType)config.Type].abilityNum = config.AbilityValue;
                    }
                }
                else
                {
                    SystemAbilityTime abilityTime = new SystemAbilityTime(config);
                    abilityTimes.Add((BoostType)config.Type, abilityTime);
                }
            }
        }
    }

    public virtual void ApplyDataStageE(DataManager dataManager)
    {
        base.Attach(dataManager);
    }

    public virtual void ApplyDataStageF(DataManager dataManager)
    {
        base.Attach(dataManager);
    }

    /// <summary>
    /// Differs from RebuildAbilityTimesByTeam only in its clock, GetUtcEpochNow, so the two can
    /// drop different boosts at the same moment.
    /// </summary>
    public void RebuildAbilityTimesByGroup()
    {
        abilityTimes = new Dictionary<BoostType, SystemAbilityTime>();
        foreach (KeyValuePair<int, TaskConfig> kvp in Singleton<DataTableManager>.Instance.GetEntries())
        {
            if (this.ResolveModule<FriendsSystem>().IsFriend(kvp.Key))
            {
                TaskConfig config = kvp.Value;
                var boostType = (BoostType)config.Type;
                if (abilityTimes.ContainsKey(boostType))
                {
                    abilityTimes[boostType].allTime += config.SpendTime;
                    long elapsed = UnixTimeUtil.GetUtcEpochNow() - abilityTimes[boostType].startTime;
                    if (abilityTimes[boostType].allTime <= elapsed)
                    {
                        abilityTimes.Remove(boostType);
                    }
                    else
                    {
                        if (abilityTimes[(BoostType)config.Type].abilityNum < config.AbilityValue)
                            abilityTimes[(BoostType)config.Type].abilityNum = config.AbilityValue;
                    }
                }
                else
                {
                    SystemAbilityTime abilityTime = new SystemAbilityTime(config);
                    abilityTimes.Add((BoostType)config.Type, abilityTime);
                }
            }
        }
    }

    public virtual void ApplyDataStageG(DataManager dataManager)
    {
        base.Attach(dataManager);
    }

    /// <summary>
    /// Same lookup, falling back to 987.
    /// </summary>
    public float GetAbilityOrDefault987(BoostType boostType)
    {
        float value = 987;
        if (abilityTimes != null && abilityTimes.ContainsKey(boostType))
        {
            value = abilityTimes[boostType].abilityNum;
            return value;
        }
        return value;
    }

    /// <summary>
    /// Same rebuild as RefreshByGroupReportB, but reported through AccumulateGroupTimesFromConfigE.
    /// </summary>
    public void RefreshByGroupReportA()
    {
        RebuildAbilityTimesByGroup();
        this.ResolveModule<SystemAbilityManager>().AccumulateGroupTimesFromConfigE(abilityTimes);
    }

    /// <summary>
    /// Rebuilds with the CheckFriendFlag filter, then reports through
    /// AccumulateGroupTimesFromConfigD.
    /// </summary>
    public void RefreshByOwnerReportA()
    {
        RebuildAbilityTimesByOwner();
        this.ResolveModule<SystemAbilityManager>().AccumulateGroupTimesFromConfigD(abilityTimes);
    }

    /// <summary>
    /// Team rebuild reported through AccumulateGroupTimesFromConfigG.
    /// </summary>
    public void RefreshByTeamReportB()
    {
        RebuildAbilityTimesByTeam();
        this.ResolveModule<SystemAbilityManager>().AccumulateGroupTimesFromConfigG(abilityTimes);
    }

    /// <summary>
    /// Its body is identical to RefreshByOwnerReportA.
    /// </summary>
    public void RefreshByOwnerReportB()
    {
        RebuildAbilityTimesByOwner();
        this.ResolveModule<SystemAbilityManager>().AccumulateGroupTimesFromConfigD(abilityTimes);
    }

    /// <summary>
    /// Only calls base.Attach. It is the sole override in this class, and the ApplyDataStage
    /// methods do not pass through it.
    /// </summary>
    public override void Attach(DataManager dataManager)
    {
        base.Attach(dataManager);
    }

    /// <summary>
    /// Falls back to 0, so an absent type cannot be told apart from a stored abilityNum of 0.
    /// </summary>
    public float GetAbilityOrDefault0(BoostType boostType)
    {
        float value = 0;
        if (abilityTimes != null && abilityTimes.ContainsKey(boostType))
        {
            value = abilityTimes[boostType].abilityNum;
            return value;
        }
        return value;
    }

    /// <summary>
    /// Both return GetAbilityOrDefault0's result unchanged.
    /// </summary>
    public float MHAOENFFFPB(BoostType boostType) { return GetAbilityOrDefault0(boostType); }
    public float NEGGBBGFGIM(BoostType boostType) { return GetAbilityOrDefault0(boostType); }

    /// <summary>
    /// Same lookup, falling back to 1567.
    /// </summary>
    public float GetAbilityOrDefault1567(BoostType boostType)
    {
        float value = 1567;
        if (abilityTimes != null && abilityTimes.ContainsKey(boostType))
        {
            value = abilityTimes[boostType].abilityNum;
            return value;
        }
        return value;
    }

    /// <summary>
    /// Same lookup, falling back to 416.
    /// </summary>
    public float GetAbilityOrDefault416(BoostType boostType)
    {
        float value = 416;
        if (abilityTimes != null && abilityTimes.ContainsKey(boostType))
        {
            value = abilityTimes[boostType].abilityNum;
            return value;
        }
        return value;
    }

    public virtual void ApplyDataStageH(DataManager dataManager)
    {
        base.Attach(dataManager);
    }

    /// <summary>
    /// List rebuild reported through AccumulateGroupTimesFromConfigG.
    /// </summary>
    public void RefreshFromListReportB()
    {
        RebuildAbilityTimesFromList();
        this.ResolveModule<SystemAbilityManager>().AccumulateGroupTimesFromConfigG(abilityTimes);
    }

    public virtual void ApplyDataStageI(DataManager dataManager)
    {
        base.Attach(dataManager);
    }
}
