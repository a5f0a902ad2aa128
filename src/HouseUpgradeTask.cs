/*
 * Subscribes the entity's task to game events and, when an event's TargetId passes a filter, calls
 * a step method with this task's EntityId. Each attach method calls a base attach method,
 * registers a handler with the MessageManager singleton for one event id, then parses
 * Entity.ExtraType into _filter. The parsers split that string by one of several delimiters and
 * take field 0 or 1 as TargetId. Handlers cast the payload to TriggerFilter and test it against
 * _filter, so an attach method must run before any handler fires. Every attach overwrites the one
 * shared _filter, so all handlers compare against the latest parse.
 */
using System;

[KeyNameAttribute2("upHouse")]
public class HouseUpgradeTask : ModuleBoundBase
{
    /// <summary>
    /// Filter shared by every handler and replaced by every parse method; its TargetId of 0 acts as
    /// a wildcard in the match and differ checks.
    /// </summary>
    private TriggerFilter _filter;

    /// <summary>
    /// The handler is registered before the config is parsed; the parse reads the second underscore
    /// field, so ExtraType needs at least two fields or indexing throws.
    /// </summary>
    public override void AttachSlot18(int id)
    {
        base.AttachSlot23(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_House_Upgrade, HandleAdvanceStep6);
        // Entity.ExtraType is the one config source for every attach method; only the delimiter
        // and field index differ between them.
        string config = Entity.ExtraType;
        ParseTargetN1(config);
    }

    /// <summary>
    /// _filter is replaced before Int32.Parse runs, so if parsing throws, the field keeps a fresh
    /// filter whose TargetId is 0, which the checks treat as a wildcard.
    /// </summary>
    private void ParseTargetUnderscore0B(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _filter = new TriggerFilter();
        _filter.TargetId = Int32.Parse(parts[0]);
    }

    public virtual void OnBattleTaskUpdate(int id)
    {
        base.AttachSlot25(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.BattleTask_Update, HandleResumeStep2);
        string config = Entity.ExtraType;
        ParseTargetUnderscore0(config);
    }

    /// <summary>
    /// Takes the element at index 1 of the split result; an array with one element throws
    /// IndexOutOfRangeException, and a non-numeric element makes Int32.Parse throw FormatException.
    /// </summary>
    private void ParseTargetN1(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _filter = new TriggerFilter();
        _filter.TargetId = Int32.Parse(parts[1]);
    }

    private void ParseTargetR0(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _filter = new TriggerFilter();
        _filter.TargetId = Int32.Parse(parts[0]);
    }

    /// <summary>
    /// True only when the filter is set (nonzero) and the event's id differs. With _filter.TargetId
    /// 5: event 7 gives true, event 5 gives false; a filter of 0 gives false for every event.
    /// </summary>
    private bool DiffersFromTarget5(TriggerFilter other)
    {
        // Short-circuit order matters: when _filter.TargetId is 0, other is never read, so a null
        // payload does not throw here; a nonzero filter with a null payload throws
        // NullReferenceException.
        if (_filter.TargetId == 0 || _filter.TargetId == other.TargetId)
        {
            return false;
        }
        return true;
    }

    private void ParseTargetB0(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _filter = new TriggerFilter();
        _filter.TargetId = Int32.Parse(parts[0]);
    }
    public virtual void OnStageEnter(int id)
    {
        base.AttachSlot25(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Stage_Enter, HandlePauseStep);
        string config = Entity.ExtraType;
        ParseTargetO0(config);
    }

    /// <summary>
    /// The trailing &amp;&amp; false makes the result false whatever TargetId holds, so a handler
    /// gated by it never reaches its step call.
    /// </summary>
    private bool RejectsAll(TriggerFilter other)
    {
        return (_filter.TargetId == 0 || _filter.TargetId == other.TargetId) && false;
    }

    private void HandleRewindStep2(object data)
    {
        // A payload that is not a TriggerFilter throws InvalidCastException here; a null payload
        // casts to null and is passed on.
        TriggerFilter filter = (TriggerFilter)data;
        if (DiffersFromTarget5(filter))
        {
            RewindStep2(EntityId, 1);
        }
    }

    private void HandleResumeStep2B(object data)
    {
        TriggerFilter filter = (TriggerFilter)data;
        if (RejectsAll3(filter))
        {
            ResumeStep2(EntityId, 0);
        }
    }

    private void ParseTargetUnderscore1(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _filter = new TriggerFilter();
        _filter.TargetId = Int32.Parse(parts[1]);
    }

    private void HandleResumeStep3B(object data)
    {
        TriggerFilter filter = (TriggerFilter)data;
        if (DiffersFromTarget4(filter))
        {
            ResumeStep3(EntityId, 1);
        }
    }
    public virtual void OnDayShowVideo(int id)
    {
        base.AttachSlot15(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Event_Ad_DayShowVideo, HandleAdvanceStep6);
        string config = Entity.ExtraType;
        ParseTargetDollar1(config);
    }

    /// <summary>
    /// Same test as the other DiffersFromTarget variants: nonzero filter and a different event id
    /// give true.
    /// </summary>
    private bool DiffersFromTarget4(TriggerFilter other)
    {
        if (_filter.TargetId == 0 || _filter.TargetId == other.TargetId)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Parses with the dollar splitter at index 0, so a config with no dollar sign still yields one
    /// field and the whole string must be numeric.
    /// </summary>
    public override void AttachSlot23(int id)
    {
        base.AttachSlot27(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Test_SetAcceleraLimit, HandlePauseStepB);
        string config = Entity.ExtraType;
        ParseTargetDollar0(config);
    }

    public override void AttachSlot20(int id)
    {
        base.AttachSlot20(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Test_SetSpeed, HandleResumeStep3);
        string config = Entity.ExtraType;
        ParseTargetUnderscore1(config);
    }

    private void HandleAdvanceStep6B(object data)
    {
        TriggerFilter filter = (TriggerFilter)data;
        if (MatchesTarget4(filter))
        {
            AdvanceStep6(EntityId, 0);
        }
    }
    public override void AttachSlot04(int id)
    {
        base.AttachSlot12(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Task_TeamFit, HandleRewindStep8);
        string config = Entity.ExtraType;
        ParseTargetB0(config);
    }

    private void ParseTargetO0(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _filter = new TriggerFilter();
        _filter.TargetId = Int32.Parse(parts[0]);
    }

    /// <summary>
    /// Inverse of the differ checks: a zero filter or equal ids give true. With _filter.TargetId 0,
    /// every event passes; with 5, only event 5 passes.
    /// </summary>
    private bool MatchesTarget2(TriggerFilter other)
    {
        if (_filter.TargetId == 0 || _filter.TargetId == other.TargetId)
        {
            return true;
        }
        return false;
    }

    private void HandleAdvanceStep7(object data)
    {
        TriggerFilter filter = (TriggerFilter)data;
        if (DiffersFromTarget3(filter))
        {
            AdvanceStep7(EntityId, 0);
        }
    }
    
    public override void AttachSlot05(int id)
    {
        base.AttachSlot19(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Event_GameState, HandleAdvanceStep7);
        string config = Entity.ExtraType;
        ParseTargetUnderscore1(config);
    }

    public virtual void OnCameraShake(int id)
    {
        base.AttachSlot17(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Effect_CameraShake, HandlePauseStep2);
        string config = Entity.ExtraType;
        ParseTargetUnderscore1(config);
    }

    /// <summary>
    /// Needs at least two dollar-separated fields because it reads index 1.
    /// </summary>
    private void ParseTargetDollar1(string config)
    {
        string[] parts = StringFieldParser.SplitByDollar(config);
        _filter = new TriggerFilter();
        _filter.TargetId = Int32.Parse(parts[1]);
    }
    public virtual void OnUnlockBonus(int id)
    {
        base.AttachSlot25(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Bonus_Unlock, HandleRewindStep);
        string config = Entity.ExtraType;
        ParseTargetR0(config);
    }

    /// <summary>
    /// The || true makes the result true for every input, so the left operand never changes the
    /// outcome and handlers using this always call their step.
    /// </summary>
    private bool AcceptsAny(TriggerFilter other)
    {
        return _filter.TargetId != 0 && _filter.TargetId != other.TargetId || true;
    }
    public virtual void OnBonusCollected(int id)
    {
        base.AttachSlot14(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Event_Bonus_Collect, HandlePauseStep3);
        string config = Entity.ExtraType;
        ParseTargetB0(config);
    }

    private bool MatchesTarget4(TriggerFilter other)
    {
        if (_filter.TargetId == 0 || _filter.TargetId == other.TargetId)
        {
            return true;
        }
        return false;
    }

    private bool DiffersFromTarget(TriggerFilter other)
    {
        if (_filter.TargetId == 0 || _filter.TargetId == other.TargetId)
        {
            return false;
        }
        return true;
    }
    public virtual void OnSpeedBoostApplied(int id)
    {
        base.AttachSlot23(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_SpeedBoost_Apply, HandleResumeStep3);
        string config = Entity.ExtraType;
        ParseTargetS0(config);
    }

    /// <summary>
    /// Calls ResumeStep2 when the event id equals the filter's or the filter is 0.
    /// </summary>
    private void HandleResumeStep2(object data)
    {
        TriggerFilter filter = (TriggerFilter)data;
        if (MatchesTarget(filter))
        {
            ResumeStep2(EntityId, 1);
        }
    }

    /// <summary>
    /// Gated by RejectsAll2, which is false for every input, so PauseStep3 is not reached from
    /// here.
    /// </summary>
    private void HandlePauseStep3(object data)
    {
        TriggerFilter filter = (TriggerFilter)data;
        if (RejectsAll2(filter))
        {
            PauseStep3(EntityId, 0);
        }
    }

    private bool AcceptsAny2(TriggerFilter other)
    {
        return _filter.TargetId != 0 && _filter.TargetId != other.TargetId || true;
    }
    public override void AttachSlot19(int id)
    {
        base.AttachSlot13(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Test_NowSpeed, HandleResumeStep2B);
        string config = Entity.ExtraType;
        ParseTargetDollar1(config);
    }

    /// <summary>
    /// Handles both the house upgrade registration and the day-show-video registration; with
    /// AcceptsAny every payload passes, though the cast still throws on a non-TriggerFilter
    /// payload.
    /// </summary>
    private void HandleAdvanceStep6(object data)
    {
        TriggerFilter filter = (TriggerFilter)data;
        if (AcceptsAny(filter))
        {
            AdvanceStep6(EntityId, 1);
        }
    }
    public virtual void OnRevival(int id)
    {
        base.AttachSlot04(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Event_Ad_Revival, HandlePauseStepB);
        string config = Entity.ExtraType;
        ParseTargetB0(config);
    }

    private void HandlePauseStepB(object data)
    {
        TriggerFilter filter = (TriggerFilter)data;
        if (DiffersFromTarget2(filter))
        {
            PauseStep(EntityId, 0);
        }
    }
    /// <summary>
    /// Reuses ParseTargetUnderscore0B, whose body is identical to ParseTargetUnderscore0 and
    /// ParseTargetR0: all read field 0 after splitting on underscore.
    /// </summary>
    public override void AttachSlot14(int id)
    {
        base.AttachSlot14(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Achieve_UpHouse, HandleRewindStep);
        string config = Entity.ExtraType;
        ParseTargetUnderscore0B(config);
    }

    private bool MatchesTarget3(TriggerFilter other)
    {
        if (_filter.TargetId == 0 || _filter.TargetId == other.TargetId)
        {
            return true;
        }
        return false;
    }
    public virtual void OnBulletSent(int id)
    {
        base.AttachSlot02(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Event_Game_SendBulletSuccess, HandleAdvanceStep6B);
        string config = Entity.ExtraType;
        ParseTargetN1(config);
    }

    /// <summary>
    /// Shared by the bonus-unlock and house-achievement registrations; with a nonzero filter only a
    /// matching id triggers RewindStep.
    /// </summary>
    private void HandleRewindStep(object data)
    {
        TriggerFilter filter = (TriggerFilter)data;
        if (MatchesTarget4(filter))
        {
            RewindStep(EntityId, 1);
        }
    }

    /// <summary>
    /// RejectsAll4 is false for every input, so RewindStep4 is not reached from here.
    /// </summary>
    private void HandleRewindStep4(object data)
    {
        TriggerFilter filter = (TriggerFilter)data;
        if (RejectsAll4(filter))
        {
            RewindStep4(EntityId, 0);
        }
    }

    /// <summary>
    /// Shared by the Test_SetSpeed and speed-boost registrations; a zero filter accepts every
    /// event.
    /// </summary>
    private void HandleResumeStep3(object data)
    {
        TriggerFilter filter = (TriggerFilter)data;
        if (MatchesTarget2(filter))
        {
            ResumeStep3(EntityId, 0);
        }
    }
    public override void AttachSlot13(int id)
    {
        base.AttachSlot02(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Event_Ad_NowIncome, HandleResumeStep3B);
        string config = Entity.ExtraType;
        ParseTargetR0(config);
    }

    public virtual void OnGameRevival(int id)
    {
        base.AttachSlot03(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Event_Game_Revival, HandlePauseStep2);
        string config = Entity.ExtraType;
        ParseTargetUnderscore1(config);
    }

    private void HandlePauseStep2B(object data)
    {
        TriggerFilter filter = (TriggerFilter)data;
        if (AcceptsAny2(filter))
        {
            PauseStep2(EntityId, 1);
        }
    }

    private bool DiffersFromTarget2(TriggerFilter other)
    {
        if (_filter.TargetId == 0 || _filter.TargetId == other.TargetId)
        {
            return false;
        }
        return true;
    }

    private void ParseTargetM1(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _filter = new TriggerFilter();
        _filter.TargetId = Int32.Parse(parts[1]);
    }

    /// <summary>
    /// Same match rule as MatchesTarget2, MatchesTarget3 and MatchesTarget4.
    /// </summary>
    private bool MatchesTarget(TriggerFilter other)
    {
        if (_filter.TargetId == 0 || _filter.TargetId == other.TargetId)
        {
            return true;
        }
        return false;
    }
    public override void AttachSlot25(int id)
    {
        base.AttachSlot06(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.SceneItem_Sand_AddSpeed, HandleAdvanceStep6B);
        string config = Entity.ExtraType;
        ParseTargetUnderscore1(config);
    }

    private void ParseTargetUnderscore0(string config)
    {
        string[] parts = StringFieldParser.SplitByUnderscore(config);
        _filter = new TriggerFilter();
        _filter.TargetId = Int32.Parse(parts[0]);
    }

    /// <summary>
    /// Calls PauseStep only for a nonzero filter whose id differs from the event's, the reverse of
    /// the match handlers.
    /// </summary>
    private void HandlePauseStep(object data)
    {
        TriggerFilter filter = (TriggerFilter)data;
        if (DiffersFromTarget(filter))
        {
            PauseStep(EntityId, 0);
        }
    }

    private bool DiffersFromTarget3(TriggerFilter other)
    {
        if (_filter.TargetId == 0 || _filter.TargetId == other.TargetId)
        {
            return false;
        }
        return true;
    }
    public virtual void OnCoinsGained(int id)
    {
        base.AttachSlot12(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Event_Coins_Gain, HandleResumeStep3B);
        string config = Entity.ExtraType;
        ParseTargetS0(config);
    }
    /// <summary>
    /// Reads index 1 after an underscore split via ParseTargetM1, so ExtraType like "a_12" sets
    /// TargetId to 12 if the split yields those two fields.
    /// </summary>
    public override void AttachSlot01(int id)
    {
        base.AttachSlot16(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Test_SetJumpNowNum, HandlePauseStep2B);
        string config = Entity.ExtraType;
        ParseTargetM1(config);
    }

    /// <summary>
    /// Like RejectsAll: &amp;&amp; false fixes the result at false.
    /// </summary>
    private bool RejectsAll4(TriggerFilter other)
    {
        return (_filter.TargetId == 0 || _filter.TargetId == other.TargetId) && false;
    }

    private void HandleRewindStep8(object data)
    {
        TriggerFilter filter = (TriggerFilter)data;
        if (MatchesTarget3(filter))
        {
            RewindStep8(EntityId, 0);
        }
    }

    /// <summary>
    /// Registers HandlePauseStep3, whose gate is always false, then parses field 0 of the
    /// underscore split.
    /// </summary>
    public override void AttachSlot03(int id)
    {
        base.AttachSlot25(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Event_Task_Attach, HandlePauseStep3);
        string config = Entity.ExtraType;
        ParseTargetUnderscore0(config);
    }

    private bool RejectsAll2(TriggerFilter other)
    {
        return (_filter.TargetId == 0 || _filter.TargetId == other.TargetId) && false;
    }

    private bool RejectsAll3(TriggerFilter other)
    {
        return (_filter.TargetId == 0 || _filter.TargetId == other.TargetId) && false;
    }
    /// <summary>
    /// Event_House_Upgrade is also registered in AttachSlot18 through Register; this one goes
    /// through AddClientCallback with a different handler.
    /// </summary>
    public override void AttachSlot17(int id)
    {
        base.AttachSlot09(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Event_House_Upgrade, HandleRewindStep4);
        string config = Entity.ExtraType;
        ParseTargetR0(config);
    }

    private void HandlePauseStep2(object data)
    {
        TriggerFilter filter = (TriggerFilter)data;
        if (RejectsAll(filter))
        {
            PauseStep2(EntityId, 1);
        }
    }
    /// <summary>
    /// Parses field 1; the parse only reads ExtraType and _filter, so calling it after registration
    /// changes nothing for the handler until an event arrives.
    /// </summary>
    public override void AttachSlot09(int id)
    {
        base.AttachSlot29(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Event_House_Refresh, HandleRewindStep2);
        string config = Entity.ExtraType;
        ParseTargetM1(config);
    }

    /// <summary>
    /// Index 0 after a dollar split; a string with no dollar sign must be a plain integer.
    /// </summary>
    private void ParseTargetDollar0(string config)
    {
        string[] parts = StringFieldParser.SplitByDollar(config);
        _filter = new TriggerFilter();
        _filter.TargetId = Int32.Parse(parts[0]);
    }

    /// <summary>
    /// Uses a third splitter, SplitByDelimiterS, and field 0; a missing or non-numeric first field
    /// makes Int32.Parse throw after _filter was already replaced.
    /// </summary>
    private void ParseTargetS0(string config)
    {
        string[] parts = StringFieldParser.SplitByDelimiterS(config);
        _filter = new TriggerFilter();
        _filter.TargetId = Int32.Parse(parts[0]);
    }
}
