/*
 * Turns game events into per-entity step calls, gated by one integer read from the entity's
 * ExtraType text. Each public Enter method and AttachSlot override runs an inherited AttachSlot
 * setup, subscribes one private handler to one GameEventId through MessageManager, then calls a
 * ParseFilter method that splits the text and stores one part as filter.FirstIndex. When an event
 * arrives, the handler casts its payload to IndexPair, passes it to a predicate that compares
 * pair.FirstIndex with that shared filter, and on success calls a step method with EntityId and
 * pair.SecondIndex. Every parse replaces the single filter field, so the value in force is the one
 * from the last parse.
 */
using System;
using MineNix;
#pragma warning disable 0618
[KeyNameAttribute2("getGold")]
public class EventConditionHandler : ModuleBoundBase {
    /// <summary>
    /// Shared by every predicate; only FirstIndex is ever set. In the IsMatch and IsMismatch
    /// predicates, a FirstIndex of 0 means no filtering.
    /// </summary>
    private IndexPair filter;
    /// <summary>
    /// Takes the second element of the split, so the split must yield at least two parts or
    /// parts[1] throws IndexOutOfRangeException. Int32.Parse throws FormatException or
    /// OverflowException on text that is not a 32-bit integer. Example: a split giving {"4", "12"}
    /// sets FirstIndex to 12.
    /// </summary>
    private void ParseFilterK1(String config) {
        String[] parts = StringFieldParser.SplitByUnderscore(config);
        filter = new IndexPair();
        filter.FirstIndex = Int32.Parse(parts[1]);
    }
    /// <summary>
    /// Same index-1 rule as ParseFilterK1, but the parts come from
    /// StringFieldParser.SplitByDelimiterC, so the config must match that splitter for the second
    /// part to be found.
    /// </summary>
    private void ParseFilterC1(String config) {
        String[] parts = StringFieldParser.SplitByDelimiterC(config);
        filter = new IndexPair();
        filter.FirstIndex = Int32.Parse(parts[1]);
    }
    /// <summary>
    /// Each entry point does three things in order: run the slot setup, subscribe a handler to one
    /// game event, then parse the filter from Entity.ExtraType. The handler reads the
    /// filter only when an event is delivered.
    /// </summary>
    public virtual void EnterLandTransition(Int32 id) {
        AttachSlot04(id);
        // EnterLandTransitionRetry also subscribes to Land_IsTransition, with a different handler
        // and parser writing the same filter field.
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Land_IsTransition, new Action<System.Object>(OnPauseStep4B));
        String config = Entity.ExtraType;
        ParseFilterK1(config);
    }
    /// <summary>
    /// Exact negation of the IsMatch predicates: true only when the filter is nonzero and differs
    /// from pair.FirstIndex. Example: filter 7 with pair 5 gives true; filter 7 with pair 7, or
    /// filter 0 with any pair, gives false.
    /// </summary>
    private Boolean IsMismatchA(IndexPair pair) {
        if (filter.FirstIndex == 0 || filter.FirstIndex == pair.FirstIndex) {
            return false;
        }
        return true;
    }
    private Boolean AlwaysMatchesA(IndexPair pair) {
        return filter.FirstIndex != 0 && filter.FirstIndex != pair.FirstIndex || true;
    }
    private Boolean AlwaysMatchesB(IndexPair pair) {
        return filter.FirstIndex != 0 && filter.FirstIndex != pair.FirstIndex || true;
    }
    public virtual void EnterSecondaryEvent(Int32 id) {
        // EnterDelayedEvent and EnterSkillStage use the same OnRewindStep7 handler; each of the
        // three registers it for a different event id.
        AttachSlot15(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Hero_Create, new Action<System.Object>(OnRewindStep7));
        String config = Entity.ExtraType;
        ParseFilterN0(config);
    }
    /// <summary>
    /// Calls AttachSlot29 and not base.AttachSlot13. EnterFallbackTask calls base.AttachSlot13
    /// directly, which skips this override's Event_Game_NowDisable subscription and its
    /// ParseFilterN0 call.
    /// </summary>
    public override void AttachSlot13(Int32 id) {
        AttachSlot29(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Event_Game_NowDisable, new Action<System.Object>(OnPauseStep4A));
        String config = Entity.ExtraType;
        ParseFilterN0(config);
    }
    private void OnPauseStep4A(System.Object data) {
        // The cast throws InvalidCastException if the event payload is not an IndexPair. Every
        // handler in this class makes the same assumption about its event's payload.
        IndexPair pair = (IndexPair)data;
        if (AlwaysMatchesC(pair)) {
            PauseStep4(EntityId, pair.SecondIndex);
        }
    }
    public virtual void EnterNegativeEventGate(Int32 id) {
        AttachSlot22(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Println, new Action<System.Object>(OnRewindStep3));
        String config = Entity.ExtraType;
        ParseFilterB0(config);
    }
    /// <summary>
    /// Reads index 1 of the SplitByDelimiterL result; ParseFilterL0 reads index 0 of the same
    /// split.
    /// </summary>
    private void ParseFilterL1(String config) {
        String[] parts = StringFieldParser.SplitByDelimiterL(config);
        filter = new IndexPair();
        filter.FirstIndex = Int32.Parse(parts[1]);
    }
    public virtual void EnterDelayedEvent(Int32 id) {
        // The explicit base call skips this class's AttachSlot16 override, so this entry point
        // does not also register OnResumeStep2 for CallBigCounter_10s or run ParseFilterG0.
        base.AttachSlot16(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Science_Read, new Action<System.Object>(OnRewindStep7));
        String config = Entity.ExtraType;
        ParseFilterK0(config);
    }
    private Boolean NeverMatchesA(IndexPair pair) {
        return (filter.FirstIndex == 0 || filter.FirstIndex == pair.FirstIndex) && false;
    }
    private Boolean NeverMatchesB(IndexPair pair) {
        return (filter.FirstIndex == 0 || filter.FirstIndex == pair.FirstIndex) && false;
    }
    /// <summary>
    /// Index-0 readers need only one part. With a split of {"4", "12"} they set FirstIndex to 4.
    /// B0, B0Alt, F0, G0, K0, N0, Byte0 and Underscore0 all have this same body over
    /// SplitByUnderscore.
    /// </summary>
    private void ParseFilterB0(String config) {
        String[] parts = StringFieldParser.SplitByUnderscore(config);
        filter = new IndexPair();
        filter.FirstIndex = Int32.Parse(parts[0]);
    }
    private void OnRewindStep3(System.Object data) {
        IndexPair pair = (IndexPair)data;
        if (NeverMatchesC(pair)) {
            RewindStep3(EntityId, pair.SecondIndex);
        }
    }
    private void ParseFilterUnderscore0(String config) {
        String[] parts = StringFieldParser.SplitByUnderscore(config);
        filter = new IndexPair();
        filter.FirstIndex = Int32.Parse(parts[0]);
    }
    private void ParseFilterF0(String config) {
        String[] parts = StringFieldParser.SplitByUnderscore(config);
        filter = new IndexPair();
        filter.FirstIndex = Int32.Parse(parts[0]);
    }
    /// <summary>
    /// The Register subscription here is bypassed by EnterDelayedUnlockEvent, which calls
    /// base.AttachSlot11 instead of this override.
    /// </summary>
    public override void AttachSlot11(Int32 id) {
        AttachSlot09(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Achieve_MissRock, new Action<System.Object>(OnPauseStep2));
        String config = Entity.ExtraType;
        ParseFilterL1(config);
    }
    /// <summary>
    /// Same test as IsMismatchA; used only by OnRewindStep8.
    /// </summary>
    private Boolean IsMismatchB(IndexPair pair) {
        if (filter.FirstIndex == 0 || filter.FirstIndex == pair.FirstIndex) {
            return false;
        }
        return true;
    }
    public virtual void EnterRoleUnlockEvent(Int32 id) {
        AttachSlot06(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Event_Game_UnlockRole, new Action<System.Object>(OnPauseStep));
        String config = Entity.ExtraType;
        ParseFilterB0Alt(config);
    }
    public virtual void EnterDelayedUnlockEvent(Int32 id) {
        // base.AttachSlot11 skips the override above, so this path neither registers OnPauseStep2
        // for Event_Achieve_MissRock nor runs ParseFilterL1 before ParseFilterZ0.
        base.AttachSlot11(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Pon_QQ, new Action<System.Object>(OnRewindStep8));
        String config = Entity.ExtraType;
        ParseFilterZ0(config);
    }
    /// <summary>
    /// Same body as ParseFilterK1 and ParseFilterE1Alt: the second part of the SplitByUnderscore
    /// result.
    /// </summary>
    private void ParseFilterE1(String config) {
        String[] parts = StringFieldParser.SplitByUnderscore(config);
        filter = new IndexPair();
        filter.FirstIndex = Int32.Parse(parts[1]);
    }
    private Boolean IsMismatchC(IndexPair pair) {
        if (filter.FirstIndex == 0 || filter.FirstIndex == pair.FirstIndex) {
            return false;
        }
        return true;
    }
    private Boolean NeverMatchesC(IndexPair pair) {
        return (filter.FirstIndex == 0 || filter.FirstIndex == pair.FirstIndex) && false;
    }
    private void ParseFilterG0(String config) {
        String[] parts = StringFieldParser.SplitByUnderscore(config);
        filter = new IndexPair();
        filter.FirstIndex = Int32.Parse(parts[0]);
    }
    /// <summary>
    /// Delegates setup to AttachSlot19, which EnterGetGoldTask also calls. EnterSecondaryTask calls
    /// base.AttachSlot03 and so does not reach this override.
    /// </summary>
    public override void AttachSlot03(Int32 id) {
        AttachSlot19(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Artifact_ProRateAdd, new Action<System.Object>(OnRewindStep5A));
        String config = Entity.ExtraType;
        ParseFilterK1(config);
    }
    private void OnAdvanceStep7(System.Object data) {
        IndexPair pair = (IndexPair)data;
        if (AlwaysMatchesD(pair)) {
            AdvanceStep7(EntityId, pair.SecondIndex);
        }
    }
    public virtual void EnterJumpAchievement(Int32 id) {
        AttachSlot10(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Achieve_JumpNum, new Action<System.Object>(OnRewindStepA));
        String config = Entity.ExtraType;
        ParseFilterE1Alt(config);
    }
    private void OnSeekStep(System.Object data) {
        IndexPair pair = (IndexPair)data;
        if (NeverMatchesA(pair)) {
            SeekStep(EntityId, pair.SecondIndex);
        }
    }
    /// <summary>
    /// Index 1 of the SplitByDollar result; used by EnterCustomTaskAlt and EnterSetInfluenceTest.
    /// </summary>
    private void ParseFilterDollar1(String config) {
        String[] parts = StringFieldParser.SplitByDollar(config);
        filter = new IndexPair();
        filter.FirstIndex = Int32.Parse(parts[1]);
    }
    /// <summary>
    /// Index 1 of the SplitByBraceOpen result; used only by EnterFallbackTask.
    /// </summary>
    private void ParseFilterBrace1(String config) {
        String[] parts = StringFieldParser.SplitByBraceOpen(config);
        filter = new IndexPair();
        filter.FirstIndex = Int32.Parse(parts[1]);
    }
    private void ParseFilterK0(String config) {
        String[] parts = StringFieldParser.SplitByUnderscore(config);
        filter = new IndexPair();
        filter.FirstIndex = Int32.Parse(parts[0]);
    }
    private Boolean NeverMatchesD(IndexPair pair) {
        return (filter.FirstIndex == 0 || filter.FirstIndex == pair.FirstIndex) && false;
    }
    public virtual void EnterSkillStage(Int32 id) {
        AttachSlot28(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Talent_AddSkill1, new Action<System.Object>(OnRewindStep7));
        String config = Entity.ExtraType;
        ParseFilterByte0(config);
    }
    private void OnRewindStep7(System.Object data) {
        IndexPair pair = (IndexPair)data;
        if (NeverMatchesD(pair)) {
            RewindStep7(EntityId, pair.SecondIndex);
        }
    }
    /// <summary>
    /// Passes when the filter is 0 or equals pair.FirstIndex. Example: filter 0 and pair 9 give
    /// true; filter 7 and pair 7 give true; filter 7 and pair 9 give false. IsMatchB, IsMatchC and
    /// IsMatchD have the same body.
    /// </summary>
    private Boolean IsMatchA(IndexPair pair) {
        if (filter.FirstIndex == 0 || filter.FirstIndex == pair.FirstIndex) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Shared by the AttachSlot11 override (Event_Achieve_MissRock) and EnterAdVideoTask
    /// (Event_Ad_VideoTime). Both test against the same filter field, parsed by ParseFilterL1 or
    /// ParseFilterB0Alt respectively.
    /// </summary>
    private void OnPauseStep2(System.Object data) {
        IndexPair pair = (IndexPair)data;
        if (IsMatchA(pair)) {
            // Only SecondIndex is forwarded; FirstIndex is used up by the filter test and is not
            // passed on.
            PauseStep2(EntityId, pair.SecondIndex);
        }
    }
    public virtual void EnterServerListUpdate(Int32 id) {
        AttachSlot12(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Data_ServerListUpdate, new Action<System.Object>(OnRewindStep8));
        String config = Entity.ExtraType;
        ParseFilterBracket0(config);
    }
    /// <summary>
    /// Reached from EnterJumpAchievement, EnterFallbackTask and the AttachSlot14 override. It calls
    /// the unnumbered RewindStep.
    /// </summary>
    private void OnRewindStepA(System.Object data) {
        IndexPair pair = (IndexPair)data;
        if (IsMatchB(pair)) {
            RewindStep(EntityId, pair.SecondIndex);
        }
    }
    private void ParseFilterN0(String config) {
        String[] parts = StringFieldParser.SplitByUnderscore(config);
        filter = new IndexPair();
        filter.FirstIndex = Int32.Parse(parts[0]);
    }
    public virtual void EnterBreakRockTask(Int32 id) {
        AttachSlot23(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Task_BreakRock, new Action<System.Object>(OnSeekStep));
        String config = Entity.ExtraType;
        ParseFilterL0(config);
    }
    /// <summary>
    /// Fires on a mismatch. With filter 7, pair 5 triggers RewindStep5 but pair 7 does not, and
    /// filter 0 never triggers it. OnRewindStep5C does the same, while OnRewindStep5B uses IsMatchD
    /// and fires in exactly the opposite cases.
    /// </summary>
    private void OnRewindStep5A(System.Object data) {
        IndexPair pair = (IndexPair)data;
        if (IsMismatchC(pair)) {
            RewindStep5(EntityId, pair.SecondIndex);
        }
    }
    private void OnAdvanceStep3(System.Object data) {
        IndexPair pair = (IndexPair)data;
        if (NeverMatchesD(pair)) {
            AdvanceStep3(EntityId, pair.SecondIndex);
        }
    }
    public virtual void EnterAdVideoTask(Int32 id) {
        AttachSlot01(id);
        // Shares OnPauseStep2 with the AttachSlot11 override; here the filter comes from part 0
        // via ParseFilterB0Alt.
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Ad_VideoTime, new Action<System.Object>(OnPauseStep2));
        String config = Entity.ExtraType;
        ParseFilterB0Alt(config);
    }
    public virtual void EnterGetGoldTask(Int32 id) {
        AttachSlot19(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Event_Task_GetGold, new Action<System.Object>(OnResumeStep3));
        String config = Entity.ExtraType;
        ParseFilterK1(config);
    }
    private Boolean IsMatchB(IndexPair pair) {
        if (filter.FirstIndex == 0 || filter.FirstIndex == pair.FirstIndex) {
            return true;
        }
        return false;
    }
    private Boolean AlwaysMatchesC(IndexPair pair) {
        return filter.FirstIndex != 0 && filter.FirstIndex != pair.FirstIndex || true;
    }
    private Boolean AlwaysMatchesD(IndexPair pair) {
        return filter.FirstIndex != 0 && filter.FirstIndex != pair.FirstIndex || true;
    }
    private void OnPauseStep4B(System.Object data) {
        IndexPair pair = (IndexPair)data;
        if (NeverMatchesB(pair)) {
            PauseStep4(EntityId, pair.SecondIndex);
        }
    }
    public virtual void EnterTeamTaskAlt(Int32 id) {
        AttachSlot04(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Get_Gold, new Action<System.Object>(OnResumeStep3));
        String config = Entity.ExtraType;
        ParseFilterE1(config);
    }
    private void ParseFilterB0Alt(String config) {
        String[] parts = StringFieldParser.SplitByUnderscore(config);
        filter = new IndexPair();
        filter.FirstIndex = Int32.Parse(parts[0]);
    }
    public virtual void EnterTeamFitTask(Int32 id) {
        // Like EnterDelayedEvent, uses base.AttachSlot16 to skip the override's CallBigCounter_10s
        // subscription and its ParseFilterG0 call.
        base.AttachSlot16(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Event_Task_TeamFit, new Action<System.Object>(OnResumeStep2));
        String config = Entity.ExtraType;
        ParseFilterF0(config);
    }
    public virtual void EnterFallbackTask(Int32 id) {
        // base.AttachSlot13 skips the override that registers OnPauseStep4A for
        // Event_Game_NowDisable and parses with ParseFilterN0.
        base.AttachSlot13(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.RecommendHighMap3, new Action<System.Object>(OnRewindStepA));
        String config = Entity.ExtraType;
        ParseFilterBrace1(config);
    }
    private void OnAdvanceStep4(System.Object data) {
        IndexPair pair = (IndexPair)data;
        if (AlwaysMatchesA(pair)) {
            AdvanceStep4(EntityId, pair.SecondIndex);
        }
    }
    private void OnRewindStep5B(System.Object data) {
        IndexPair pair = (IndexPair)data;
        if (IsMatchD(pair)) {
            RewindStep5(EntityId, pair.SecondIndex);
        }
    }
    /// <summary>
    /// Pairs the mismatch handler OnRewindStep5C with ParseFilterK0. With a split of {"4", ...},
    /// RewindStep5 runs for events whose FirstIndex is not 4, and for none if part 0 is "0".
    /// </summary>
    public override void AttachSlot25(Int32 id) {
        AttachSlot01(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.CastTormentInter, new Action<System.Object>(OnRewindStep5C));
        String config = Entity.ExtraType;
        ParseFilterK0(config);
    }
    private Boolean IsMatchC(IndexPair pair) {
        if (filter.FirstIndex == 0 || filter.FirstIndex == pair.FirstIndex) {
            return true;
        }
        return false;
    }
    public virtual void EnterLandTransitionRetry(Int32 id) {
        AttachSlot27(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Land_IsTransition, new Action<System.Object>(OnSeekStep));
        String config = Entity.ExtraType;
        ParseFilterB0(config);
    }
    private void ParseFilterByte0(String config) {
        String[] parts = StringFieldParser.SplitByUnderscore(config);
        filter = new IndexPair();
        filter.FirstIndex = Int32.Parse(parts[0]);
    }
    /// <summary>
    /// Index 0 of the SplitByDelimiterL result; used only by EnterBreakRockTask.
    /// </summary>
    private void ParseFilterL0(String config) {
        String[] parts = StringFieldParser.SplitByDelimiterL(config);
        filter = new IndexPair();
        filter.FirstIndex = Int32.Parse(parts[0]);
    }
    private void OnPauseStep(System.Object data) {
        IndexPair pair = (IndexPair)data;
        if (NeverMatchesB(pair)) {
            PauseStep(EntityId, pair.SecondIndex);
        }
    }
    public virtual void EnterCustomTask(Int32 id) {
        AttachSlot26(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.On_UISyn, new Action<System.Object>(OnRewindStepB));
        String config = Entity.ExtraType;
        ParseFilterE1(config);
    }
    public virtual void EnterCustomTaskAlt(Int32 id) {
        AttachSlot22(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.UnlockStory, new Action<System.Object>(OnRewindStep8));
        String config = Entity.ExtraType;
        ParseFilterDollar1(config);
    }
    public override void AttachSlot14(Int32 id) {
        // This override chains to base.AttachSlot14, the base version of the same slot, before it
        // subscribes.
        base.AttachSlot14(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Achieve_GetGold, new Action<System.Object>(OnRewindStepA));
        String config = Entity.ExtraType;
        ParseFilterUnderscore0(config);
    }
    private Boolean IsMatchD(IndexPair pair) {
        if (filter.FirstIndex == 0 || filter.FirstIndex == pair.FirstIndex) {
            return true;
        }
        return false;
    }
    private void OnRewindStep5C(System.Object data) {
        IndexPair pair = (IndexPair)data;
        if (IsMismatchA(pair)) {
            RewindStep5(EntityId, pair.SecondIndex);
        }
    }
    /// <summary>
    /// Reached from EnterTeamFitTask and the AttachSlot16 override. Both parsers they use, F0 and
    /// G0, take part 0 of the underscore split.
    /// </summary>
    private void OnResumeStep2(System.Object data) {
        IndexPair pair = (IndexPair)data;
        if (IsMatchC(pair)) {
            ResumeStep2(EntityId, pair.SecondIndex);
        }
    }
    /// <summary>
    /// Mismatch-gated and shared by EnterDelayedUnlockEvent, EnterServerListUpdate and
    /// EnterCustomTaskAlt. Their parsers read different splits and indices into the same field.
    /// </summary>
    private void OnRewindStep8(System.Object data) {
        IndexPair pair = (IndexPair)data;
        if (IsMismatchB(pair)) {
            RewindStep8(EntityId, pair.SecondIndex);
        }
    }
    public override void AttachSlot21(Int32 id) {
        AttachSlot17(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.CastSkill, new Action<System.Object>(OnAdvanceStep7));
        String config = Entity.ExtraType;
        ParseFilterF0(config);
    }
    /// <summary>
    /// Index 0 of the SplitByZ result; used by EnterDelayedUnlockEvent and EnterAbsorbGoldSkill.
    /// </summary>
    private void ParseFilterZ0(String config) {
        String[] parts = StringFieldParser.SplitByZ(config);
        filter = new IndexPair();
        filter.FirstIndex = Int32.Parse(parts[0]);
    }
    private void OnResumeStep3(System.Object data) {
        IndexPair pair = (IndexPair)data;
        if (AlwaysMatchesB(pair)) {
            ResumeStep3(EntityId, pair.SecondIndex);
        }
    }
    public virtual void EnterSecondaryTask(Int32 id) {
        // base.AttachSlot03 bypasses the override, so this path does not register OnRewindStep5A
        // for Artifact_ProRateAdd and does not run ParseFilterK1.
        base.AttachSlot03(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.ExpandLand, new Action<System.Object>(OnAdvanceStep3));
        String config = Entity.ExtraType;
        ParseFilterL1(config);
    }
    private void OnRewindStepB(System.Object data) {
        IndexPair pair = (IndexPair)data;
        if (NeverMatchesA(pair)) {
            RewindStep(EntityId, pair.SecondIndex);
        }
    }
    public virtual void EnterAbsorbGoldSkill(Int32 id) {
        AttachSlot07(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Skill_AbsorGold, new Action<System.Object>(OnSeekStep));
        String config = Entity.ExtraType;
        ParseFilterZ0(config);
    }
    private void ParseFilterE1Alt(String config) {
        String[] parts = StringFieldParser.SplitByUnderscore(config);
        filter = new IndexPair();
        filter.FirstIndex = Int32.Parse(parts[1]);
    }
    /// <summary>
    /// Index 0 of the SplitByBracket result; used by EnterServerListUpdate and EnterRewardTask.
    /// </summary>
    private void ParseFilterBracket0(String config) {
        String[] parts = StringFieldParser.SplitByBracket(config);
        filter = new IndexPair();
        filter.FirstIndex = Int32.Parse(parts[0]);
    }
    public virtual void EnterRewardTask(Int32 id) {
        AttachSlot18(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.AddDragonSoul, new Action<System.Object>(OnAdvanceStep4));
        String config = Entity.ExtraType;
        ParseFilterBracket0(config);
    }
    public virtual void EnterSetInfluenceTest(Int32 id) {
        AttachSlot29(id);
        // With ParseFilterDollar1 and the IsMatchD gate, RewindStep5 runs when the event's
        // FirstIndex equals the second dollar-split part, or for any event when that part parses
        // to 0.
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Test_SetInfluence, new Action<System.Object>(OnRewindStep5B));
        String config = Entity.ExtraType;
        ParseFilterDollar1(config);
    }
    /// <summary>
    /// Runs only when AttachSlot16 is dispatched virtually. Both calls in this class go through
    /// base.AttachSlot16, so neither of them reaches this method.
    /// </summary>
    public override void AttachSlot16(Int32 id) {
        AttachSlot20(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.CallBigCounter_10s, new Action<System.Object>(OnResumeStep2));
        String config = Entity.ExtraType;
        ParseFilterG0(config);
    }
    /// <summary>
    /// Only user of ParseFilterC1, so its filter is the second part of the SplitByDelimiterC
    /// result. It shares the Gold_Change handler with the CastSkill subscription in AttachSlot21.
    /// </summary>
    public virtual void EnterGetGoldAltTask(Int32 id) {
        AttachSlot04(id);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback(GameEventId.Gold_Change, new Action<System.Object>(OnAdvanceStep7));
        String config = Entity.ExtraType;
        ParseFilterC1(config);
    }
}
#pragma warning restore 0618
