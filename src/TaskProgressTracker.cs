/*
 * Builds StageResult reports from incoming ComponentData messages, and prepares the panel for one
 * of many GameEventId values. Each Raise method and the two initializer overrides assign Key, run
 * one StagePanelBase initializer, and then split State.ExtraType with a StringFieldParser helper.
 * Every helper also replaces lastData. The OnTaskStep handlers and OnMessageReceived share one
 * pattern: cast the message, test its Id with one of four gates, and on success pass OnComplete a
 * StageResult whose Score is a constant fixed by the handler. The handlers differ only in that
 * gate and that constant, and the Raise methods differ only in key, initializer and parser.
 */
using System;

[KeyName("getGold")]
public class TaskProgressTracker : StagePanelBase
{
	/// <summary>
	/// Every parse helper replaces this with a new ComponentData, so after any Raise or initializer
	/// call it holds the instance made by that call's helper.
	/// </summary>
	private ComponentData lastData;

	/// <summary>
	/// Score 8 handler gated by DeniesAccess. A result is sent only when DeniesAccess(id) returns
	/// true; on false the method ends without calling OnComplete.
	/// </summary>
	protected virtual void OnTaskStep8Primary(object message)
	{
		// A message that is not a ComponentData throws InvalidCastException here, and a null
		// message throws NullReferenceException here or at data.Id. The same holds in every
		// handler below.
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (DeniesAccess(id))
		{
			// Stars takes StageId, Score is this handler's constant and Bonus copies data.Amount.
			// For example, StageId 3 and Amount 50 report Stars 3, Score 8, Bonus 50.
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 8,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	private void ParseByZAlt(string text)
	{
		StringFieldParser.SplitByZ(text);
		lastData = new ComponentData();
	}

	/// <summary>
	/// Score 4 handler gated by PassesTimeGate. OnTaskStep4Tertiary is built the same way, while
	/// OnTaskStep4Secondary tests IsBlocked instead.
	/// </summary>
	protected virtual void OnTaskStep4Primary(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (PassesTimeGate(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 4,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	/// <summary>
	/// Score 3 handler gated by DeniesAccess. The Secondary and Tertiary score 3 handlers use
	/// PassesTimeGate and IsAccessAllowed.
	/// </summary>
	protected virtual void OnTaskStep3Primary(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (DeniesAccess(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 3,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	/// <summary>
	/// Each Raise method does three things in order. It sets Key, runs one of the base initializers
	/// (Initialize, InitializeFromKey, InitializeFromIndex or InitializeFromSlot), then parses
	/// State.ExtraType with one delimiter helper.
	/// </summary>
	public virtual void RaiseEventMinus66(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Skill_ExtraTurnNum;
		// Calling base.Initialize instead of Initialize skips this class's override. Key therefore
		// keeps Skill_ExtraTurnNum rather than becoming Event_Net_SetNed, and only ParseDelimiterC
		// runs on ExtraType.
		base.Initialize(stageId, onComplete);
		// ExtraType is read only after the base initializer returns; this is the only method that
		// uses ParseDelimiterC.
		ParseDelimiterC(State.ExtraType);
	}

	public virtual void RaiseEventMinus26(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Skill_ExtraAngel;
		// base.InitializeFromKey likewise bypasses the override further down, which would
		// otherwise set Key to Event_Task_GetGold and parse with ParseByUnderscore.
		base.InitializeFromKey(stageId, onComplete);
		ParseDelimiterB(State.ExtraType);
	}

	/// <summary>
	/// Like ParseDelimiterB, D, G, GAlt, I, M, O, P, PAlt and Q, ParseByUnderscore,
	/// ParseByUnderscoreAlt and ParseByByteDelimiter, this calls SplitByUnderscore. Swapping one of
	/// these for another in a Raise method leaves the parse unchanged.
	/// </summary>
	private void ParseDelimiterH(string text)
	{
		StringFieldParser.SplitByUnderscore(text);
		lastData = new ComponentData();
	}

	/// <summary>
	/// Same initializer and parser as RaiseEventMinus26; only Key differs.
	/// </summary>
	public virtual void RaiseEventMinus125(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Skill_UseSatellite;
		base.InitializeFromKey(stageId, onComplete);
		ParseDelimiterB(State.ExtraType);
	}

	/// <summary>
	/// Same gate and score as OnTaskStep8Primary, so either reports Score 8 for the same message.
	/// </summary>
	protected virtual void OnTaskStep8Secondary(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (DeniesAccess(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 8,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	private void ParseByUnderscoreAlt(string text)
	{
		StringFieldParser.SplitByUnderscore(text);
		lastData = new ComponentData();
	}

	/// <summary>
	/// Shared by RaiseEventMinus27 and RaiseEventMinus59, the only callers of SplitByDelimiterS.
	/// </summary>
	private void ParseDelimiterS(string text)
	{
		StringFieldParser.SplitByDelimiterS(text);
		lastData = new ComponentData();
	}

	/// <summary>
	/// Overrides the base message hook and reports Score 2 when IsAccessAllowed(id) is true.
	/// OnTaskStep2Secondary gives the same score through DeniesAccess.
	/// </summary>
	protected override void OnMessageReceived(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (IsAccessAllowed(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 2,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	public virtual void RaiseEventMinus109(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Skill_UseFirecracker;
		base.InitializeFromIndex(stageId, onComplete);
		ParseDelimiterG(State.ExtraType);
	}

	/// <summary>
	/// Shares Skill_CoutinuationWink with RaiseEventMinus9B. This one initializes through
	/// InitializeFromIndex and parses with ParseDelimiterG, while 9B uses InitializeFromKey and
	/// ParseDelimiterPAlt; both parsers call SplitByUnderscore.
	/// </summary>
	public virtual void RaiseEventMinus9A(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Skill_CoutinuationWink;
		base.InitializeFromIndex(stageId, onComplete);
		ParseDelimiterG(State.ExtraType);
	}

	/// <summary>
	/// ParseDelimiterI also serves RaiseSkillAddDurableNumEvent.
	/// </summary>
	public virtual void RaiseEventMinus45(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Net_UserEnter;
		base.InitializeFromKey(stageId, onComplete);
		ParseDelimiterI(State.ExtraType);
	}

	public virtual void RaiseEventMinus115(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Achieve_NewFish;
		base.Initialize(stageId, onComplete);
		// ParseByZ and ParseByZAlt are the two SplitByZ helpers; RaiseEventMinus22 uses this one
		// as well.
		ParseByZ(State.ExtraType);
	}

	protected virtual void OnTaskStep5Primary(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (PassesTimeGate(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 5,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	public virtual void RaiseEventMinus77(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.SevenNewbieTask_Do;
		// InitializeFromSlot also starts RaiseEventMinus118, 122, 35 and 22, RaiseEventPlus115 and
		// RaiseUserLoginEvent.
		base.InitializeFromSlot(stageId, onComplete);
		ParseDelimiterP(State.ExtraType);
	}

	protected virtual void OnTaskStep2Secondary(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (DeniesAccess(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 2,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	public virtual void RaiseEventMinus27(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Net_SceneEvent;
		base.Initialize(stageId, onComplete);
		ParseDelimiterS(State.ExtraType);
	}

	/// <summary>
	/// The only handler that reports Score 0. StageId 2 and Amount 10 send Stars 2, Score 0, Bonus
	/// 10, so a zero score still reaches OnComplete when IsAccessAllowed(id) holds.
	/// </summary>
	protected virtual void OnTaskStep0(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (IsAccessAllowed(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 0,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	public virtual void RaiseEventMinus70(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Net_Locked;
		base.Initialize(stageId, onComplete);
		// Only caller of ParseDelimiterL, the one helper that uses SplitByDelimiterL.
		ParseDelimiterL(State.ExtraType);
	}

	public virtual void RaiseEventMinus9B(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Skill_CoutinuationWink;
		base.InitializeFromKey(stageId, onComplete);
		ParseDelimiterPAlt(State.ExtraType);
	}

	private void ParseDelimiterB(string text)
	{
		StringFieldParser.SplitByUnderscore(text);
		lastData = new ComponentData();
	}

	public virtual void RaiseEventMinus18(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Skill_LefShowtUpdate;
		base.Initialize(stageId, onComplete);
		// ParseByPercent, the SplitByPercent helper, is also used by RaiseTaskJumpNumEvent.
		ParseByPercent(State.ExtraType);
	}

	private void ParseDelimiterO(string text)
	{
		StringFieldParser.SplitByUnderscore(text);
		lastData = new ComponentData();
	}

	private void ParseDelimiterG(string text)
	{
		StringFieldParser.SplitByUnderscore(text);
		lastData = new ComponentData();
	}

	/// <summary>
	/// Only caller of ParseByByteDelimiter, which calls SplitByUnderscore.
	/// </summary>
	public virtual void RaiseEventMinus118(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Skill_CutShowtUpdate;
		base.InitializeFromSlot(stageId, onComplete);
		ParseByByteDelimiter(State.ExtraType);
	}

	public virtual void RaiseBattleTaskEvent(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_BattleTask;
		base.Initialize(stageId, onComplete);
		ParseDelimiterO(State.ExtraType);
	}

	/// <summary>
	/// ParseDelimiterG is shared with RaiseEventMinus109 and RaiseEventMinus9A.
	/// </summary>
	public virtual void RaiseSendBulletSuccessEvent(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Game_SendBulletSuccess;
		base.InitializeFromKey(stageId, onComplete);
		ParseDelimiterG(State.ExtraType);
	}

	/// <summary>
	/// A virtual call to InitializeFromKey on this object lands here and sets Key to
	/// Event_Task_GetGold. The Raise methods that call base.InitializeFromKey directly never reach
	/// this code.
	/// </summary>
	public override void InitializeFromKey(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Task_GetGold;
		// This must be the base call, since calling InitializeFromKey here would re-enter this
		// override without end.
		base.InitializeFromKey(stageId, onComplete);
		ParseByUnderscore(State.ExtraType);
	}

	private void ParseByByteDelimiter(string text)
	{
		StringFieldParser.SplitByUnderscore(text);
		lastData = new ComponentData();
	}

	/// <summary>
	/// Score 4 variant gated by IsBlocked rather than PassesTimeGate.
	/// </summary>
	protected virtual void OnTaskStep4Secondary(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (IsBlocked(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 4,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	private void ParseByUnderscore(string text)
	{
		StringFieldParser.SplitByUnderscore(text);
		lastData = new ComponentData();
	}

	protected virtual void OnTaskStep3Secondary(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (PassesTimeGate(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 3,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	protected virtual void OnTaskStep5Secondary(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (PassesTimeGate(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 5,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	/// <summary>
	/// Sets Event_Net_SetNed and parses with ParseDelimiterGAlt, which RaiseEventMinus53 and
	/// RaiseEventMinus35 also use with other keys. As above, the base call prevents re-entry.
	/// </summary>
	public override void Initialize(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Net_SetNed;
		base.Initialize(stageId, onComplete);
		ParseDelimiterGAlt(State.ExtraType);
	}

	/// <summary>
	/// ParseDelimiterPAlt is shared with RaiseEventMinus9B.
	/// </summary>
	public virtual void RaiseUserLoginEvent(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Net_UserLogin;
		base.InitializeFromSlot(stageId, onComplete);
		ParseDelimiterPAlt(State.ExtraType);
	}

	public virtual void RaiseEventMinus10(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Skill_ExtraAddGold;
		base.InitializeFromKey(stageId, onComplete);
		ParseByZAlt(State.ExtraType);
	}

	private void ParseDelimiterQ(string text)
	{
		StringFieldParser.SplitByUnderscore(text);
		lastData = new ComponentData();
	}

	private void ParseByPercent(string text)
	{
		StringFieldParser.SplitByPercent(text);
		lastData = new ComponentData();
	}

	/// <summary>
	/// One of five Score 1 handlers. Primary and Tertiary use DeniesAccess, Secondary and Quinary
	/// use IsBlocked, and Quaternary uses PassesTimeGate.
	/// </summary>
	protected virtual void OnTaskStep1Primary(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (DeniesAccess(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 1,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	protected virtual void OnTaskStep1Secondary(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (IsBlocked(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 1,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	private void ParseDelimiterM(string text)
	{
		StringFieldParser.SplitByUnderscore(text);
		lastData = new ComponentData();
	}

	/// <summary>
	/// Only caller of ParseDelimiterD.
	/// </summary>
	public virtual void RaiseEventMinus29(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Cpuation_FrogJump;
		base.InitializeFromKey(stageId, onComplete);
		ParseDelimiterD(State.ExtraType);
	}

	public virtual void RaiseEventMinus122(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Skill_ExtraGotoTable;
		base.InitializeFromSlot(stageId, onComplete);
		ParseDelimiterB(State.ExtraType);
	}

	private void ParseDelimiterGAlt(string text)
	{
		StringFieldParser.SplitByUnderscore(text);
		lastData = new ComponentData();
	}

	/// <summary>
	/// Score 6 handler gated by DeniesAccess; OnTaskStep6Primary reports the same score through
	/// IsBlocked.
	/// </summary>
	protected virtual void OnTaskStep6Secondary(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (DeniesAccess(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 6,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	public virtual void RaiseEventMinus35(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Cpuation_WinkNum;
		base.InitializeFromSlot(stageId, onComplete);
		ParseDelimiterGAlt(State.ExtraType);
	}

	protected virtual void OnTaskStep3Tertiary(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		// Reports only when IsAccessAllowed(id) returns true. The Primary score 3 handler instead
		// reports when DeniesAccess returns true.
		if (IsAccessAllowed(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 3,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	/// <summary>
	/// Uses ParseByUnderscore, the same helper as the InitializeFromKey override.
	/// </summary>
	public virtual void RaiseEventPlus115(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Task_WorldChallenge;
		base.InitializeFromSlot(stageId, onComplete);
		ParseByUnderscore(State.ExtraType);
	}

	public virtual void RaiseTaskJumpNumEvent(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Task_JumpNum;
		base.Initialize(stageId, onComplete);
		ParseByPercent(State.ExtraType);
	}

	private void ParseDelimiterI(string text)
	{
		StringFieldParser.SplitByUnderscore(text);
		lastData = new ComponentData();
	}

	private void ParseDelimiterD(string text)
	{
		StringFieldParser.SplitByUnderscore(text);
		lastData = new ComponentData();
	}

	private void ParseDelimiterPAlt(string text)
	{
		StringFieldParser.SplitByUnderscore(text);
		lastData = new ComponentData();
	}

	protected virtual void OnTaskStep4Tertiary(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (PassesTimeGate(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 4,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	public virtual void RaiseEventMinus53(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Net_ClearNed;
		base.Initialize(stageId, onComplete);
		ParseDelimiterGAlt(State.ExtraType);
	}

	public virtual void RaiseEventMinus59(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Net_Lock;
		base.Initialize(stageId, onComplete);
		ParseDelimiterS(State.ExtraType);
	}

	private void ParseDelimiterP(string text)
	{
		StringFieldParser.SplitByUnderscore(text);
		lastData = new ComponentData();
	}

	public virtual void RaiseEventMinus22(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Cpuation_RatioUpdate;
		base.InitializeFromSlot(stageId, onComplete);
		ParseByZ(State.ExtraType);
	}

	protected virtual void OnTaskStep6Primary(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (IsBlocked(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 6,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	private void ParseByZ(string text)
	{
		StringFieldParser.SplitByZ(text);
		lastData = new ComponentData();
	}

	/// <summary>
	/// ParseDelimiterH has no other caller.
	/// </summary>
	public virtual void RaiseAchievePitEvent(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Achieve_Pit;
		base.InitializeFromKey(stageId, onComplete);
		ParseDelimiterH(State.ExtraType);
	}

	protected virtual void OnTaskStep1Tertiary(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (DeniesAccess(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 1,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	/// <summary>
	/// ParseDelimiterM is used only here.
	/// </summary>
	public virtual void RaiseEventMinus117(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Minus117;
		base.InitializeFromKey(stageId, onComplete);
		ParseDelimiterM(State.ExtraType);
	}

	private void ParseDelimiterC(string text)
	{
		StringFieldParser.SplitByDelimiterC(text);
		lastData = new ComponentData();
	}

	/// <summary>
	/// The only Score 7 handler, gated by PassesTimeGate. StageId 5 with Amount 0 still reports
	/// Stars 5, Score 7, Bonus 0.
	/// </summary>
	protected virtual void OnTaskStep7(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (PassesTimeGate(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 7,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	protected virtual void OnTaskStep1Quaternary(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (PassesTimeGate(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 1,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	private void ParseDelimiterL(string text)
	{
		StringFieldParser.SplitByDelimiterL(text);
		lastData = new ComponentData();
	}

	/// <summary>
	/// Score 5 variant gated by IsBlocked, while the Primary and Secondary score 5 handlers both
	/// use PassesTimeGate.
	/// </summary>
	protected virtual void OnTaskStep5Tertiary(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (IsBlocked(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 5,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	public virtual void RaiseSkillAddDurableNumEvent(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Skill_AddDurableNum;
		base.Initialize(stageId, onComplete);
		ParseDelimiterI(State.ExtraType);
	}

	protected virtual void OnTaskStep1Quinary(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (IsBlocked(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 1,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}

	/// <summary>
	/// Only caller of ParseDelimiterQ.
	/// </summary>
	public virtual void RaiseEventMinus60(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Minus60;
		base.Initialize(stageId, onComplete);
		ParseDelimiterQ(State.ExtraType);
	}

	/// <summary>
	/// ParseByUnderscoreAlt is used only here.
	/// </summary>
	public virtual void RaiseAchieveBreakRockEvent(int stageId, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Achieve_BreakRock;
		base.InitializeFromKey(stageId, onComplete);
		ParseByUnderscoreAlt(State.ExtraType);
	}

	/// <summary>
	/// Score 8 handler gated by IsAccessAllowed, where the other two score 8 handlers use
	/// DeniesAccess.
	/// </summary>
	protected virtual void OnTaskStep8Tertiary(object message)
	{
		ComponentData data = (ComponentData)message;
		int id = data.Id;
		if (IsAccessAllowed(id))
		{
			StageResult obj = new StageResult
			{
				Stars = StageId,
				Score = 8,
				Bonus = data.Amount
			};
			OnComplete(obj);
		}
	}
}
