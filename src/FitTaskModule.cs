/*
 * Tracks one task condition by matching event payloads against a target read from the entity's
 * configuration. Each attach or enter method first calls a base hook. It then subscribes a handler
 * to one game event on the MessageManager singleton. Last, it parses Entity.ExtraType into the
 * shared target field. Handlers cast the payload to TaskTarget and test it field by field, where a
 * zero target field accepts any value. They then call a step method with EntityId. Handlers read
 * target, so an attach method must run before events arrive.
 */
using System;
using UnityEngine;
[KeyNameAttribute2("fit")]
public class FitTaskModule : ModuleBoundBase {
    /// <summary>
    /// Replaced on each parse; it stays null until an attach or enter method has parsed ExtraType.
    /// </summary>
    private TaskTarget target;
    /// <summary>
    /// True only when the target kind is set and differs. For example, target Kind 3 with received
    /// Kind 5 gives true, while target Kind 0 gives false for any payload.
    /// </summary>
    private bool IsKindMismatch(TaskTarget received) {
        if (target.Kind == 0 || target.Kind == received.Kind) {
            return false;
        }
        return true;
    }
    private bool IsGroupMatch(TaskTarget received) {
        if (target.Group == 0 || target.Group == received.Group) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Needs at least six underscore-separated fields: "2_7_0_0_0_10" gives Kind 2, Group 7, Amount
    /// 10, skipping fields 2 to 4. Fewer fields throw IndexOutOfRangeException, and non-numeric
    /// text makes int.Parse throw FormatException.
    /// </summary>
    private void ParseTargetByDelimiterB(string config) {
        string[] a = StringFieldParser.SplitByUnderscore(config);
        target = new TaskTarget();
        target.Kind = int.Parse(a[0]);
        target.Group = int.Parse(a[1]);
        target.Amount = int.Parse(a[5]);
    }
    private bool IsGroupMatchDisabled(TaskTarget received) {
        return (target.Group == 0 || target.Group == received.Group) && false;
    }
    private bool IsAmountMatchDisabled(TaskTarget received) {
        return (target.Amount == 0 || target.Amount == received.Amount) && false;
    }
    private void ParseTargetByDelimiterO(string config) {
        string[] a = StringFieldParser.SplitByUnderscore(config);
        target = new TaskTarget();
        target.Kind = int.Parse(a[0]);
        target.Group = int.Parse(a[1]);
        target.Amount = int.Parse(a[5]);
    }
    /// <summary>
    /// Calls the base AttachSlot22, not this class's override of it.
    /// </summary>
    public override void AttachSlot13(int id) {
        base.AttachSlot22(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Game_StartTouch, new System.Action<object>(OnTouchEvent));
        string a = Entity.ExtraType;
        ParseTargetByUnderscore(a);
    }
    /// <summary>
    /// Zero target amount is a wildcard, so this reports a mismatch only for a set, unequal amount.
    /// </summary>
    private bool IsAmountMismatch(TaskTarget received) {
        if (target.Amount == 0 || target.Amount == received.Amount) {
            return false;
        }
        return true;
    }
    private bool IsAmountMatchDisabled2(TaskTarget received) {
        return (target.Amount == 0 || target.Amount == received.Amount) && false;
    }
    private bool IsAmountMatch(TaskTarget received) {
        if (target.Amount == 0 || target.Amount == received.Amount) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Reads index 1 for all three fields, so "4_9" gives Kind, Group and Amount all 9; two fields
    /// are enough.
    /// </summary>
    private void ParseTargetByDelimiterE(string config) {
        string[] a = StringFieldParser.SplitByUnderscore(config);
        target = new TaskTarget();
        target.Kind = int.Parse(a[1]);
        target.Group = int.Parse(a[1]);
        target.Amount = int.Parse(a[1]);
    }
    private bool IsKindMismatch2(TaskTarget received) {
        if (target.Kind == 0 || target.Kind == received.Kind) {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Pauses step 2 with argument 0 when both kind and amount are set and differ from the payload.
    /// For example, target Kind 2 and Amount 5 with a payload of Kind 3 and Amount 4 meets both
    /// tests.
    /// </summary>
    private void OnMissEvent(object data) {
        TaskTarget a = (TaskTarget)data;
        if (IsKindMismatch3(a) && IsGroupAnyAccepted(a) && IsAmountMismatch(a)) {
            PauseStep2(EntityId, 0);
        }
    }
    public override void AttachSlot19(int id) {
        base.AttachSlot17(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register((GameEventId)(-113), new System.Action<object>(OnFitInfo));
        string a = Entity.ExtraType;
        ParseTargetByDelimiterH(a);
    }
    private void OnFitCheck(object data) {
        TaskTarget a = (TaskTarget)data;
        if (IsKindMismatch(a) && IsGroupAnyAccepted(a) && IsAmountMatchDisabled(a)) {
            AdvanceStep5(EntityId, 1);
        }
    }
    public override void AttachSlot06(int id) {
        base.AttachSlot05(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener((GameEventId)126, new System.Action<object>(OnTouchEvent));
        string a = Entity.ExtraType;
        ParseTargetByDelimiterJ(a);
    }
    /// <summary>
    /// Kind and Group share index 1 and Amount comes from index 4, so the string needs five fields.
    /// </summary>
    private void ParseTargetByDelimiterJ(string config) {
        string[] a = StringFieldParser.SplitByUnderscore(config);
        target = new TaskTarget();
        target.Kind = int.Parse(a[1]);
        target.Group = int.Parse(a[1]);
        target.Amount = int.Parse(a[4]);
    }
    public override void AttachSlot25(int id) {
        base.AttachSlot18(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Event_Task_JumpNum, new System.Action<object>(OnJumpNum));
        string a = Entity.ExtraType;
        ParseTargetByDelimiterK(a);
    }
    private bool IsKindMismatch3(TaskTarget received) {
        if (target.Kind == 0 || target.Kind == received.Kind) {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Unlike the other parsers, splits with SplitByDelimiterS; it reads indexes 1 and 7, so eight
    /// fields are needed.
    /// </summary>
    private void ParseTargetByDelimiterS(string config) {
        string[] a = StringFieldParser.SplitByDelimiterS(config);
        target = new TaskTarget();
        target.Kind = int.Parse(a[1]);
        target.Group = int.Parse(a[1]);
        target.Amount = int.Parse(a[7]);
    }
    /// <summary>
    /// Takes the first three fields in order, so "1_2_3" gives Kind 1, Group 2, Amount 3; any
    /// further fields are ignored.
    /// </summary>
    private void ParseTargetByUnderscore(string config) {
        string[] a = StringFieldParser.SplitByUnderscore(config);
        target = new TaskTarget();
        target.Kind = int.Parse(a[0]);
        target.Group = int.Parse(a[1]);
        target.Amount = int.Parse(a[2]);
    }
    /// <summary>
    /// Declared virtual rather than override, so it is a new hook that subclasses may replace.
    /// </summary>
    public virtual void OnEnterMissEvent(int id) {
        base.AttachSlot20(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Event_Achieve_MissRock, new System.Action<object>(OnMissEvent));
        string a = Entity.ExtraType;
        ParseTargetByDelimiterE(a);
    }
    private void OnTouchEvent(object data) {
        TaskTarget a = (TaskTarget)data;
        if (IsKindMismatch2(a) && IsGroupMatchDisabled(a) && IsAmountMatchDisabled(a)) {
            AdvanceStep2(EntityId, 0);
        }
    }
    private void OnJumpNum(object data) {
        TaskTarget a = (TaskTarget)data;
        if (IsKindMismatch(a) && IsGroupMismatch(a) && IsAmountMatchDisabled2(a)) {
            PauseStep4(EntityId, 1);
        }
    }
    /// <summary>
    /// Rewinds when every field matches or is a wildcard. For example, target "0_4_10" accepts a
    /// payload of Kind 9, Group 4, Amount 10.
    /// </summary>
    private void OnFitInfo(object data) {
        TaskTarget a = (TaskTarget)data;
        if (IsKindMatch(a) && IsGroupMatch(a) && IsAmountMatch(a)) {
            RewindStep(EntityId, 1);
        }
    }
    /// <summary>
    /// Kind and Group both come from index 0 and Amount from index 8, so nine fields are required.
    /// </summary>
    private void ParseTargetByDelimiterK(string config) {
        string[] a = StringFieldParser.SplitByUnderscore(config);
        target = new TaskTarget();
        target.Kind = int.Parse(a[0]);
        target.Group = int.Parse(a[0]);
        target.Amount = int.Parse(a[8]);
    }
    /// <summary>
    /// Mirror of IsGroupMatch: zero or an equal group counts as no mismatch.
    /// </summary>
    private bool IsGroupMismatch(TaskTarget received) {
        if (target.Group == 0 || target.Group == received.Group) {
            return false;
        }
        return true;
    }
    public override void AttachSlot22(int id) {
        base.AttachSlot25(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener((GameEventId)111, new System.Action<object>(OnFitCheck));
        string a = Entity.ExtraType;
        ParseTargetByDelimiterH(a);
    }
    public virtual void OnEnterFitEvent(int id) {
        base.AttachSlot04(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register((GameEventId)(-97), new System.Action<object>(OnFitCheck));
        string a = Entity.ExtraType;
        ParseTargetByDelimiterB(a);
    }
    public override void AttachSlot14(int id) {
        base.AttachSlot14(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Achieve_FitInfo, new System.Action<object>(OnFitInfo));
        string a = Entity.ExtraType;
        ParseTargetByUnderscore(a);
    }
    public FitTaskModule() {
    }
    public override void AttachSlot15(int id) {
        base.AttachSlot13(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Event_Achieve_UnlockNpc, new System.Action<object>(OnMissEvent));
        string a = Entity.ExtraType;
        ParseTargetByDelimiterS(a);
    }
    public override void AttachSlot12(int id) {
        base.AttachSlot11(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener((GameEventId)(-10), new System.Action<object>(OnFitInfo));
        string a = Entity.ExtraType;
        ParseTargetByDelimiterO(a);
    }
    /// <summary>
    /// Amount comes first here: "6_2" gives Amount 6, and Kind and Group both 2.
    /// </summary>
    private void ParseTargetByDelimiterH(string config) {
        string[] a = StringFieldParser.SplitByUnderscore(config);
        target = new TaskTarget();
        target.Kind = int.Parse(a[1]);
        target.Group = int.Parse(a[1]);
        target.Amount = int.Parse(a[0]);
    }
    /// <summary>
    /// Returns the opposite of IsKindMismatch for the same target and payload.
    /// </summary>
    private bool IsKindMatch(TaskTarget received) {
        if (target.Kind == 0 || target.Kind == received.Kind) {
            return true;
        }
        return false;
    }
    private bool IsGroupAnyAccepted(TaskTarget received) {
        return target.Group != 0 && target.Group != received.Group || true;
    }
}
