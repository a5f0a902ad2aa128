/*
 * Sets up a stage panel for one of many game event keys, then reports stage results when messages
 * arrive. Each Apply entry point, and each of the three Initialize overrides, writes Key, passes
 * index and callback to one base setup step, then splits State.ExtraType with a StringFieldParser
 * routine and replaces the shared context with a new SessionContext. The message handlers are a
 * second, separate path. Each one casts its argument to SessionContext, tests its Id with one of
 * four gate checks, and on a pass sends a StageResult to OnComplete. Stars always comes from
 * StageId, and each handler fixes Score and Bonus at 0 or 1.
 */
using System;

/// <summary>
/// Each entry point sets Key first, then runs a base setup step, then parses State.ExtraType.
/// Keep that order: the base step runs with the new Key already set, and the parse runs last, so
/// the context it builds is the newest one.
/// </summary>
[KeyNameAttribute("throwNum")]
public class StateEventDispatcher : StagePanelBase
{
    /// <summary>
    /// The call names base.InitializeFromKey directly, so the InitializeFromKey override in this
    /// class does not run here, and its own Key and parse steps are skipped.
    /// </summary>
    public virtual void ApplyStateSeventeen(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)120;
        base.InitializeFromKey(index, callback);
        ParseDelimiterL(State.ExtraType);
    }

    /// <summary>
    /// ParseDelimiterGAlt splits on underscores, so ExtraType is read here exactly as
    /// ParseUnderscore would read it.
    /// </summary>
    public virtual void ApplyStateFourteen(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-122);
        base.InitializeFromKey(index, callback);
        ParseDelimiterGAlt(State.ExtraType);
    }

    /// <summary>
    /// base.InitializeFromSlot bypasses this class's InitializeFromSlot override, which would
    /// otherwise replace Key and run base.Initialize instead. ApplyStateTen uses the same Key value
    /// but a different base step and parser.
    /// </summary>
    public virtual void ApplyStateFive(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-50);
        base.InitializeFromSlot(index, callback);
        ParseDelimiterE(State.ExtraType);
    }

    /// <summary>
    /// The same base step as ApplyStateFive, but ExtraType goes through ParseUnderscore, so only
    /// Key and the parser tell the two apart.
    /// </summary>
    public virtual void ApplyStateOne(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-108);
        base.InitializeFromSlot(index, callback);
        ParseUnderscore(State.ExtraType);
    }

    /// <summary>
    /// base.Initialize is the plain setup step, the same one this class's InitializeFromSlot
    /// override delegates to.
    /// </summary>
    public virtual void ApplyStateTwo(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-77);
        base.Initialize(index, callback);
        ParseDelimiterL(State.ExtraType);
    }

    /// <summary>
    /// This shares Key (GameEventId)(-55) with ApplyStateFifteen. Only the base step differs:
    /// InitializeFromIndex here, InitializeFromSlot there.
    /// </summary>
    public virtual void ApplyStateSixteen(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-55);
        base.InitializeFromIndex(index, callback);
        ParseByteDelimiter(State.ExtraType);
    }

    /// <summary>
    /// ParseByteDelimiter calls SplitByUnderscore, like ParseUnderscore, whatever its name
    /// suggests.
    /// </summary>
    public virtual void ApplyStateEight(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-128);
        base.InitializeFromKey(index, callback);
        ParseByteDelimiter(State.ExtraType);
    }

    /// <summary>
    /// This has the same Key as the InitializeFromSlot override, and both run base.Initialize. They
    /// differ only in the parser, and both of those parsers split on underscores.
    /// </summary>
    public virtual void ApplyStateNineteen(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-72);
        base.Initialize(index, callback);
        ParseByteDelimiter(State.ExtraType);
    }

    /// <summary>
    /// ParseBraceOpen is the only parser that calls SplitByBraceOpen. ApplyStateSeven pairs the
    /// same base step and parser with a different Key.
    /// </summary>
    public virtual void ApplyStateTwelve(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-6);
        base.InitializeFromKey(index, callback);
        ParseBraceOpen(State.ExtraType);
    }

    /// <summary>
    /// The same base step and parser as ApplyStateFourteen and ApplyStateTen. Only the Key written
    /// first differs.
    /// </summary>
    public virtual void ApplyStateEighteen(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)111;
        base.InitializeFromKey(index, callback);
        ParseDelimiterGAlt(State.ExtraType);
    }

    public virtual void ApplyStateFifteen(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-55);
        base.InitializeFromSlot(index, callback);
        ParseByteDelimiter(State.ExtraType);
    }

    public virtual void ApplyStateSix(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-56);
        base.Initialize(index, callback);
        ParseByteDelimiter(State.ExtraType);
    }

    /// <summary>
    /// ParseDelimiterG is one of several parsers that call SplitByUnderscore.
    /// </summary>
    public virtual void ApplyStateThirteen(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-95);
        base.InitializeFromIndex(index, callback);
        ParseDelimiterG(State.ExtraType);
    }

    public virtual void ApplyStateTen(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-50);
        base.InitializeFromKey(index, callback);
        ParseDelimiterGAlt(State.ExtraType);
    }

    /// <summary>
    /// ParseDelimiterK splits on underscores, as ParseUnderscore does.
    /// </summary>
    public virtual void ApplyStateTwentyOne(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-20);
        base.InitializeFromIndex(index, callback);
        ParseDelimiterK(State.ExtraType);
    }

    public virtual void ApplyStateNine(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-60);
        base.InitializeFromKey(index, callback);
        ParseDelimiterK(State.ExtraType);
    }

    public virtual void ApplyEventDataUserUpdate(int index, Action<StageResult> callback)
    {
        Key = GameEventId.Event_Data_UserUpdate;
        base.InitializeFromIndex(index, callback);
        ParseUnderscoreAlt(State.ExtraType);
    }

    /// <summary>
    /// ParseDelimiterS is the only parser that calls SplitByDelimiterS. ApplyTestSetAcceleraLimit
    /// also uses it, after a slot-based base step instead of an index-based one.
    /// </summary>
    public virtual void ApplyStateEleven(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-112);
        base.InitializeFromIndex(index, callback);
        ParseDelimiterS(State.ExtraType);
    }

    /// <summary>
    /// Named enum members replace the cast numbers here. The order Key, base step, parse is the
    /// same as in the cast-key entry points.
    /// </summary>
    public virtual void ApplySkillAddSpeed(int index, Action<StageResult> callback)
    {
        Key = GameEventId.Skill_AddSpeed;
        base.Initialize(index, callback);
        ParseUnderscore(State.ExtraType);
    }

    public virtual void ApplyTestSetAcceleraLimit(int index, Action<StageResult> callback)
    {
        Key = GameEventId.Test_SetAcceleraLimit;
        base.InitializeFromSlot(index, callback);
        ParseDelimiterS(State.ExtraType);
    }

    public virtual void ApplyStateSeven(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)116;
        base.InitializeFromKey(index, callback);
        ParseBraceOpen(State.ExtraType);
    }

    public virtual void ApplyStateThree(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-88);
        base.Initialize(index, callback);
        ParseDelimiterL(State.ExtraType);
    }

    /// <summary>
    /// This overrides the base step of the same name: it writes its own Key, runs the base version,
    /// then parses. The entry points here call base.InitializeFromIndex, so they never reach this
    /// override; it runs only when InitializeFromIndex is called virtually on a
    /// StateEventDispatcher.
    /// </summary>
    public override void InitializeFromIndex(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-52);
        base.InitializeFromIndex(index, callback);
        ParseUnderscore(State.ExtraType);
    }

    public virtual void ApplySlgBuild(int index, Action<StageResult> callback)
    {
        Key = GameEventId.SLG_Build;
        base.Initialize(index, callback);
        ParseUnderscore(State.ExtraType);
    }

    /// <summary>
    /// ParseDelimiterLAlt calls SplitByDelimiterL, the same routine as ParseDelimiterL.
    /// </summary>
    public virtual void ApplyStateTwenty(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-93);
        base.InitializeFromIndex(index, callback);
        ParseDelimiterLAlt(State.ExtraType);
    }

    public virtual void ApplyEventBattleTask(int index, Action<StageResult> callback)
    {
        Key = GameEventId.Event_BattleTask;
        base.Initialize(index, callback);
        ParseUnderscore(State.ExtraType);
    }

    public virtual void ApplyEventGameWaitDeath(int index, Action<StageResult> callback)
    {
        Key = GameEventId.Event_Game_WaitDeath;
        base.InitializeFromSlot(index, callback);
        ParseUnderscore(State.ExtraType);
    }

    /// <summary>
    /// ParseDelimiterGAlt splits on underscores.
    /// </summary>
    public virtual void ApplyEventShortLoadFinish(int index, Action<StageResult> callback)
    {
        Key = GameEventId.Event_ShortLoadFinish;
        base.InitializeFromIndex(index, callback);
        ParseDelimiterGAlt(State.ExtraType);
    }

    /// <summary>
    /// Unlike the other two overrides, this delegates to base.Initialize rather than to the base
    /// InitializeFromSlot, so calling it never runs the slot-based base setup.
    /// </summary>
    public override void InitializeFromSlot(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-72);
        base.Initialize(index, callback);
        ParseUnderscoreAlt(State.ExtraType);
    }

    /// <summary>
    /// The base call is named explicitly, so it runs the base class version and does not recurse
    /// back into this override.
    /// </summary>
    public override void InitializeFromKey(int index, Action<StageResult> callback)
    {
        Key = GameEventId.Event_Task_ThrowRole;
        base.InitializeFromKey(index, callback);
        ParseUnderscore(State.ExtraType);
    }

    public virtual void ApplyStateTwentyTwo(int index, Action<StageResult> callback)
    {
        Key = (GameEventId)(-66);
        base.InitializeFromKey(index, callback);
        ParseUnderscore(State.ExtraType);
    }

    /// <summary>
    /// Every Parse helper has this shape: split the text with a StringFieldParser routine, then
    /// assign a new SessionContext. Whatever context an earlier entry point built is dropped.
    /// </summary>
    private void ParseDelimiterE(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        context = new SessionContext();
    }

    private void ParseDelimiterG(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        context = new SessionContext();
    }

    private void ParseDelimiterK(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        context = new SessionContext();
    }

    /// <summary>
    /// This uses SplitByDelimiterL rather than SplitByUnderscore. ParseDelimiterLAlt is its twin.
    /// </summary>
    private void ParseDelimiterL(string text)
    {
        StringFieldParser.SplitByDelimiterL(text);
        context = new SessionContext();
    }

    /// <summary>
    /// Most entry points go through this parser, and most of the other parsers call the same split
    /// routine.
    /// </summary>
    private void ParseUnderscore(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        context = new SessionContext();
    }

    /// <summary>
    /// The only helper calling SplitByDelimiterS.
    /// </summary>
    private void ParseDelimiterS(string text)
    {
        StringFieldParser.SplitByDelimiterS(text);
        context = new SessionContext();
    }

    private void ParseByteDelimiter(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        context = new SessionContext();
    }

    private void ParseDelimiterGAlt(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        context = new SessionContext();
    }

    /// <summary>
    /// The only helper calling SplitByBraceOpen.
    /// </summary>
    private void ParseBraceOpen(string text)
    {
        StringFieldParser.SplitByBraceOpen(text);
        context = new SessionContext();
    }

    private void ParseUnderscoreAlt(string text)
    {
        StringFieldParser.SplitByUnderscore(text);
        context = new SessionContext();
    }

    private void ParseDelimiterLAlt(string text)
    {
        StringFieldParser.SplitByDelimiterL(text);
        context = new SessionContext();
    }

    /// <summary>
    /// Only the Parse helpers write this field, each assigning a fresh instance. The message
    /// handlers read the SessionContext passed in as message, not this field.
    /// </summary>
    private SessionContext context;

    /// <summary>
    /// Every handler needs message to be a SessionContext. Another type makes the cast throw
    /// InvalidCastException, and a null message passes the cast but throws NullReferenceException
    /// on Id. When DeniesAccess returns false, no result is sent.
    /// </summary>
    protected virtual void RaiseGate4Case00(object message)
    {
        int num = ((SessionContext)message).Id;
        if (DeniesAccess(num))
        {
            // The two digits after Case give Score and then Bonus. Here, Case00 sends Score 0 and
            // Bonus 0, with Stars taken from StageId.
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 0;
            add.Bonus = 0;
            this.OnComplete(add);
        }
    }

    /// <summary>
    /// Its body matches RaiseGate4Case00. The letter suffix only separates handlers that are
    /// otherwise equal.
    /// </summary>
    protected virtual void RaiseGate4Case00B(object message)
    {
        int num = ((SessionContext)message).Id;
        if (DeniesAccess(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 0;
            add.Bonus = 0;
            this.OnComplete(add);
        }
    }

    protected virtual void RaiseGate4Case00D(object message)
    {
        int num = ((SessionContext)message).Id;
        if (DeniesAccess(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 0;
            add.Bonus = 0;
            this.OnComplete(add);
        }
    }

    /// <summary>
    /// Gate3 handlers test IsBlocked. When it returns true, Case11 sends Score 1 and Bonus 1.
    /// </summary>
    protected virtual void RaiseGate3Case11(object message)
    {
        int num = ((SessionContext)message).Id;
        if (IsBlocked(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 1;
            add.Bonus = 1;
            this.OnComplete(add);
        }
    }

    /// <summary>
    /// IsBlocked true gives Score 0, Bonus 1.
    /// </summary>
    protected virtual void RaiseGate3Case01(object message)
    {
        int num = ((SessionContext)message).Id;
        if (IsBlocked(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 0;
            add.Bonus = 1;
            this.OnComplete(add);
        }
    }

    /// <summary>
    /// Gate1 handlers test PassesTimeGate. For example, with Id 4, PassesTimeGate(4) true and
    /// StageId 2, OnComplete receives Stars 2, Score 1, Bonus 0.
    /// </summary>
    protected virtual void RaiseGate1Case10D(object message)
    {
        int num = ((SessionContext)message).Id;
        if (PassesTimeGate(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 1;
            add.Bonus = 0;
            this.OnComplete(add);
        }
    }

    protected virtual void RaiseGate3Case00B(object message)
    {
        int num = ((SessionContext)message).Id;
        if (IsBlocked(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 0;
            add.Bonus = 0;
            this.OnComplete(add);
        }
    }

    /// <summary>
    /// PassesTimeGate true gives Score 0, Bonus 1, the reverse of the Case10 handlers.
    /// </summary>
    protected virtual void RaiseGate1Case01(object message)
    {
        int num = ((SessionContext)message).Id;
        if (PassesTimeGate(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 0;
            add.Bonus = 1;
            this.OnComplete(add);
        }
    }

    /// <summary>
    /// Gate2 handlers test IsAccessAllowed. When it returns true, this sends Score 1 and Bonus 1.
    /// </summary>
    protected virtual void RaiseGate2Case11B(object message)
    {
        int num = ((SessionContext)message).Id;
        if (IsAccessAllowed(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 1;
            add.Bonus = 1;
            this.OnComplete(add);
        }
    }

    /// <summary>
    /// The full outcome of the time gate: Score 1, Bonus 1.
    /// </summary>
    protected virtual void RaiseGate1Case11(object message)
    {
        int num = ((SessionContext)message).Id;
        if (PassesTimeGate(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 1;
            add.Bonus = 1;
            this.OnComplete(add);
        }
    }

    protected virtual void RaiseGate1Case10C(object message)
    {
        int num = ((SessionContext)message).Id;
        if (PassesTimeGate(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 1;
            add.Bonus = 0;
            this.OnComplete(add);
        }
    }

    protected virtual void RaiseGate3Case01B(object message)
    {
        int num = ((SessionContext)message).Id;
        if (IsBlocked(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 0;
            add.Bonus = 1;
            this.OnComplete(add);
        }
    }

    /// <summary>
    /// IsAccessAllowed true gives Score 1, Bonus 0. RaiseGate2Case10B and RaiseGate2Case10C do the
    /// same.
    /// </summary>
    protected virtual void RaiseGate2Case10(object message)
    {
        int num = ((SessionContext)message).Id;
        if (IsAccessAllowed(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 1;
            add.Bonus = 0;
            this.OnComplete(add);
        }
    }

    protected virtual void RaiseGate2Case11C(object message)
    {
        int num = ((SessionContext)message).Id;
        if (IsAccessAllowed(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 1;
            add.Bonus = 1;
            this.OnComplete(add);
        }
    }

    /// <summary>
    /// This replaces the base handler with the PassesTimeGate check and sends Score 1, Bonus 0, the
    /// same as RaiseGate1Case10. For example, with Id 7, PassesTimeGate(7) true and StageId 3,
    /// OnComplete receives Stars 3, Score 1, Bonus 0.
    /// </summary>
    protected override void OnBaseMessageReceived(object message)
    {
        int num = ((SessionContext)message).Id;
        if (PassesTimeGate(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 1;
            add.Bonus = 0;
            this.OnComplete(add);
        }
    }

    protected virtual void RaiseGate3Case00(object message)
    {
        int num = ((SessionContext)message).Id;
        if (IsBlocked(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 0;
            add.Bonus = 0;
            this.OnComplete(add);
        }
    }

    /// <summary>
    /// PassesTimeGate true gives Score 0, Bonus 0. Only Stars carries information in this result.
    /// </summary>
    protected virtual void RaiseGate1Case00B(object message)
    {
        int num = ((SessionContext)message).Id;
        if (PassesTimeGate(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 0;
            add.Bonus = 0;
            this.OnComplete(add);
        }
    }

    protected virtual void RaiseGate1Case00(object message)
    {
        int num = ((SessionContext)message).Id;
        if (PassesTimeGate(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 0;
            add.Bonus = 0;
            this.OnComplete(add);
        }
    }

    /// <summary>
    /// IsBlocked true gives Score 1, Bonus 0.
    /// </summary>
    protected virtual void RaiseGate3Case10(object message)
    {
        int num = ((SessionContext)message).Id;
        if (IsBlocked(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 1;
            add.Bonus = 0;
            this.OnComplete(add);
        }
    }

    protected virtual void RaiseGate3Case00C(object message)
    {
        int num = ((SessionContext)message).Id;
        if (IsBlocked(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 0;
            add.Bonus = 0;
            this.OnComplete(add);
        }
    }

    /// <summary>
    /// IsAccessAllowed true gives both flags 0, so only StageId reaches OnComplete through Stars.
    /// </summary>
    protected virtual void RaiseGate2Case00(object message)
    {
        int num = ((SessionContext)message).Id;
        if (IsAccessAllowed(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 0;
            add.Bonus = 0;
            this.OnComplete(add);
        }
    }

    protected virtual void RaiseGate1Case10(object message)
    {
        int num = ((SessionContext)message).Id;
        if (PassesTimeGate(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 1;
            add.Bonus = 0;
            this.OnComplete(add);
        }
    }

    protected virtual void RaiseGate2Case10B(object message)
    {
        int num = ((SessionContext)message).Id;
        if (IsAccessAllowed(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 1;
            add.Bonus = 0;
            this.OnComplete(add);
        }
    }

    /// <summary>
    /// IsAccessAllowed true gives Score 0, Bonus 1.
    /// </summary>
    protected virtual void RaiseGate2Case01(object message)
    {
        int num = ((SessionContext)message).Id;
        if (IsAccessAllowed(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 0;
            add.Bonus = 1;
            this.OnComplete(add);
        }
    }

    /// <summary>
    /// This override behaves like RaiseGate2Case11B: it tests IsAccessAllowed on Id and, on a pass,
    /// sends Score 1 and Bonus 1.
    /// </summary>
    protected override void OnMessageReceived(object message)
    {
        int num = ((SessionContext)message).Id;
        if (IsAccessAllowed(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 1;
            add.Bonus = 1;
            this.OnComplete(add);
        }
    }

    protected virtual void RaiseGate2Case10C(object message)
    {
        int num = ((SessionContext)message).Id;
        if (IsAccessAllowed(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 1;
            add.Bonus = 0;
            this.OnComplete(add);
        }
    }

    /// <summary>
    /// The same as RaiseGate3Case11: IsBlocked true sends Score 1 and Bonus 1.
    /// </summary>
    protected virtual void RaiseGate3Case11B(object message)
    {
        int num = ((SessionContext)message).Id;
        if (IsBlocked(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 1;
            add.Bonus = 1;
            this.OnComplete(add);
        }
    }

    /// <summary>
    /// DeniesAccess true gives Score 0, Bonus 0, as in every Gate4 handler.
    /// </summary>
    protected virtual void RaiseGate4Case00C(object message)
    {
        int num = ((SessionContext)message).Id;
        if (DeniesAccess(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 0;
            add.Bonus = 0;
            this.OnComplete(add);
        }
    }

    /// <summary>
    /// The same as RaiseGate1Case01: PassesTimeGate true sends Score 0 and Bonus 1.
    /// </summary>
    protected virtual void RaiseGate1Case01B(object message)
    {
        int num = ((SessionContext)message).Id;
        if (PassesTimeGate(num))
        {
            StageResult add = new StageResult();
            add.Stars = this.StageId;
            add.Score = 0;
            add.Bonus = 1;
            this.OnComplete(add);
        }
    }
}
/// <summary>
/// It has no members of its own, so the Id that the handlers read comes from ComponentBase. It is
/// both the type of the context field and the type that every handler casts its message to.
/// </summary>
public class SessionContext : ComponentBase
{

}
