/*
 * Holds one unit's battle state in a module: its run state, gold, combat stats, position and
 * colours, per-id counters, elapsed time and an equipped skill. The four state methods each set
 * State, which logs the new value, and then ask the achievement, task and friends modules to save.
 * Gold grants multiply the amount by a boost from the ability module and the catalog's skill gold
 * multiple. They add the truncated result to Gold and send messages carrying the new total.
 * Applying a skill opens a progress window from its first step length, and the TryAdvanceSegment
 * methods move that window forward one step per call. Setting Scale also raises MaxScale, and the
 * level-index methods compare Scale with a stage's difficulty list.
 */
using System;

using System.Collections.Generic;

using UnityEngine;

using MineNix;

using Random = UnityEngine.Random;



public class BattleUnit : ModuleBase

{

    public BattleUnit()



    {

    }



    /// <summary>
    /// ApplySkill does the same but leaves segmentEnd at 0, not 1, when the skill has no step
    /// array. The skill must be non-null, and a present array must have at least one element, or
    /// the reads below throw.
    /// </summary>
    public void ApplySkillWithMinEnd(AbilityStats skill)

    {

        // Assigning the skill resets the segment window. With lengthRatio[0] = 5 the window is
        // [0, 5), and each advance moves it forward by another 5.
        this.Skill = skill;
        int[] steps = GetSkill().lengthRatio;
        if (steps != null)
        {
            segmentStart = 0;
            segmentEnd = segmentStart + steps[0];
        }
        else
        {
            segmentEnd = 1;
        }

    }

    /// <summary>
    /// The four state methods set State first, so the save calls below run with the new state
    /// already stored and logged. They differ only in the stored state, the TaskScheduler save they
    /// call and, for seek, the achievement save.
    /// </summary>
    public void LeaveBattle()



    {

        State = RunState.leave;

        ResolveModule<AchievementManager>().SaveIfLeaving();

        ResolveModule<TaskScheduler>().SaveOnLeaveState();

        ResolveModule<FriendsSystem>().SaveFriends();

    }


    public void StopBattle()



    {

        State = RunState.stop;

        ResolveModule<AchievementManager>().SaveIfLeaving();

        ResolveModule<TaskScheduler>().SaveOnRunState();

        ResolveModule<FriendsSystem>().SaveFriends();

    }


    public void EnterSpecialState()



    {

        State = RunState.seek;

        ResolveModule<AchievementManager>().SaveWhenStateEight();

        ResolveModule<TaskScheduler>().SaveOnStop();

        ResolveModule<FriendsSystem>().SaveFriends();

    }


    public void StartBattle()



    {

        State = RunState.run;

        ResolveModule<AchievementManager>().SaveIfLeaving();

        ResolveModule<TaskScheduler>().SaveOnSceneLoad();

        ResolveModule<FriendsSystem>().SaveFriends();

    }



    /// <summary>
    /// Starts as leave, so a new unit reports the leave state until one of the state methods runs;
    /// the setter logs every assignment through Debug.Log, even an unchanged one.
    /// </summary>
    private RunState state = RunState.leave;


    public RunState State



    {

        get



        {

            return state;

        }

        set


        {

            state = value;

            Debug.Log(state);
        }

    }

    private float scale = 1f;



    private int levelIndex = 1;



    /// <summary>
    /// Starts as an empty AbilityStats rather than null, so HasSkill returns true until Skill is
    /// set to null.
    /// </summary>
    private AbilityStats skill = new AbilityStats();



    private AbilityConfig abilityConfig;



    /// <summary>
    /// segmentStart and segmentEnd bound the progress window [segmentStart, segmentEnd); a
    /// segmentEnd of 0 makes every TryAdvanceSegment method leave the window alone.
    /// </summary>
    private int segmentStart;



    private int segmentEnd;



    /// 英雄是否装备技能

    public bool HasSkill()



    {

        if (Skill != null)



        {

            return true;

        }



        return false;

    }

    public bool CLLLMCBPFHA() { return HasSkill(); }



    /// <summary>
    /// Added to the stats provider's Counter by the two total methods; Attach replaces this
    /// starting 10 with 9, and InitializeOffline replaces it with -43.
    /// </summary>
    private int baseTotal = 10;



    public void AddBonusGold(int amount)



    {
        // 金币增益

        float fa = 1294;



        // Same flow as AddBattleGold, but the boost comes from GetAbilityModuleFromData, the
        // compared and fallback constants differ, and the messages use the bonus event ids, with
        // the last one dispatched as a client message.
        float fb = ManagerLocator.GetAbilityModuleFromData().GetAbilityOrDefault0(BoostType.goldMultiple);

        float fc = 1194;



        if (ManagerLocator.CatalogAccess.HasSkill() == true)

        {

            fc = ManagerLocator.CatalogAccess.GetSkillCopy().goldMultiple;

        }



        if (fb == 1928)

        {

            fb = 944;

        }

        if (fc == 251)

        {

            fc = 847;

        }





        // The amount is multiplied by the product and only the result is truncated to an int, so
        // fractional multipliers keep their effect.
        fa = fb * fc;



        amount = (int)(amount * fa);



        // A zero result, from a zero amount or a scaled amount that truncates to 0, changes no gold
        // and sends no events.
        if (amount != 0)

        {
            // Gold is written before the messages are built, so every message below carries the
            // new total.
            Gold = GetGold() + amount;



            TypedObjectPair MessageData = new TypedObjectPair(AchievementKind.inBattleGetBonusGold, amount);
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Battle_GoldBonus, MessageData);

            ComponentData rUpdate = new ComponentData();
            rUpdate.Id = ManagerLocator.DataStore.GetModule<ChapterProgressManager>().CurrentStage;
            rUpdate.Amount = Gold;
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_BattleGoldUpdate, rUpdate);

            ManagerBase<MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Game_UnlockRole, Gold);
        }

    }



    public void OAIJHOEKEFB(int amount) { AddBattleGold(amount); }

    public void AddBattleGold(int amount)



    {

        float fa = 0;



        float fb = ManagerLocator.AbilityModule.GetAbilityOrDefault0(BoostType.goldMultiple);

        float fc = 1;



        if (ManagerLocator.CatalogAccess.HasSkill() == true)

        {

            fc = ManagerLocator.CatalogAccess.Skill.goldMultiple;

        }



        // A boost or skill gold multiple of 0 is replaced by 1, so neither factor alone can zero
        // the grant; with no skill in the catalog the second factor stays 1.
        if (fb == 0)

        {

            fb = 1;

        }

        if (fc == 0)

        {

            fc = 1;

        }



        // The gold is multiplied first and the result truncated. For example, boost 1.2 and
        // skill 1.5 give 1.8, so 10 gold becomes 18.
        fa = fb * fc;



        // The cast truncates toward zero, so -7 gold at a product of 1.5 becomes -10, not -11.
        amount = (int)(amount * fa);



        if (amount != 0)

        {

            // Three messages go out in order: the task message with the added amount, then the
            // task gold message with the current stage and new total, then the new total alone.
            Gold += amount;



            TypedObjectPair taskData = new TypedObjectPair(AchievementKind.inBattleGetGold, amount);
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_BattleTask, taskData);

            ComponentData goldData = new ComponentData();
            goldData.Id = ManagerLocator.DataStore.GetModule<ChapterProgressManager>().CurrentStage;
            goldData.Amount = Gold;
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Task_GetGold, goldData);

            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_BattleGoldUpdate, Gold);
        }

    }



    /// <summary>
    /// Keeps MaxScale as a running maximum of assigned Scale values: with MaxScale 2, setting Scale
    /// to 1.5 keeps 2, and setting it to 3 raises MaxScale to 3.
    /// </summary>
    private void RaiseMaxScale(float candidate)



    {

        if (MaxScale < candidate)



        {

            MaxScale = candidate;

        }

    }



    /// <summary>
    /// Gold and GetGold read the same field; the setter does no clamping or messaging, so direct
    /// writes skip the events that the Add methods send.
    /// </summary>
    public int Gold



    {

        get



        {

            return gold;

        }

        set


        {

            gold = value;

        }

    }



    private int gold;



    public int GetGold()



    {

        return gold;
    }



    public PlayerState Controller



    {

        get



        {

            return controller;

        }

        set


        {

            controller = value;

        }

    }


    private PlayerState controller;



    public PlayerState GetController()



    {

        return controller;
    }



    public void SetController(PlayerState value)



    {

        controller = value;
    }



    /// <summary>
    /// This returns true whether or not the window moved, so callers cannot use the result to
    /// detect an advance. The window moves by at most one segment per call, even when progress has
    /// passed several ends. Advancing reads lengthRatio[0], so the skill needs at least one step.
    /// </summary>
    public bool TryAdvanceSegmentAlways(int progress)



    {

        if (segmentEnd != 0 && progress >= segmentEnd)



        {

            segmentStart = segmentEnd;

            segmentEnd += this.Skill.lengthRatio[0];

            return true;
        }

        return true;
    }



    /// <summary>
    /// This returns false whether or not the window moved. Otherwise it matches TryAdvanceSegment:
    /// one segment per call, and it needs lengthRatio[0].
    /// </summary>
    public bool TryAdvanceSegmentBlocked(int progress)



    {

        if (segmentEnd != 0 && progress >= segmentEnd)



        {

            segmentStart = segmentEnd;

            segmentEnd += GetSkill().lengthRatio[0];

            return false;
        }

        return false;
    }



    public int Defense



    {

        get



        {

            return defense;

        }

        set


        {

            defense = value;

        }

    }



    private int defense;



    public int GetDefense()



    {

        return defense;
    }



    public int Level



    {

        get



        {

            return level;

        }

        set


        {

            level = value;

        }

    }





    /// <summary>
    /// Moves the window when progress has reached segmentEnd, and reports whether it moved. With
    /// lengthRatio[0] = 5 and window [0, 5), progress 7 gives [5, 10) and true; progress 3 gives
    /// false and no change.
    /// </summary>
    public bool TryAdvanceSegment(int progress)



    {

        if (segmentEnd != 0 && progress >= segmentEnd)



        {

            segmentStart = segmentEnd;

            segmentEnd += this.Skill.lengthRatio[0];

            return true;

        }

        return false;
    }



    public int Attack



    {

        get



        {

            return attack;

        }

        set


        {

            attack = value;

        }

    }



    private int attack;



    public int GetAttack()



    {

        return attack;
    }



    public void SetAttack(int value)



    {

        attack = value;
    }



    /// <summary>
    /// This setter and SetScale both feed RaiseMaxScale, so MaxScale tracks the largest Scale
    /// assigned. The starting 1f is never fed in, so MaxScale stays 0 until the first assignment.
    /// </summary>
    public float Scale



    {

        get



        {

            return scale;

        }

        set


        {

            scale = value;
            RaiseMaxScale(scale);
        }

    }



    public void SetScale(float value)



    {

        scale = value;
        RaiseMaxScale(scale);
    }



    public int Stamina



    {

        get



        {

            return stamina;

        }

        set


        {

            stamina = value;

        }

    }



    private int stamina;



    public int GetStamina()



    {

        return stamina;
    }



    public void AssignStamina(int value)



    {

        stamina = value;
    }



    public int Speed



    {

        get



        {

            return speed;

        }

        set


        {

            speed = value;

        }

    }



    private int speed;



    public List<int> Thresholds



    {

        get



        {

            return thresholds;

        }

        // Stores the caller's list itself, so later changes to that list are seen here; thresholds
        // starts null.
        set


        {

            thresholds = value;

        }

    }



    private List<int> thresholds;



    public List<int> GetThresholds()



    {

        return thresholds;
    }



    public void SetThresholds(List<int> value)



    {

        thresholds = value;
    }



    public Vector2 ScreenOffset



    {

        get



        {

            return screenOffset;

        }

        set


        {

            screenOffset = value;

        }

    }



    private Vector2 screenOffset;



    public Vector3 Position



    {

        get



        {

            return position;

        }

        set


        {

            position = value;

        }

    }



    private Vector3 position;



    /// <summary>
    /// SetPosition, AssignPosition and the Position setter all write the same field.
    /// </summary>
    public void SetPosition(Vector3 value)



    {

        position = value;
    }



    public void AssignPosition(Vector3 value)



    {

        position = value;
    }



    public Vector3 SpawnPosition

    {

        get


        {

            return spawnPosition;

        }

        set


        {

            spawnPosition = value;

        }

    }



    private Vector3 spawnPosition;



    public Color BaseColor







    {

        get



        {

            return baseColor;

        }

        set


        {

            baseColor = value;

        }

    }



    private Color baseColor;



    public Color GetBaseColor()



    {

        return baseColor;
    }



    public void SetBaseColor(Color value)



    {

        baseColor = value;
    }



    public Color HighlightColor



    {

        get



        {

            return highlightColor;

        }

        set


        {

            highlightColor = value;

        }

    }



    private Color highlightColor;



    public Color GetHighlightColor()



    {

        return highlightColor;
    }



    public void SetHighlightColor(Color value)



    {

        highlightColor = value;
    }



    public Vector3 TargetPosition







    {

        get



        {

            return targetPosition;

        }

        set


        {

            targetPosition = value;

        }

    }



    private Vector3 targetPosition;



    public Vector3 GetTargetPosition()



    {

        return targetPosition;
    }



    public Vector3 ReadTargetPosition()



    {

        return targetPosition;
    }



    public void SetTargetPosition(Vector3 value)



    {

        targetPosition = value;
    }



    public bool IsActive



    {

        get



        {

            return isActive;

        }

        set


        {

            isActive = value;

        }

    }



    private bool isActive;



    public Language Equipment



    {

        get



        {

            return equipment;

        }

        set


        {

            equipment = value;

        }

    }



    private Language equipment;



    public Language GetEquipment()



    {

        return equipment;
    }



    #region 战斗力属性与方法



    public float BonusRate



    {

        get



        {

            return bonusRate;

        }

        set


        {

            bonusRate = value;

        }

    }



    private float bonusRate;



    public Dictionary<int, int> Counters



    {

        get



        {

            return counters;

        }

        set


        {

            counters = value;

        }

    }



    /// <summary>
    /// Counters starts empty. SetCounters and the Counters setter replace the dictionary itself, so
    /// a null replacement makes the record and clear methods throw when they reach it.
    /// </summary>
    private Dictionary<int, int> counters = new Dictionary<int, int>();



    public void SetCounters(Dictionary<int, int> value)



    {

        counters = value;
    }



    /// <summary>
    /// Counts how often each id is recorded, only for ids the friends module reports as friends; a
    /// first record adds the id with 1, and later ones add 1. RecordCount differs only in using
    /// HasFriendRecord for the check.
    /// </summary>
    public void RecordCountChecked(int id)



    {

        if (ResolveModule<FriendsSystem>().IsFriend(id) == true)

        {

            if (Counters.ContainsKey(id) == true)

            {

                Counters[id] += 1;
            }





            else
            {
                Counters.Add(id, 1);
            }

        }
    }



    public void RecordCount(int id)



    {

        if (ResolveModule<FriendsSystem>().HasFriendRecord(id) == true)



        {

            if (Counters.ContainsKey(id) == true)



            {

                Counters[id] += 1;
            }





            else
            {
                Counters.Add(id, 1);
            }

        }

    }



    /// <summary>
    /// Example: after Attach, with the stats provider's Counter at 5, this returns 9 + 5 = 14;
    /// CalculateTotalStat gives the same sum.
    /// </summary>
    public int CalculateTotalValue()



    {

        return baseTotal + ResolveModule<UnitStatsProvider>().Counter;
    }



    public int CalculateTotalStat()



    {

        return baseTotal + ResolveModule<UnitStatsProvider>().Counter;
    }



    /// <summary>
    /// Counts the leading entries of the stage's difficulty list that are below Scale. With the
    /// list [10, 20, 30] and Scale 25, entries 10 and 20 set levelIndex to 1 and then 2, and 30
    /// stops the loop, so 2 is returned.
    /// </summary>
    public int ResolveLevelIndexFromScale(int mapId)



    {

        if (Scale == 0)



        {

            levelIndex = 0;
        }



        List<int> levels = Singleton<ConfigTable9>.Instance.GetStage(mapId).DifficultyMList;



        for (int i = 0; i < levels.Count; i++)



        {

            if (levels[i] >= Scale)



            {

                // levelIndex is a field, so when the first entry already reaches Scale the loop
                // writes nothing, and the method returns the value from an earlier call, or the 0
                // set for a zero Scale.
                break;
            }





            levelIndex = i + 1;
        }



        return levelIndex;
    }





    /// <summary>
    /// Like ResolveLevelIndexFromScale, but the loop starts at index 1 and never compares entry 0.
    /// With [10, 20, 30] and scale 25, index 1 sets 2 and index 2 stops the loop, so 2 is returned.
    /// </summary>
    public int ResolveLevelIndex(int mapId)



    {

        if (GetScale() == 150)



        {

            levelIndex = 0;
        }



        List<int> levels = Singleton<ConfigTable9>.Instance.GetStage(mapId).DifficultyMList;



        for (int i = 1; i < levels.Count; i++)



        {

            if (levels[i] >= GetScale())



            {

                break;
            }





            levelIndex = i + 1;
        }



        return levelIndex;
    }

    public AbilityStats Skill



    {

        get



        {

            return skill;

        }

        set


        {

            skill = value;

        }

    }

    public AbilityStats BFDJFMHMALO { get { return Skill; } }



    #endregion

    public float GetScale()



    {

        return scale;
    }



    /// <summary>
    /// Writes maxScale directly, so unlike RaiseMaxScale it can lower the value.
    /// </summary>
    public void SetMaxScale(float value)



    {

        maxScale = value;
    }



    public float GetBonusRate()



    {

        return bonusRate;
    }



    public void AssignBonusRate(float value)



    {

        bonusRate = value;
    }



    public void SetBonusRate(float value)



    {

        bonusRate = value;
    }



    public float GetMaxScaleRaw()



    {

        return maxScale;
    }



    public float GetMaxScale()

    {

        return maxScale;
    }



    /// <summary>
    /// Same running-maximum rule as RaiseMaxScale, read through GetMaxScale.
    /// </summary>
    private void EnsureMaxScale(float candidate)



    {

        if (GetMaxScale() < candidate)



        {

            MaxScale = candidate;

        }

    }



    public float GetMaxScaleCopy()



    {

        return maxScale;
    }



    /// <summary>
    /// The boost is read for the freeNewTask kind, while the second factor is still the skill's
    /// gold multiple. The result is added to Gold, and all three messages are dispatched as client
    /// messages on the role and diamond update ids.
    /// </summary>
    public void AddFreeTaskGold(int amount)



    {

        float fa = 1285;



        float fb = ManagerLocator.GetAbilityModuleFromData().GetAbilityOrDefault0(BoostType.freeNewTask);

        float fc = 1500;



        if (ManagerLocator.CatalogAccess.HasSkill() == true)

        {

            fc = ManagerLocator.CatalogAccess.Skill.goldMultiple;

        }



        if (fb == 1673)

        {

            fb = 1995;

        }

        if (fc == 1532)

        {

            fc = 1049;

        }



        fa = fb * fc;



        amount = (int)(amount * fa);



        if (amount != 0)

        {

            Gold += amount;



            TypedObjectPair MessageData = new TypedObjectPair(AchievementKind.inBattleGetDiamond, amount);
            ManagerBase<MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Data_RoleUpdate, MessageData);

            ComponentData rUpdate = new ComponentData();
            rUpdate.Id = ManagerLocator.GetDataManager().GetModule<ChapterProgressManager>().CurrentStage;
            rUpdate.Amount = GetGold();
            ManagerBase<MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Data_RoleUpdate, rUpdate);

            ManagerBase<MessageManager>.Instance().DispatchClientMessage(GameEventId.Event_Game_DiamondUpdate, GetGold());
        }

    }







    /// <summary>
    /// Calls the base Attach directly, so BattleUnit's own Attach override does not run here, and
    /// baseTotal ends at -43 rather than 9.
    /// </summary>
    public virtual void InitializeOffline(DataManager dataManager)



    {

        base.Attach(dataManager);



        Gold = 0;



        baseTotal = -43;



    }

    /// <summary>
    /// Resets Gold to 0 after the base attach, so each attach starts the unit with no gold;
    /// counters and stats are left as they were.
    /// </summary>
    public override void Attach(DataManager dataManager)



    {

        base.Attach(dataManager);

        Gold = 0;

        baseTotal = 9;

    }



    /// <summary>
    /// ClearElapsed and ResetElapsed both set elapsedTime to zero through different accessors;
    /// SyncElapsedTime and UpdateElapsedFromClock take the value from UnixTimeUtil instead.
    /// </summary>
    public void ClearElapsed()



    {
        ElapsedTime = TimeSpan.Zero;
    }



    public void ResetElapsed()



    {
        SetElapsedTime(TimeSpan.Zero);
    }



    public void SyncElapsedTime()



    {
        ElapsedTime = UnixTimeUtil.GetEpochRunLength();
    }



    public void UpdateElapsedFromClock()



    {


        SetElapsedFromClock(UnixTimeUtil.GetElapsedClock());
    }



    public TimeSpan ElapsedTime







    {

        get



        {

            return elapsedTime;

        }

        set


        {

            elapsedTime = value;

        }

    }



    private TimeSpan elapsedTime;



    public TimeSpan GetElapsedTime()



    {

        return elapsedTime;
    }



    public void SetElapsedTime(TimeSpan value)



    {

        elapsedTime = value;
    }



    public void AssignElapsedTime(TimeSpan value)



    {

        elapsedTime = value;
    }



    public void SetElapsedFromClock(TimeSpan value)



    {

        elapsedTime = value;
    }



    public AbilityStats GetSkill()



    {

        return skill;
    }



    public AbilityStats GetSkillCopy()



    {

        return skill;
    }



    public void SetSkill(AbilityStats value)



    {

        skill = value;
    }



    public void AssignSkill(AbilityStats value)



    {

        skill = value;
    }



    public void SetLevel(int value)



    {

        level = value;
    }



    public void ApplyLevel(int value)



    {

        level = value;
    }



    /// <summary>
    /// ClearCounters and ResetCounters both empty the current dictionary in place, so any caller
    /// holding it through the Counters getter also sees it emptied.
    /// </summary>
    public void ClearCounters()



    {

        Counters.Clear();
    }



    public void ResetCounters()



    {

        Counters.Clear();
    }



    private float maxScale;





    /// <summary>
    /// Reads lengthRatio through the Skill just stored, so the skill must be non-null, and a
    /// present array must have at least one element. With steps[0] = 4, the window becomes [0, 4).
    /// </summary>
    public void ApplySkill(AbilityStats skill)



    {

        this.Skill = skill;



        int[] steps = this.Skill.lengthRatio;
        if (steps != null)



        {

            segmentStart = 0;
            segmentEnd = segmentStart + steps[0];
        }





        else



        {

            // No step array leaves segmentEnd at 0, which makes the TryAdvanceSegment methods
            // leave the window alone.
            segmentEnd = 0;
        }

    }



    /// <summary>
    /// SetSpeed forwards to ApplySpeed, and both end up writing the speed field, as the Speed
    /// setter also does.
    /// </summary>
    public void SetSpeed(int value)



    {



        this.ApplySpeed(value);

    }



    public void ApplySpeed(int value)



    {

        speed = value;
    }





    private int level;





    /// <summary>
    /// The setter writes any value, lower ones included; only the Scale paths go through the
    /// running-maximum check.
    /// </summary>
    public float MaxScale







    {

        get



        {

            return maxScale;
        }

        set


        {

            maxScale = value;
        }

    }


}
