/*
 * Turns game event codes into stage setup and reports stage outcomes through a StageResult
 * callback. Each public Raise method, and each of the two initialiser overrides, stores an event
 * code in Key, hands the stage id and callback to a base initialiser, then passes State.ExtraType
 * to a private parse helper. Each parse helper runs a StringFieldParser split and then replaces
 * the shared record field. Each message handler reads the Id of an EmptyTaskRecord message and
 * tests it against one gate. If the gate passes, it builds a StageResult from StageId and fixed
 * 0/1 values and sends it to OnComplete.
 */
using System;
/// <summary>
/// Attaches the key name shown through the KeyName attribute. Nothing in this class reads the
/// attribute back.
/// </summary>
[KeyName("pit")]
public class EventRouter2 : StagePanelBase
{
    /// <summary>
    /// Written by every parse helper, and each one assigns a fresh EmptyTaskRecord. After several
    /// Raise calls, only the record from the most recent one remains.
    /// </summary>
    private EmptyTaskRecord record;

    /// <summary>
    /// Handler gated by IsAccessAllowed. On success it reports Score 1 and Bonus 1.
    /// </summary>
    protected virtual void DispatchPrimary01(System.Object message)
    {
        // The message must be an EmptyTaskRecord. Any other type throws InvalidCastException, and
        // a null message throws NullReferenceException when Id is read.
        var id = ((EmptyTaskRecord)message).Id;
        // When the gate returns false, the method returns without calling OnComplete, so the
        // caller gets no result at all for that message.
        if (IsAccessAllowed(id))
        {
            // A new StageResult is built for every passing message, so no result object is shared
            // between calls.
            StageResult result = new StageResult();
            // Stars carries the stage id, not a star count. With StageId 7 the callback receives
            // Stars 7, Score 1, Bonus 1. OnComplete runs last, after all three fields are set.
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// The Raise methods share one order: set Key, run a base initialiser, then parse
    /// State.ExtraType. Key must be set first so the base setup sees the event code for this
    /// entry point.
    /// </summary>
    public virtual void RaiseTestSetBackNum(int stageId, System.Action<StageResult> onComplete)
    {
        // Key is assigned before base.Initialize runs, so if base setup throws, Key already holds
        // this code.
        this.Key = GameEventId.Test_SetBackNum;
        // Uses the plain base initialiser. Other Raise methods choose InitializeFromKey,
        // InitializeFromSlot or InitializeFromIndex instead.
        base.Initialize(stageId,onComplete);
        // ParseDollar2 runs SplitByDollar on State.ExtraType. It runs after base setup, so it sees
        // State as that setup left it.
        ParseDollar2(State.ExtraType);
    }

    /// <summary>
    /// Runs SplitByDelimiterS over the text. RaiseCodeNeg14 uses it.
    /// </summary>
    private void ParseDelimiterS(string text)
    {
        // Splits text into fields. This class keeps no value from the call.
        StringFieldParser.SplitByDelimiterS(text);
        // The record is replaced only after the split. If the splitter throws, the earlier record
        // stays in place.
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Handler gated by IsBlocked. It reports Score 0 and Bonus 1; with StageId 3 the callback
    /// receives Stars 3, Score 0, Bonus 1.
    /// </summary>
    protected virtual void DispatchSecondary02(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsBlocked(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Splits by underscore and then resets record. Its body matches ParseDelimiterN and the other
    /// underscore helpers.
    /// </summary>
    private void ParseDelimiterM(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Sets the role-update event code and goes through the key-based base setup, then parses with
    /// ParseDelimiterI.
    /// </summary>
    public virtual void RaiseEventDataRoleUpdate(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = GameEventId.Event_Data_RoleUpdate;
        // The base. prefix skips the InitializeFromKey override in this class, so Key keeps
        // Event_Data_RoleUpdate and is not overwritten with Event_Task_PitDeadNum.
        base.InitializeFromKey(stageId,onComplete);
        ParseDelimiterI(State.ExtraType);
    }

    /// <summary>
    /// Underscore splitter followed by a record reset. It has the same body as ParseDelimiterF.
    /// </summary>
    private void ParseDelimiterN(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Underscore split helper used by RaiseCodeNeg56.
    /// </summary>
    private void ParseDelimiterF(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Goes through key-based base setup, then ParseDelimiterC2, which runs SplitByDelimiterC.
    /// </summary>
    public virtual void RaiseSkillAddDurableNum(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = GameEventId.Skill_AddDurableNum;
        base.InitializeFromKey(stageId,onComplete);
        ParseDelimiterC2(State.ExtraType);
    }

    /// <summary>
    /// Plain Initialize followed by ParseBracket2. RaiseEventGameStartTouch and
    /// RaiseEventAchieveMissRock use the same bracket parser.
    /// </summary>
    public virtual void RaiseCodeNeg85(int stageId, System.Action<StageResult> onComplete)
    {
        // Casting an integer to the enum stores -85 in Key whether or not GameEventId names that
        // value.
        this.Key = (GameEventId)(-85);
        base.Initialize(stageId,onComplete);
        ParseBracket2(State.ExtraType);
    }

    /// <summary>
    /// Runs SplitByDollar, then resets record. RaiseCodeNeg59 and RaiseCodeNeg116 use it.
    /// </summary>
    private void ParseDollar(string text)
    {
        StringFieldParser.SplitByDollar(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Uses plain Initialize and then ParseZ, which calls SplitByZ.
    /// </summary>
    public virtual void RaiseSlgBuild(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = GameEventId.SLG_Build;
        base.Initialize(stageId,onComplete);
        ParseZ(State.ExtraType);
    }

    /// <summary>
    /// IsAccessAllowed gate. It reports Score 1 and Bonus 1, the same as DispatchPrimary01.
    /// </summary>
    protected virtual void DispatchPrimary03(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// IsBlocked gate. It reports Score 0 and Bonus 1.
    /// </summary>
    protected virtual void DispatchSecondary04(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsBlocked(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Runs SplitByZ and then resets record. It serves RaiseSlgBuild and RaiseCodeNeg100.
    /// </summary>
    private void ParseZ(string text)
    {
        StringFieldParser.SplitByZ(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Plain Initialize, then the underscore split in ParseDelimiterK, which RaiseCodeNeg32 and
    /// RaiseCodeNeg122 share.
    /// </summary>
    public virtual void RaiseCodeNeg54(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-54);
        base.Initialize(stageId,onComplete);
        ParseDelimiterK(State.ExtraType);
    }

    /// <summary>
    /// Key-based setup through base, bypassing this class's override, then ParseDollar.
    /// </summary>
    public virtual void RaiseCodeNeg59(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-59);
        base.InitializeFromKey(stageId,onComplete);
        ParseDollar(State.ExtraType);
    }

    /// <summary>
    /// Underscore split plus record reset. It is shared by three Raise methods.
    /// </summary>
    private void ParseDelimiterK(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// IsAccessAllowed gate. It reports Score 1 and Bonus 0.
    /// </summary>
    protected virtual void DispatchPrimary05(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Uses the slot-based base setup, then ParseDollar3.
    /// </summary>
    public virtual void RaiseCodeNeg78(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-78);
        base.InitializeFromSlot(stageId,onComplete);
        ParseDollar3(State.ExtraType);
    }

    /// <summary>
    /// Key-based setup, then ParseDelimiterS2, which runs SplitByDelimiterS, as RaiseNetServerList
    /// also does.
    /// </summary>
    public virtual void RaiseEventGameFavorUiPos(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = GameEventId.Event_Game_FavorUIPos;
        base.InitializeFromKey(stageId,onComplete);
        ParseDelimiterS2(State.ExtraType);
    }

    /// <summary>
    /// DeniesAccess gate. A passing id gives Score 1 and Bonus 0.
    /// </summary>
    protected virtual void DispatchTertiary06(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (DeniesAccess(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// PassesTimeGate decides. It reports Score 0 and Bonus 1.
    /// </summary>
    protected virtual void DispatchQuaternary07(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (PassesTimeGate(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Plain Initialize followed by ParseDelimiterL3, which RaiseCodeNeg60 also uses.
    /// </summary>
    public virtual void RaiseCodeNeg13(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-13);
        base.Initialize(stageId,onComplete);
        ParseDelimiterL3(State.ExtraType);
    }

    /// <summary>
    /// Underscore split helper called by the InitializeFromKey override and by RaiseCodeNeg27.
    /// </summary>
    private void ParseUnderscore(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// IsAccessAllowed gate. It reports Score 0 and Bonus 1.
    /// </summary>
    protected virtual void DispatchPrimary09(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Runs SplitByBraceOpen, then resets record. RaiseEventGameState calls it.
    /// </summary>
    private void ParseBraceOpen(string text)
    {
        StringFieldParser.SplitByBraceOpen(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Plain Initialize, then ParseDelimiterH, an underscore split that RaiseCodeNeg29 shares.
    /// </summary>
    public virtual void RaiseCodeNeg99(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-99);
        base.Initialize(stageId,onComplete);
        ParseDelimiterH(State.ExtraType);
    }

    /// <summary>
    /// PassesTimeGate gate. Both Score and Bonus are 0, so only Stars, the stage id, carries data.
    /// </summary>
    protected virtual void DispatchQuaternary08(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (PassesTimeGate(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Runs SplitByDelimiterL, then resets record. It is called by RaiseCodeNeg23.
    /// </summary>
    private void ParseDelimiterL(string text)
    {
        StringFieldParser.SplitByDelimiterL(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Underscore split plus record reset.
    /// </summary>
    private void ParseDelimiterH(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// IsAccessAllowed gate. It reports Score 0 and Bonus 1.
    /// </summary>
    protected virtual void DispatchPrimary10(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Calls base.InitializeFromIndex directly, so the override here that sets Key to -48 does not
    /// run, and Key stays Event_Game_HeavenlyTrigger.
    /// </summary>
    public virtual void RaiseEventGameHeavenlyTrigger(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = GameEventId.Event_Game_HeavenlyTrigger;
        base.InitializeFromIndex(stageId,onComplete);
        ParseDelimiterE(State.ExtraType);
    }

    /// <summary>
    /// IsBlocked gate. It reports Score 1 and Bonus 1.
    /// </summary>
    protected virtual void DispatchSecondary11(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsBlocked(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Key-based setup, then ParseDelimiterE2. The InitializeFromIndex override and RaiseCodePos120
    /// use the same parser.
    /// </summary>
    public virtual void RaiseCodeNeg74(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-74);
        base.InitializeFromKey(stageId,onComplete);
        ParseDelimiterE2(State.ExtraType);
    }

    /// <summary>
    /// IsBlocked gate. It reports Score 0 and Bonus 1.
    /// </summary>
    protected virtual void DispatchSecondary12(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsBlocked(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Plain Initialize with ParseBracket2, matching RaiseCodeNeg85 except for the Key value.
    /// </summary>
    public virtual void RaiseEventGameStartTouch(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = GameEventId.Event_Game_StartTouch;
        base.Initialize(stageId,onComplete);
        ParseBracket2(State.ExtraType);
    }

    /// <summary>
    /// Index-based setup through base, then the underscore split in ParseDelimiterH2.
    /// </summary>
    public virtual void RaiseCodeNeg9(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-9);
        base.InitializeFromIndex(stageId,onComplete);
        ParseDelimiterH2(State.ExtraType);
    }

    /// <summary>
    /// Plain Initialize, then ParseDelimiterD2, which RaiseTestShowPanningSpeed and
    /// RaiseEventAchieveUpHouse also use.
    /// </summary>
    public virtual void RaiseCodeNeg112(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-112);
        base.Initialize(stageId,onComplete);
        ParseDelimiterD2(State.ExtraType);
    }

    /// <summary>
    /// Underscore split used by RaiseEventGameHeavenlyTrigger.
    /// </summary>
    private void ParseDelimiterE(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Underscore split plus record reset. It has the same body as ParseDelimiterO2.
    /// </summary>
    private void ParseDelimiterO(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// IsAccessAllowed gate. It reports Score 1 and Bonus 0.
    /// </summary>
    protected virtual void DispatchPrimary13(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// IsBlocked gate. It reports Score 0 and Bonus 0.
    /// </summary>
    protected virtual void DispatchSecondary14(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsBlocked(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Runs SplitByDelimiterC and then resets record. It has the same body as ParseDelimiterC2, C3
    /// and C4.
    /// </summary>
    private void ParseDelimiterC(string text)
    {
        StringFieldParser.SplitByDelimiterC(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// PassesTimeGate gate. It reports Score 1 and Bonus 1.
    /// </summary>
    protected virtual void DispatchQuaternary15(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (PassesTimeGate(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// SplitByZ followed by a record reset. It has the same body as ParseZ.
    /// </summary>
    private void ParseZ2(string text)
    {
        StringFieldParser.SplitByZ(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// IsBlocked gate. It reports Score 0 and Bonus 0.
    /// </summary>
    protected virtual void DispatchSecondary16(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsBlocked(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// IsAccessAllowed gate. It reports Score 0 and Bonus 0.
    /// </summary>
    protected virtual void DispatchPrimary17(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// SplitByDelimiterC helper called by RaiseSkillAddDurableNum.
    /// </summary>
    private void ParseDelimiterC2(string text)
    {
        StringFieldParser.SplitByDelimiterC(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Runs SplitByBracket, then resets record. RaiseCodeNeg44 calls it.
    /// </summary>
    private void ParseBracket(string text)
    {
        StringFieldParser.SplitByBracket(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Underscore split helper for RaiseCodeNeg9.
    /// </summary>
    private void ParseDelimiterH2(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Key-based setup through base, then ParseDelimiterS.
    /// </summary>
    public virtual void RaiseCodeNeg14(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-14);
        base.InitializeFromKey(stageId,onComplete);
        ParseDelimiterS(State.ExtraType);
    }

    /// <summary>
    /// Overrides the index-based initialiser. Any caller that reaches InitializeFromIndex through
    /// virtual dispatch gets Key -48 and an underscore parse, whatever Key held before.
    /// </summary>
    public override void InitializeFromIndex(int stageId, System.Action<StageResult> onComplete)
    {
        // Overwrites Key unconditionally, so a value set by a caller before this call is lost.
        this.Key = (GameEventId)(-48);
        // Goes to the base implementation, not back into this override, so the call does not
        // recurse.
        base.InitializeFromIndex(stageId,onComplete);
        // The parse runs after base setup has finished, the same order the Raise methods use.
        ParseDelimiterE2(State.ExtraType);
    }

    /// <summary>
    /// Slot-based setup, then ParseDelimiterF.
    /// </summary>
    public virtual void RaiseCodeNeg56(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-56);
        base.InitializeFromSlot(stageId,onComplete);
        ParseDelimiterF(State.ExtraType);
    }

    /// <summary>
    /// SplitByDollar helper shared by RaiseTestSetBackNum and RaiseCodeNeg109.
    /// </summary>
    private void ParseDollar2(string text)
    {
        StringFieldParser.SplitByDollar(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Index-based setup through base, then ParseUnderscore2.
    /// </summary>
    public virtual void RaiseCodeNeg124(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-124);
        base.InitializeFromIndex(stageId,onComplete);
        ParseUnderscore2(State.ExtraType);
    }

    /// <summary>
    /// SplitByDollar helper used only by RaiseCodeNeg78.
    /// </summary>
    private void ParseDollar3(string text)
    {
        StringFieldParser.SplitByDollar(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Plain Initialize, then ParseDollar5.
    /// </summary>
    public virtual void RaiseCodeNeg5(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-5);
        base.Initialize(stageId,onComplete);
        ParseDollar5(State.ExtraType);
    }

    /// <summary>
    /// SplitByDelimiterC helper with the same body as ParseDelimiterC.
    /// </summary>
    private void ParseDelimiterC3(string text)
    {
        StringFieldParser.SplitByDelimiterC(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// DeniesAccess gate. It reports Score 0 and Bonus 1.
    /// </summary>
    protected virtual void DispatchTertiary18(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (DeniesAccess(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Overrides the base message handler. It is gated by IsAccessAllowed and reports Score 1 and
    /// Bonus 1, so with StageId 12 the callback gets Stars 12, Score 1, Bonus 1.
    /// </summary>
    protected override void OnMessageReceived(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Index-based setup through base, then ParseDelimiterK2.
    /// </summary>
    public virtual void RaiseEventDataFriendNumUpdate(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = GameEventId.Event_Data_FriendNumUpdate;
        base.InitializeFromIndex(stageId,onComplete);
        ParseDelimiterK2(State.ExtraType);
    }

    /// <summary>
    /// Underscore split helper called by RaiseCodeNeg75.
    /// </summary>
    private void ParseDelimiterD(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Key-based setup, then the same ParseDelimiterK that RaiseCodeNeg54 uses.
    /// </summary>
    public virtual void RaiseCodeNeg32(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-32);
        base.InitializeFromKey(stageId,onComplete);
        ParseDelimiterK(State.ExtraType);
    }

    /// <summary>
    /// Key-based setup, then ParseDelimiterO2.
    /// </summary>
    public virtual void RaiseEventTaskJumpNum(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = GameEventId.Event_Task_JumpNum;
        base.InitializeFromKey(stageId,onComplete);
        ParseDelimiterO2(State.ExtraType);
    }

    /// <summary>
    /// DeniesAccess gate. It reports Score 1 and Bonus 1.
    /// </summary>
    protected virtual void DispatchTertiary24(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (DeniesAccess(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Plain Initialize, then ParseDelimiterL, which runs SplitByDelimiterL.
    /// </summary>
    public virtual void RaiseCodeNeg23(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-23);
        base.Initialize(stageId,onComplete);
        ParseDelimiterL(State.ExtraType);
    }

    /// <summary>
    /// SplitByDelimiterL followed by a record reset. It has the same body as ParseDelimiterL.
    /// </summary>
    private void ParseDelimiterL2(string text)
    {
        StringFieldParser.SplitByDelimiterL(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Index-based setup through base, then ParseDollar4.
    /// </summary>
    public virtual void RaiseCodeNeg6(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-6);
        base.InitializeFromIndex(stageId,onComplete);
        ParseDollar4(State.ExtraType);
    }

    /// <summary>
    /// Slot-based setup, then ParseDelimiterD3.
    /// </summary>
    public virtual void RaiseCodeNeg93(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-93);
        base.InitializeFromSlot(stageId,onComplete);
        ParseDelimiterD3(State.ExtraType);
    }

    /// <summary>
    /// IsAccessAllowed gate. It reports Score 0 and Bonus 0.
    /// </summary>
    protected virtual void DispatchPrimary20(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// PassesTimeGate gate. It reports Score 0 and Bonus 0.
    /// </summary>
    protected virtual void DispatchQuaternary21(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (PassesTimeGate(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Overrides the base-level message handler. Unlike OnMessageReceived it uses DeniesAccess and
    /// reports Score 1 and Bonus 0.
    /// </summary>
    protected override void OnBaseMessageReceived(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (DeniesAccess(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// SplitByDelimiterC helper, a fourth copy of the same body.
    /// </summary>
    private void ParseDelimiterC4(string text)
    {
        StringFieldParser.SplitByDelimiterC(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Underscore split plus record reset. It has the same body as ParseDelimiterG2.
    /// </summary>
    private void ParseDelimiterG(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Key-based setup through base, then ParseDelimiterB, which RaiseCodeNeg58 also uses.
    /// </summary>
    public virtual void RaiseEventGameDeath(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = GameEventId.Event_Game_Death;
        base.InitializeFromKey(stageId,onComplete);
        ParseDelimiterB(State.ExtraType);
    }

    /// <summary>
    /// Index-based setup, then ParseDelimiterF2.
    /// </summary>
    public virtual void RaiseCodeNeg103(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-103);
        base.InitializeFromIndex(stageId,onComplete);
        ParseDelimiterF2(State.ExtraType);
    }

    /// <summary>
    /// PassesTimeGate gate. It reports Score 1 and Bonus 0.
    /// </summary>
    protected virtual void DispatchQuaternary23(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (PassesTimeGate(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Overrides the key-based initialiser. Raise methods reach the base version directly, so only
    /// callers that use virtual dispatch get this fixed Key.
    /// </summary>
    public override void InitializeFromKey(int stageId, System.Action<StageResult> onComplete)
    {
        // Any Key set before this call is replaced with Event_Task_PitDeadNum.
        this.Key = GameEventId.Event_Task_PitDeadNum;
        // Calls the base implementation, so the override does not call itself.
        base.InitializeFromKey(stageId,onComplete);
        // Parses with ParseUnderscore after base setup. RaiseCodeNeg27 uses the same parser.
        ParseUnderscore(State.ExtraType);
    }

    /// <summary>
    /// Slot-based setup, then ParseUnderscore.
    /// </summary>
    public virtual void RaiseCodeNeg27(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-27);
        base.InitializeFromSlot(stageId,onComplete);
        ParseUnderscore(State.ExtraType);
    }

    /// <summary>
    /// SplitByDelimiterL helper shared by RaiseCodeNeg13 and RaiseCodeNeg60.
    /// </summary>
    private void ParseDelimiterL3(string text)
    {
        StringFieldParser.SplitByDelimiterL(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// DeniesAccess gate. It reports Score 0 and Bonus 0.
    /// </summary>
    protected virtual void DispatchTertiary25(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (DeniesAccess(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Slot-based setup, then ParseBraceOpen, which runs SplitByBraceOpen.
    /// </summary>
    public virtual void RaiseEventGameState(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = GameEventId.Event_GameState;
        base.InitializeFromSlot(stageId,onComplete);
        ParseBraceOpen(State.ExtraType);
    }

    /// <summary>
    /// Underscore split used by RaiseEventDataRoleUpdate.
    /// </summary>
    private void ParseDelimiterI(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// PassesTimeGate gate. It reports Score 0 and Bonus 1.
    /// </summary>
    protected virtual void DispatchQuaternary43(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (PassesTimeGate(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Index-based setup through base, then ParseDelimiterM3.
    /// </summary>
    public virtual void RaiseEventLoadTableFinish(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = GameEventId.Event_LoadTableFinish;
        base.InitializeFromIndex(stageId,onComplete);
        ParseDelimiterM3(State.ExtraType);
    }

    /// <summary>
    /// Underscore split plus record reset.
    /// </summary>
    private void ParseDelimiterM2(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Underscore split helper shared by RaiseEventGameDeath and RaiseCodeNeg58.
    /// </summary>
    private void ParseDelimiterB(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// PassesTimeGate gate. It reports Score 0 and Bonus 1, the same as DispatchQuaternary43.
    /// </summary>
    protected virtual void DispatchQuaternary26(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (PassesTimeGate(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Index-based setup, then ParseDelimiterH, which RaiseCodeNeg99 also uses.
    /// </summary>
    public virtual void RaiseCodeNeg29(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-29);
        base.InitializeFromIndex(stageId,onComplete);
        ParseDelimiterH(State.ExtraType);
    }

    /// <summary>
    /// IsAccessAllowed gate. It reports Score 0 and Bonus 0.
    /// </summary>
    protected virtual void DispatchPrimary27(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// DeniesAccess gate. It reports Score 0 and Bonus 0.
    /// </summary>
    protected virtual void DispatchTertiary28(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (DeniesAccess(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// This is the one cast to a positive code here. It uses slot-based setup, then
    /// ParseDelimiterE2.
    /// </summary>
    public virtual void RaiseCodePos120(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)120;
        base.InitializeFromSlot(stageId,onComplete);
        ParseDelimiterE2(State.ExtraType);
    }

    /// <summary>
    /// IsBlocked gate. It reports Score 1 and Bonus 1.
    /// </summary>
    protected virtual void DispatchSecondary29(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsBlocked(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Slot-based setup, then ParseDelimiterD2.
    /// </summary>
    public virtual void RaiseTestShowPanningSpeed(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = GameEventId.Test_ShowPanningSpeed;
        base.InitializeFromSlot(stageId,onComplete);
        ParseDelimiterD2(State.ExtraType);
    }

    /// <summary>
    /// IsBlocked gate. It reports Score 1 and Bonus 1, matching DispatchSecondary29.
    /// </summary>
    protected virtual void DispatchSecondary30(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsBlocked(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// PassesTimeGate gate. It reports Score 0 and Bonus 0.
    /// </summary>
    protected virtual void DispatchQuaternary31(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (PassesTimeGate(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// IsAccessAllowed gate. It reports Score 0 and Bonus 0.
    /// </summary>
    protected virtual void DispatchPrimary32(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// SplitByBraceOpen helper with the same body as ParseBraceOpen.
    /// </summary>
    private void ParseBraceOpen2(string text)
    {
        StringFieldParser.SplitByBraceOpen(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// SplitByBracket helper called by three Raise methods.
    /// </summary>
    private void ParseBracket2(string text)
    {
        StringFieldParser.SplitByBracket(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// SplitByZ helper, a third copy of the ParseZ body.
    /// </summary>
    private void ParseZ3(string text)
    {
        StringFieldParser.SplitByZ(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Underscore split plus record reset.
    /// </summary>
    private void ParseDelimiterG2(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// IsAccessAllowed gate. It reports Score 1 and Bonus 1.
    /// </summary>
    protected virtual void DispatchPrimary33(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Key-based setup through base, then ParseDelimiterK.
    /// </summary>
    public virtual void RaiseCodeNeg122(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-122);
        base.InitializeFromKey(stageId,onComplete);
        ParseDelimiterK(State.ExtraType);
    }

    /// <summary>
    /// SplitByDollar helper used by RaiseCodeNeg6.
    /// </summary>
    private void ParseDollar4(string text)
    {
        StringFieldParser.SplitByDollar(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Underscore split used by RaiseEventTaskJumpNum.
    /// </summary>
    private void ParseDelimiterO2(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Slot-based setup, then ParseDollar, as RaiseCodeNeg59 does after key-based setup.
    /// </summary>
    public virtual void RaiseCodeNeg116(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-116);
        base.InitializeFromSlot(stageId,onComplete);
        ParseDollar(State.ExtraType);
    }

    /// <summary>
    /// Underscore split used by RaiseEventDataFriendNumUpdate.
    /// </summary>
    private void ParseDelimiterK2(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// IsBlocked gate. It reports Score 1 and Bonus 0.
    /// </summary>
    protected virtual void DispatchSecondary34(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsBlocked(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// SplitByDelimiterL helper with the same body as ParseDelimiterL.
    /// </summary>
    private void ParseDelimiterL4(string text)
    {
        StringFieldParser.SplitByDelimiterL(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Underscore split helper shared by three Raise methods.
    /// </summary>
    private void ParseDelimiterD2(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// IsAccessAllowed gate. It reports Score 1 and Bonus 1.
    /// </summary>
    protected virtual void DispatchPrimary35(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Key-based setup through base, then ParseDollar2.
    /// </summary>
    public virtual void RaiseCodeNeg109(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-109);
        base.InitializeFromKey(stageId,onComplete);
        ParseDollar2(State.ExtraType);
    }

    /// <summary>
    /// Underscore split shared by the InitializeFromIndex override, RaiseCodeNeg74 and
    /// RaiseCodePos120.
    /// </summary>
    private void ParseDelimiterE2(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// IsAccessAllowed gate. It reports Score 0 and Bonus 0.
    /// </summary>
    protected virtual void DispatchPrimary36(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Slot-based setup, then ParseZ.
    /// </summary>
    public virtual void RaiseCodeNeg100(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-100);
        base.InitializeFromSlot(stageId,onComplete);
        ParseZ(State.ExtraType);
    }

    /// <summary>
    /// Plain Initialize, then ParseDelimiterL3.
    /// </summary>
    public virtual void RaiseCodeNeg60(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-60);
        base.Initialize(stageId,onComplete);
        ParseDelimiterL3(State.ExtraType);
    }

    /// <summary>
    /// SplitByDelimiterS helper shared by RaiseEventGameFavorUiPos and RaiseNetServerList.
    /// </summary>
    private void ParseDelimiterS2(string text)
    {
        StringFieldParser.SplitByDelimiterS(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// SplitByDollar helper used by RaiseCodeNeg5.
    /// </summary>
    private void ParseDollar5(string text)
    {
        StringFieldParser.SplitByDollar(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Index-based setup through base, which skips the -48 override, then ParseDelimiterS2.
    /// </summary>
    public virtual void RaiseNetServerList(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = GameEventId.Net_ServerList;
        base.InitializeFromIndex(stageId,onComplete);
        ParseDelimiterS2(State.ExtraType);
    }

    /// <summary>
    /// Plain Initialize, then ParseDelimiterD2.
    /// </summary>
    public virtual void RaiseEventAchieveUpHouse(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = GameEventId.Event_Achieve_UpHouse;
        base.Initialize(stageId,onComplete);
        ParseDelimiterD2(State.ExtraType);
    }

    /// <summary>
    /// PassesTimeGate gate. It reports Score 0 and Bonus 0.
    /// </summary>
    protected virtual void DispatchQuaternary42(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (PassesTimeGate(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Underscore split used by RaiseCodeNeg124.
    /// </summary>
    private void ParseUnderscore2(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Underscore split used by RaiseCodeNeg103.
    /// </summary>
    private void ParseDelimiterF2(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Slot-based setup, then ParseBracket2.
    /// </summary>
    public virtual void RaiseEventAchieveMissRock(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = GameEventId.Event_Achieve_MissRock;
        base.InitializeFromSlot(stageId,onComplete);
        ParseBracket2(State.ExtraType);
    }

    /// <summary>
    /// DeniesAccess gate. It reports Score 1 and Bonus 1.
    /// </summary>
    protected virtual void DispatchTertiary37(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (DeniesAccess(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// DeniesAccess gate. It reports Score 1 and Bonus 1, the same as DispatchTertiary37.
    /// </summary>
    protected virtual void DispatchTertiary38(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (DeniesAccess(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 1; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Plain Initialize, then ParseDelimiterB.
    /// </summary>
    public virtual void RaiseCodeNeg58(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-58);
        base.Initialize(stageId,onComplete);
        ParseDelimiterB(State.ExtraType);
    }

    /// <summary>
    /// Slot-based setup, then ParseBracket. It is the only Raise method that uses the first bracket
    /// helper.
    /// </summary>
    public virtual void RaiseCodeNeg44(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-44);
        base.InitializeFromSlot(stageId,onComplete);
        ParseBracket(State.ExtraType);
    }

    /// <summary>
    /// Underscore split used by RaiseEventLoadTableFinish.
    /// </summary>
    private void ParseDelimiterM3(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// IsAccessAllowed gate. It reports Score 1 and Bonus 0.
    /// </summary>
    protected virtual void DispatchPrimary39(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// Underscore split used by RaiseCodeNeg93.
    /// </summary>
    private void ParseDelimiterD3(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        record = new EmptyTaskRecord();
    }

    /// <summary>
    /// Plain Initialize, then ParseDelimiterD.
    /// </summary>
    public virtual void RaiseCodeNeg75(int stageId, System.Action<StageResult> onComplete)
    {
        this.Key = (GameEventId)(-75);
        base.Initialize(stageId,onComplete);
        ParseDelimiterD(State.ExtraType);
    }

    /// <summary>
    /// IsAccessAllowed gate. It reports Score 0 and Bonus 0.
    /// </summary>
    protected virtual void DispatchPrimary40(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 0; result.Bonus = 0; this.OnComplete(result);
        }

    }

    /// <summary>
    /// DeniesAccess gate. It reports Score 1 and Bonus 0, the same values as OnBaseMessageReceived.
    /// </summary>
    protected virtual void DispatchTertiary41(System.Object message)
    {
        var id = ((EmptyTaskRecord)message).Id;
        if (DeniesAccess(id))
        {
            StageResult result = new StageResult();
            result.Stars = this.StageId; result.Score = 1; result.Bonus = 0; this.OnComplete(result);
        }

    }
}
