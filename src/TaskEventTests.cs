/*
 * Sets up stages keyed by game events and turns probe events into stage results. Each Run method
 * assigns Key to a GameEventId, calls one of the base initializers with the stage id and callback,
 * then splits State.ExtraType with a StringFieldParser routine and replaces probeState. Each
 * handler casts its data to ProbeState and tests the Id with a base gate: IsAccessAllowed,
 * PassesTimeGate, IsBlocked or DeniesAccess. On success it passes OnComplete a StageResult whose
 * Stars is StageId and whose Score and Bonus are fixed 0 or 1 values. When the gate fails the
 * handler returns without reporting.
 */
using System;

/// <summary>
/// Registers this panel under the key name "dead" through KeyNameAttribute.
/// </summary>
[KeyName("dead")]
public class TaskEventTests : StagePanelBase
{
    /// <summary>
    /// Replaced by each Parse helper, so it holds the ProbeState made during the latest
    /// initialization.
    /// </summary>
    ProbeState probeState;

    /// <summary>
    /// Splits on underscores, then swaps in a new probeState; ParseDelimiterJ, M, R, N and
    /// ParseUnderscore do the same.
    /// </summary>
    private void ParseDelimiterD(string value)
    {
        StringFieldParser.SplitByUnderscore(value);
        probeState = new ProbeState();
    }

    /// <summary>
    /// Reports Score 0 and Bonus 1 when IsAccessAllowed accepts the id; otherwise returns without
    /// calling OnComplete.
    /// </summary>
    protected virtual void OnDeadlockEvent(object data)
    {
        // Null data throws NullReferenceException on Id, and any non-ProbeState object throws
        // InvalidCastException; the same holds in every handler below.
        int id = ((ProbeState)data).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            // Stars is filled with StageId, as in every handler here.
            result.Stars = StageId;
            result.Score = 0;
            result.Bonus = 1;
            OnComplete(result);
        }
    }

    /// <summary>
    /// Calls base.InitializeFromKey directly so this class's override, which sets Key to
    /// Event_Task_Dead and also splits on underscores, is not run.
    /// </summary>
    public virtual void RunTaskSwitchOne(int stageId, Action<StageResult> callback)
    {
        Key = GameEventId.Test_SetBackDoneNum;
        base.InitializeFromKey(stageId, callback);
        // State.ExtraType is parsed only after the base setup, so it reflects the stage just
        // initialized.
        ParseBracket(State.ExtraType);
    }

    /// <summary>
    /// Same gate as OnDeadlockEvent with the flags swapped: Score 1, Bonus 0.
    /// </summary>
    protected virtual void OnTaskSwitchOne(object data)
    {
        int id = ((ProbeState)data).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = StageId;
            result.Score = 1;
            result.Bonus = 0;
            OnComplete(result);
        }
    }

    private void ParseDelimiterJ(string value)
    {
        StringFieldParser.SplitByUnderscore(value);
        probeState = new ProbeState();
    }

    /// <summary>
    /// Bracket splitter shared by RunTaskSwitchOne, RunHostCheck and RunSlgBuild.
    /// </summary>
    private void ParseBracket(string value)
    {
        StringFieldParser.SplitByBracket(value);
        probeState = new ProbeState();
    }

    /// <summary>
    /// Index-based setup with the underscore splitter; RunNetServerList reuses ParseDelimiterJ
    /// after plain Initialize.
    /// </summary>
    public virtual void RunSetJumpTwo(int stageId, Action<StageResult> callback)
    {
        Key = GameEventId.Test_SetJumpNowNum;
        base.InitializeFromIndex(stageId, callback);
        ParseDelimiterJ(State.ExtraType);
    }

    private void ParseDelimiterM(string value)
    {
        StringFieldParser.SplitByUnderscore(value);
        probeState = new ProbeState();
    }

    /// <summary>
    /// Only RunSetJumpFour uses this splitter.
    /// </summary>
    private void ParseDelimiterC(string value)
    {
        StringFieldParser.SplitByDelimiterC(value);
        probeState = new ProbeState();
    }

    /// <summary>
    /// Gated by PassesTimeGate; a passing id yields Score 1, Bonus 1.
    /// </summary>
    protected virtual void OnSetJumpProbe(object data)
    {
        int id = ((ProbeState)data).Id;
        if (PassesTimeGate(id))
        {
            StageResult result = new StageResult();
            result.Stars = StageId;
            result.Score = 1;
            result.Bonus = 1;
            OnComplete(result);
        }
    }

    /// <summary>
    /// Only caller of ParseZ, pairing Net_WSDone with index-based setup.
    /// </summary>
    public virtual void RunSetJumpThree(int stageId, Action<StageResult> callback)
    {
        Key = GameEventId.Net_WSDone;
        base.InitializeFromIndex(stageId, callback);
        ParseZ(State.ExtraType);
    }

    /// <summary>
    /// Like RunTaskSwitchOne, goes through base.InitializeFromKey so the override does not replace
    /// Key.
    /// </summary>
    public virtual void RunHostCheck(int stageId, Action<StageResult> callback)
    {
        Key = GameEventId.Event_Game_BackTask;
        base.InitializeFromKey(stageId, callback);
        ParseBracket(State.ExtraType);
    }

    /// <summary>
    /// Slot-based setup followed by the underscore splitter in ParseDelimiterM.
    /// </summary>
    public virtual void RunServerCheck(int stageId, Action<StageResult> callback)
    {
        Key = GameEventId.TG_EatFood;
        base.InitializeFromSlot(stageId, callback);
        ParseDelimiterM(State.ExtraType);
    }

    /// <summary>
    /// Reports Score 0, Bonus 1 on a passing PassesTimeGate; OnServerCheckAlt below has the
    /// identical body.
    /// </summary>
    protected virtual void OnServerCheck(object data)
    {
        int id = ((ProbeState)data).Id;
        if (PassesTimeGate(id))
        {
            StageResult result = new StageResult();
            result.Stars = StageId;
            result.Score = 0;
            result.Bonus = 1;
            OnComplete(result);
        }
    }

    protected virtual void OnServerCheckAlt(object data)
    {
        int id = ((ProbeState)data).Id;
        if (PassesTimeGate(id))
        {
            StageResult result = new StageResult();
            result.Stars = StageId;
            result.Score = 0;
            result.Bonus = 1;
            OnComplete(result);
        }
    }

    /// <summary>
    /// Reports only when IsBlocked is true for the id, giving Score 0, Bonus 1.
    /// </summary>
    protected virtual void OnPageCheck(object data)
    {
        int id = ((ProbeState)data).Id;
        if (IsBlocked(id))
        {
            StageResult result = new StageResult();
            result.Stars = StageId;
            result.Score = 0;
            result.Bonus = 1;
            OnComplete(result);
        }
    }

    public TaskEventTests()
        : base()
    {
    }

    /// <summary>
    /// Slot-based setup for SLG_Build, parsed with brackets.
    /// </summary>
    public virtual void RunSlgBuild(int stageId, Action<StageResult> callback)
    {
        Key = GameEventId.SLG_Build;
        base.InitializeFromSlot(stageId, callback);
        ParseBracket(State.ExtraType);
    }

    private void ParseDelimiterR(string value)
    {
        StringFieldParser.SplitByUnderscore(value);
        probeState = new ProbeState();
    }

    /// <summary>
    /// IsAccessAllowed gate with Score 1, Bonus 1.
    /// </summary>
    protected virtual void OnBuildCheck(object data)
    {
        int id = ((ProbeState)data).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = StageId;
            result.Score = 1;
            result.Bonus = 1;
            OnComplete(result);
        }
    }

    /// <summary>
    /// Any virtual call to InitializeFromKey lands here: Key becomes Event_Task_Dead, base setup
    /// runs, then ExtraType is split on underscores. Run methods that need a different Key call the
    /// base version directly.
    /// </summary>
    public override void InitializeFromKey(int stageId, Action<StageResult> callback)
    {
        Key = GameEventId.Event_Task_Dead;
        base.InitializeFromKey(stageId, callback);
        ParseUnderscore(State.ExtraType);
    }

    private void ParseUnderscore(string value)
    {
        StringFieldParser.SplitByUnderscore(value);
        probeState = new ProbeState();
    }

    /// <summary>
    /// Key-based setup via the base method, then ParseDelimiterN.
    /// </summary>
    public virtual void RunTaskCheck(int stageId, Action<StageResult> callback)
    {
        Key = GameEventId.Test_TaskCheck;
        base.InitializeFromKey(stageId, callback);
        ParseDelimiterN(State.ExtraType);
    }

    /// <summary>
    /// Both task-check handlers fire on IsBlocked; this one gives Score 0, OnTaskCheckAlt gives
    /// Score 1, each with Bonus 1.
    /// </summary>
    protected virtual void OnTaskCheck(object data)
    {
        int id = ((ProbeState)data).Id;
        if (IsBlocked(id))
        {
            StageResult result = new StageResult();
            result.Stars = StageId;
            result.Score = 0;
            result.Bonus = 1;
            OnComplete(result);
        }
    }

    protected virtual void OnTaskCheckAlt(object data)
    {
        int id = ((ProbeState)data).Id;
        if (IsBlocked(id))
        {
            StageResult result = new StageResult();
            result.Stars = StageId;
            result.Score = 1;
            result.Bonus = 1;
            OnComplete(result);
        }
    }

    /// <summary>
    /// DeniesAccess gate with Score 1, Bonus 1, matching OnBaseMessageReceived.
    /// </summary>
    protected virtual void OnNetCheck(object data)
    {
        int id = ((ProbeState)data).Id;
        if (DeniesAccess(id))
        {
            StageResult result = new StageResult();
            result.Stars = StageId;
            result.Score = 1;
            result.Bonus = 1;
            OnComplete(result);
        }
    }

    /// <summary>
    /// Uses plain Initialize rather than a key, index or slot variant.
    /// </summary>
    public virtual void RunNetServerList(int stageId, Action<StageResult> callback)
    {
        Key = GameEventId.Net_ServerList;
        base.Initialize(stageId, callback);
        ParseDelimiterJ(State.ExtraType);
    }

    /// <summary>
    /// A passing id gives Score 0 and Bonus 0.
    /// </summary>
    protected virtual void OnNetServerList(object data)
    {
        int id = ((ProbeState)data).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = StageId;
            result.Score = 0;
            result.Bonus = 0;
            OnComplete(result);
        }
    }

    /// <summary>
    /// Plain Initialize for Test_SetBackNum, then underscore parsing via ParseDelimiterD.
    /// </summary>
    public virtual void RunSetBackTest(int stageId, Action<StageResult> callback)
    {
        Key = GameEventId.Test_SetBackNum;
        base.Initialize(stageId, callback);
        ParseDelimiterD(State.ExtraType);
    }

    /// <summary>
    /// Index-based setup, then the ParseDelimiterC splitter.
    /// </summary>
    public virtual void RunSetJumpFour(int stageId, Action<StageResult> callback)
    {
        Key = GameEventId.Test_SetJumpDoneNum;
        base.InitializeFromIndex(stageId, callback);
        ParseDelimiterC(State.ExtraType);
    }

    /// <summary>
    /// Overrides the base message hook: reports Score 1, Bonus 1 when DeniesAccess is true.
    /// </summary>
    protected override void OnBaseMessageReceived(object data)
    {
        int id = ((ProbeState)data).Id;
        if (DeniesAccess(id))
        {
            StageResult result = new StageResult();
            result.Stars = StageId;
            result.Score = 1;
            result.Bonus = 1;
            OnComplete(result);
        }
    }

    private void ParseDelimiterN(string value)
    {
        StringFieldParser.SplitByUnderscore(value);
        probeState = new ProbeState();
    }

    /// <summary>
    /// Overrides the base hook with an IsAccessAllowed gate and Score 1, Bonus 1.
    /// </summary>
    protected override void OnMessageReceived(object data)
    {
        int id = ((ProbeState)data).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = StageId;
            result.Score = 1;
            result.Bonus = 1;
            OnComplete(result);
        }
    }

    /// <summary>
    /// IsBlocked gate; a blocked id is reported with Score 0, Bonus 0.
    /// </summary>
    protected virtual void OnBeodCheck(object data)
    {
        int id = ((ProbeState)data).Id;
        if (IsBlocked(id))
        {
            StageResult result = new StageResult();
            result.Stars = StageId;
            result.Score = 0;
            result.Bonus = 0;
            OnComplete(result);
        }
    }

    /// <summary>
    /// Shares Key Event_Task_Dead and underscore parsing with the InitializeFromKey override but
    /// initializes from an index instead.
    /// </summary>
    public virtual void RunDeadTaskTwo(int stageId, Action<StageResult> callback)
    {
        Key = GameEventId.Event_Task_Dead;
        base.InitializeFromIndex(stageId, callback);
        ParseDelimiterN(State.ExtraType);
    }

    /// <summary>
    /// IsAccessAllowed gate with Score 0, Bonus 0, the same outcome as OnDeadTaskThree.
    /// </summary>
    protected virtual void OnDeadTaskTwo(object data)
    {
        int id = ((ProbeState)data).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = StageId;
            result.Score = 0;
            result.Bonus = 0;
            OnComplete(result);
        }
    }

    /// <summary>
    /// Z splitter, called only from RunSetJumpThree.
    /// </summary>
    private void ParseZ(string value)
    {
        StringFieldParser.SplitByZ(value);
        probeState = new ProbeState();
    }

    /// <summary>
    /// Key-based setup through the base method for Event_Task_DeadThree, split with
    /// ParseDelimiterR.
    /// </summary>
    public virtual void RunDeadTaskThree(int stageId, Action<StageResult> callback)
    {
        Key = GameEventId.Event_Task_DeadThree;
        base.InitializeFromKey(stageId, callback);
        ParseDelimiterR(State.ExtraType);
    }

    protected virtual void OnDeadTaskThree(object data)
    {
        int id = ((ProbeState)data).Id;
        if (IsAccessAllowed(id))
        {
            StageResult result = new StageResult();
            result.Stars = StageId;
            result.Score = 0;
            result.Bonus = 0;
            OnComplete(result);
        }
    }
}
