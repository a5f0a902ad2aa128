/*
 * Counts a task's progress from game messages: each registration method attaches a base slot,
 * subscribes one handler to one event, then parses the entity's ExtraType into the shared _target.
 * Every handler casts its payload to TargetInfo, tests it against _target with one of the private
 * predicates, and on a hit calls a step method with EntityId and 0 or 1. Because each parse
 * replaces _target, the registration that runs last decides which Id all handlers compare against.
 * Handlers read _target.Id, so a registration must have run before any event arrives, or _target
 * is null.
 */
using UnityEngine;
using UnityEngine.Scripting;
using MineNix;

/// <summary>
/// Each public or overridden method here is one kind of registration; they differ only in base
/// slot, event, handler, subscription call and which split field becomes the target Id.
/// </summary>
[KeyNameAttribute2("creatHouse")]
public class HouseCreateTask : ModuleBoundBase
{
    // 指令参数
    private TargetInfo _target;

    /// <summary>
    /// A payload that is not a TargetInfo makes the cast throw InvalidCastException before any
    /// matching happens.
    /// </summary>
    private void OnCreateHouse(object data)
    {
        TargetInfo msg = (TargetInfo)data;
        if (MatchesTarget(msg))
        {
            RewindStep(EntityId, 1);
        }
    }

    /// <summary>
    /// The steps run in a fixed order: base attach, subscribe, then parse. If the parse throws, the
    /// subscription has already been made.
    /// </summary>
    public virtual void RegisterHouseListener(int index)
    {
        base.AttachSlot27(index);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance()
            .Register(GameEventId.Event_Achieve_HouseListen, OnHouseListener);
        // ExtraType is the achievement's parameter text. The parse below takes its target id
        // from it.
        string param = Entity.ExtraType;
        ParseFirstByI(param);
    }

    /// <summary>
    /// Subscribes OnCreateHouse, so a later create-house message with a matching Id (or any Id if
    /// the parsed value is 0) calls RewindStep with 1.
    /// </summary>
    public override void AttachSlot14(int index)
    {
        base.AttachSlot14(index);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance()
            .Register(GameEventId.Event_Achieve_CreatHouse, OnCreateHouse);
        string param = Entity.ExtraType;
        ParseFirstByUnderscore(param);
    }

    /// <summary>
    /// base.AttachSlot07 runs ModuleBoundBase's version, not the AttachSlot07 override in this
    /// class.
    /// </summary>
    public virtual void RegisterJumpNowNum(int index)
    {
        base.AttachSlot07(index);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance()
            .AddClientCallback(GameEventId.Test_SetJumpNowNum, OnJumpNowNum);
        string param = Entity.ExtraType;
        ParseFirstByL(param);
    }

    /// <summary>
    /// Progress happens here only on a mismatch: with target 4, a message with Id 9 calls
    /// ResumeStep3 and one with Id 4 does not.
    /// </summary>
    private void OnRoleCtrlUpdate(object data)
    {
        TargetInfo msg = (TargetInfo)data;
        if (IsMismatch(msg))
        {
            ResumeStep3(EntityId, 0);
        }
    }

    private void OnSendBulletSuccess(object data)
    {
        TargetInfo msg = (TargetInfo)data;
        if (IsMismatch2(msg))
        {
            AdvanceStep(EntityId, 1);
        }
    }

    /// <summary>
    /// Uses the second split field, so the split needs at least two entries or indexing throws
    /// IndexOutOfRangeException. If the split gives {"3","12"}, the target Id becomes 12. int.Parse
    /// throws FormatException on non-digits and OverflowException outside the int range.
    /// </summary>
    private void ParseSecondByC(string param)
    {
        string[] paramsArr = StringFieldParser.SplitByDelimiterC(param);
        this._target = new TargetInfo();
        this._target.Id = int.Parse(paramsArr[1]);
    }

    public virtual void RegisterFlagListener(int index)
    {
        base.AttachSlot26(index);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance()
            .AddClientCallback(GameEventId.Event_Game_FlagChange, OnFlagChange);
        string param = Entity.ExtraType;
        ParseFirstByJ(param);
    }

    private void OnSwingAngle(object data)
    {
        TargetInfo msg = (TargetInfo)data;
        if (MatchesTarget(msg))
        {
            PauseStep2(EntityId, 0);
        }
    }

    /// <summary>
    /// The Id comes from the second underscore-split field, unlike most registrations here, which
    /// take the first.
    /// </summary>
    public virtual void RegisterSwingAngle(int index)
    {
        base.AttachSlot04(index);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance()
            .AddClientCallback(GameEventId.Event_Game_SwingAngle, OnSwingAngle);
        string param = Entity.ExtraType;
        ParseSecondByI(param);
    }

    /// <summary>
    /// Same as ParseSecondByC but takes the first field: {"3","12"} gives Id 3.
    /// </summary>
    private void ParseFirstByC(string param)
    {
        string[] paramsArr = StringFieldParser.SplitByDelimiterC(param);
        this._target = new TargetInfo();
        this._target.Id = int.Parse(paramsArr[0]);
    }

    /// <summary>
    /// Shares OnUnlock with RegisterUnlockNpc, so both events feed the same mismatch check and
    /// AdvanceStep3 call.
    /// </summary>
    public virtual void RegisterUnlockAll(int index)
    {
        base.AttachSlot05(index);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance()
            .AddClientCallback(GameEventId.Event_Achieve_UnlockAll, OnUnlock);
        string param = Entity.ExtraType;
        ParseSecondByUnderscore(param);
    }

    /// <summary>
    /// Overrides slot 07 but attaches base slot 17. The subscribed handler calls RewindStep5 with
    /// 1.
    /// </summary>
    public override void AttachSlot07(int index)
    {
        base.AttachSlot17(index);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance()
            .AddClientCallback(GameEventId.Event_Game_Reserved111, OnReservedCallback);
        string param = Entity.ExtraType;
        ParseFirstByL(param);
    }

    private bool NeverMatches(TargetInfo info)
    {
        return (this._target.Id == 0 || this._target.Id == info.Id) && false;
    }

    private void ParseFirstByJ(string param)
    {
        string[] paramsArr = StringFieldParser.SplitByUnderscore(param);
        this._target = new TargetInfo();
        this._target.Id = int.Parse(paramsArr[0]);
    }

    /// <summary>
    /// The negation of MatchesTarget: a target Id of 0 never counts as a mismatch.
    /// </summary>
    private bool IsMismatch3(TargetInfo info)
    {
        if (this._target.Id == 0 || this._target.Id == info.Id)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// RegisterHouseListener, AttachSlot09 and RegisterMessage115 call base.AttachSlot27, so they
    /// skip this override and its subscription.
    /// </summary>
    public override void AttachSlot27(int index)
    {
        base.AttachSlot05(index);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance()
            .AddClientListener(GameEventId.Event_Game_FlagChange, OnFlagListener);
        string param = Entity.ExtraType;
        ParseSecondByC(param);
    }

    /// <summary>
    /// Shares OnReservedEvent with RegisterMessage115. Either event reaches the same handler and
    /// step call.
    /// </summary>
    public override void AttachSlot04(int index)
    {
        base.AttachSlot21(index);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance()
            .Register(GameEventId.Event_Game_Reserved90, OnReservedEvent);
        string param = Entity.ExtraType;
        ParseSecondByI(param);
    }

    /// <summary>
    /// When the Id matches, AdvanceStep6 is called with 0.
    /// </summary>
    private void OnGetGold(object data)
    {
        TargetInfo msg = (TargetInfo)data;
        if (MatchesTargetAlt(msg))
        {
            AdvanceStep6(EntityId, 0);
        }
    }

    /// <summary>
    /// Reads the first underscore-split field, the same parse as ParseFirstByUnderscore and
    /// ParseFirstByJ.
    /// </summary>
    private void ParseFirstByI(string param)
    {
        string[] paramsArr = StringFieldParser.SplitByUnderscore(param);
        this._target = new TargetInfo();
        this._target.Id = int.Parse(paramsArr[0]);
    }

    /// <summary>
    /// Fields come from SplitByDelimiterL. Only the first is read, so extra fields are ignored.
    /// </summary>
    private void ParseFirstByL(string param)
    {
        string[] paramsArr = StringFieldParser.SplitByDelimiterL(param);
        this._target = new TargetInfo();
        this._target.Id = int.Parse(paramsArr[0]);
    }

    private void OnUnlock(object data)
    {
        TargetInfo msg = (TargetInfo)data;
        if (IsMismatch(msg))
        {
            AdvanceStep3(EntityId, 0);
        }
    }

    /// <summary>
    /// Subscribes OnRoleCtrlUpdate, which advances through ResumeStep3 only when the message Id
    /// differs from a non-zero target.
    /// </summary>
    public override void AttachSlot05(int index)
    {
        base.AttachSlot19(index);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance()
            .Register(GameEventId.Event_Game_RoleCtrlUpdate, OnRoleCtrlUpdate);
        string param = Entity.ExtraType;
        ParseFirstByL(param);
    }

    public override void AttachSlot09(int index)
    {
        base.AttachSlot27(index);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance()
            .AddClientListener(GameEventId.Event_Game_SendBulletSuccess, OnSendBulletSuccess);
        string param = Entity.ExtraType;
        ParseFirstByL(param);
    }

    /// <summary>
    /// Same rule as IsMismatch: target 0 or an equal Id gives false, and anything else gives true.
    /// </summary>
    private bool IsMismatch2(TargetInfo info)
    {
        if (this._target.Id == 0 || this._target.Id == info.Id)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// A target Id of 0 acts as a wildcard. With target 0 every message matches. With target 7,
    /// only a message whose Id is 7 matches.
    /// </summary>
    private bool MatchesTarget(TargetInfo info)
    {
        if (this._target.Id == 0 || this._target.Id == info.Id)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Uses the same PauseStep2 call with 0 as OnSwingAngle, so either event can trigger it.
    /// </summary>
    private void OnFlagChange(object data)
    {
        TargetInfo msg = (TargetInfo)data;
        if (MatchesTargetAlt(msg))
        {
            PauseStep2(EntityId, 0);
        }
    }

    private void OnReservedCallback(object data)
    {
        TargetInfo msg = (TargetInfo)data;
        if (AlwaysMatches(msg))
        {
            RewindStep5(EntityId, 1);
        }
    }

    /// <summary>
    /// Registers OnReservedEvent for a second event, with the target taken from the first field of
    /// SplitByDelimiterC.
    /// </summary>
    public virtual void RegisterMessage115(int index)
    {
        base.AttachSlot27(index);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance()
            .Register(GameEventId.Event_Game_Message115, OnReservedEvent);
        string param = Entity.ExtraType;
        ParseFirstByC(param);
    }

    private void OnReservedEvent(object data)
    {
        TargetInfo msg = (TargetInfo)data;
        if (NeverMatches2(msg))
        {
            RewindStep2(EntityId, 0);
        }
    }

    /// <summary>
    /// Fires PauseStep3 only when the message Id differs from a non-zero target.
    /// </summary>
    private void OnFlagListener(object data)
    {
        TargetInfo msg = (TargetInfo)data;
        if (IsMismatch3(msg))
        {
            PauseStep3(EntityId, 0);
        }
    }

    /// <summary>
    /// Same wildcard-or-equal rule as MatchesTarget, used by OnGetGold and OnFlagChange.
    /// </summary>
    private bool MatchesTargetAlt(TargetInfo info)
    {
        if (this._target.Id == 0 || this._target.Id == info.Id)
        {
            return true;
        }
        return false;
    }

    private bool AlwaysMatches(TargetInfo info)
    {
        return this._target.Id != 0 && this._target.Id != info.Id || true;
    }

    private void ParseSecondByI(string param)
    {
        string[] paramsArr = StringFieldParser.SplitByUnderscore(param);
        this._target = new TargetInfo();
        this._target.Id = int.Parse(paramsArr[1]);
    }

    /// <summary>
    /// Parses the first underscore field, so ExtraType "8" or "8_x" both give target Id 8.
    /// </summary>
    public virtual void RegisterUnlockNpc(int index)
    {
        base.AttachSlot16(index);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance()
            .Register(GameEventId.Event_Achieve_UnlockNpc, OnUnlock);
        string param = Entity.ExtraType;
        ParseFirstByJ(param);
    }

    /// <summary>
    /// Pauses with 0 when the target Id is 0 or equals the message Id.
    /// </summary>
    private void OnHouseListener(object data)
    {
        TargetInfo msg = (TargetInfo)data;
        if (MatchesTarget(msg))
        {
            PauseStep(EntityId, 0);
        }
    }

    /// <summary>
    /// Returns true only for a non-zero target that differs from the message: target 4 and message
    /// 9 give true, while message 4 or target 0 give false.
    /// </summary>
    private bool IsMismatch(TargetInfo info)
    {
        if (this._target.Id == 0 || this._target.Id == info.Id)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Subscribes OnGetGold through AddClientListener and takes the target Id from the first
    /// underscore field.
    /// </summary>
    public virtual void RegisterGetGold(int index)
    {
        base.AttachSlot02(index);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance()
            .AddClientListener(GameEventId.Event_Task_GetGold, OnGetGold);
        string param = Entity.ExtraType;
        ParseFirstByUnderscore(param);
    }

    /// <summary>
    /// Needs at least two underscore-split fields. With a single field, indexing [1] throws before
    /// _target.Id is set, but after _target has been replaced.
    /// </summary>
    private void ParseSecondByUnderscore(string param)
    {
        string[] paramsArr = StringFieldParser.SplitByUnderscore(param);
        this._target = new TargetInfo();
        this._target.Id = int.Parse(paramsArr[1]);
    }

    private bool NeverMatches2(TargetInfo info)
    {
        return (this._target.Id == 0 || this._target.Id == info.Id) && false;
    }

    private void OnJumpNowNum(object data)
    {
        TargetInfo msg = (TargetInfo)data;
        if (NeverMatches(msg))
        {
            PauseStep2(EntityId, 1);
        }
    }

    /// <summary>
    /// A new TargetInfo is created before parsing, so a failed int.Parse leaves _target with Id 0,
    /// which the match predicates treat as a wildcard.
    /// </summary>
    private void ParseFirstByUnderscore(string param)
    {
        string[] paramsArr = StringFieldParser.SplitByUnderscore(param);
        this._target = new TargetInfo();
        this._target.Id = int.Parse(paramsArr[0]);
    }
}

/// <summary>
/// Serves both as the parsed target and as every event payload. A target Id of 0 means any Id
/// matches.
/// </summary>
public class TargetInfo
{
    public int Id;
}
