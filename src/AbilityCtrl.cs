/*
 * Turns an ability id into game state in two separate ways. OnChangeAbility looks up the ability's
 * config, stores it as CurrentAbility, sets the IsRunTake and IsNoBigTrigger flags from its
 * HurtThrow value, and then broadcasts a message. OnEquipAbilityInit instead builds a fresh
 * AbilityStats from the entries listed for the id. It sends each entry's Kind and Details strings
 * through ApplyEffect, which dispatches to a setter that parses the text into one field. The
 * finished stats are then passed to the BattleUnit module's ApplySkill.
 */
using System.Collections.Generic;
using UnityEngine;

public class AbilityCtrl : MonoBehaviour
{
    public SkillCtrl m_SkillCtrl;

    /// <summary>
    /// 能力的id
    /// </summary>
    private int m_iCHANGE_DOWM_ABILITY;

    private AbilityConfig _ability_change;

    
    private bool _ability_change_is_run_take = false;

    private bool _ability_change_is_no_bigtrigger;

    public void OnChangeAbility(int nAbilityId)
    {
        Debug.Log("能力ID="+nAbilityId);
        // Id 0 returns early, so the previous CurrentAbility and both flags stay as they were and
        // no message is sent.
        if (nAbilityId == 0)
        {
            return;
        }

        m_iCHANGE_DOWM_ABILITY = nAbilityId;
        this.CurrentAbility = Singleton<EntryTable2>.Instance.FindEntryAbility(m_iCHANGE_DOWM_ABILITY);
        
        // Both flags are cleared before the switch so a new ability never keeps a flag from the
        // previous one. HurtThrow 1 sets IsRunTake, 2 sets IsNoBigTrigger, and 0, 3 or any other
        // value leave both false.
        this.IsRunTake = false;
        this.IsNoBigTrigger = false;
        switch (CurrentAbility.HurtThrow)
        {
            case 0:
                break;
            case 1:
               this.IsRunTake = true;
               break;
            
            case 3:
                break;
                
            case 2:
                this.IsNoBigTrigger = true;
                break;
        }
        // Sent with false after every non-zero ability change, once the flags are settled.
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_StartFatigue, false);
    }
    
    public void OnEquipAbilityInit(int nAbilityId)
    {
        // Fresh stats per call: box, task and gold multipliers start at 1, and everything else
        // starts at zero or null unless an entry sets it.
        AbilityStats abilityStats = new AbilityStats();
        Dictionary<int, List<int>> roomGeneratorIdDic = Singleton<EntryTable2>.Instance.GetActivityListMap();
        // An id missing from the map skips the loop, but the default stats are still applied
        // below.
        if (roomGeneratorIdDic.ContainsKey(nAbilityId))
        {
            foreach (var item in roomGeneratorIdDic[nAbilityId])
            {
                // A 0 entry ends the list. For example, the list [5, 7, 0, 9] applies entries 5
                // and 7 and never reads 9.
                if (item == 0) break;
                Equipment itemInfo = Singleton<AbilityTable2>.Instance.FindAbilityById(item);
                // Entries sharing a Kind overwrite one another, so the last one in the list wins.
                abilityStats = ApplyEffect(abilityStats, itemInfo.Kind, itemInfo.Details);
            }
        }
        ManagerLocator.DataStore.GetModule<BattleUnit>().ApplySkill(abilityStats);
    }

    private AbilityStats ApplyEffect(AbilityStats stats, string key,
        string value)
    {
        // Keys must match exactly and case-sensitively. Any unknown key leaves the stats
        // unchanged.
        switch (key)
        {
            case "boxRatio":
                // The setters change the same AbilityStats object and return it, so the
                // reassignment keeps the same reference.
                stats = SetBoxRatio(value, stats);
                break;
            case "taskRatio":
                stats = SetTaskRatio(value, stats);
                break;
            case "jumpRatio":
                stats = SetJumpRatio(value, stats);
                break;
            case "rockRatio":
                stats = SetRockRatio(value, stats);
                break;
            case "lenghtRatio":
                stats = SetLengthRatio(value, stats);
                break;
            case "goldMultiple":
                stats = SetGoldMultiple(value, stats);
                break;
            case "rarePro":
                stats = SetRarePro(value, stats);
                break;
            case "heartTimeShorten":
                stats = SetHeartTimeShorten(value, stats);
                break;
        }

        return stats;
    }

    public bool IsNoBigTrigger
    {
        get
        {
            return this._ability_change_is_no_bigtrigger;
        }
        set
        {
            this._ability_change_is_no_bigtrigger = value;
        }
    }
    public bool NCEINDPONHJ => IsNoBigTrigger;

    public bool IsRunTake
    {
        get
        {
            return this._ability_change_is_run_take;
        }
        set
        {
            this._ability_change_is_run_take = value;
        }
    }


    private AbilityStats SetJumpRatio(string value, AbilityStats stats)
    {
        // int.Parse throws on text such as "1.5" or on out-of-range numbers, which stops
        // OnEquipAbilityInit before ApplySkill is called.
        int result = int.Parse(value);
        stats.jumpRatio = result;
        return stats;
    }

    private AbilityStats SetLengthRatio(string value, AbilityStats stats)
    {
        // Stores whatever array the parser returns, without checking its length.
        int[] result = StringFieldParser.ParseUnderscoreIntPair(value);
        stats.lengthRatio = result;
        return stats;
    }

    private AbilityStats SetRockRatio(string value, AbilityStats stats)
    {
        int result = int.Parse(value);
        stats.rockRatio = result;
        return stats;
    }

    private AbilityStats SetBoxRatio(string value, AbilityStats stats)
    {
        // float.Parse without a culture argument reads the decimal separator of the current
        // culture.
        float result = float.Parse(value);
        stats.boxRatio = result;
        return stats;
    }

    private AbilityStats SetGoldMultiple(string value, AbilityStats stats)
    {
        float result = float.Parse(value);
        stats.goldMultiple = result;
        return stats;
    }

    private AbilityStats SetHeartTimeShorten(string value, AbilityStats stats)
    {
        float result = float.Parse(value);
        stats.heartTimeShorten = result;
        return stats;
    }

    /// <summary>
    /// 当前能力的信息 (所有数据都可以在这取 刷新能力)
    /// </summary>
    /// <returns></returns>
    public AbilityConfig CurrentAbility
    {
        get
        {
            return this._ability_change;
        }
        set
        {
            this._ability_change = value;
        }
    }
    public AbilityConfig GJLDKHFCAHL => CurrentAbility;

    private AbilityStats SetRarePro(string value, AbilityStats stats)
    {
        float result = float.Parse(value);
        stats.rarePro = result;
        return stats;
    }

    private AbilityStats SetTaskRatio(string value, AbilityStats stats)
    {
        float result = float.Parse(value);
        stats.taskRatio = result;
        return stats;
    }
}
