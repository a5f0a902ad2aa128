/*
 * Sets up a stage panel from a settings string and reports completion when an incoming message
 * matches it. Each Dispatch or Initialize method sets Key to an event id, runs one of the base
 * initializers, then parses State.ExtraType with one of the ParseParameters methods into the
 * shared range field, replacing whatever an earlier call stored. The Raise methods and
 * OnMessageReceived cast the message to IntPair and test its FirstValue and SecondValue against
 * range through small comparison helpers. They then check its Id with a base gate and, on success,
 * pass a StageResult to OnComplete. The most recent parse decides every later comparison.
 */
using System;
using UnityEngine;

[KeyNameAttribute("fit")]
public class RangeTriggerController : StagePanelBase
{
	/// <summary>
	/// Configured pair that incoming values are compared against. Every parse method assigns a
	/// fresh IntPair here, so only the last Dispatch or Initialize call counts. In the Matches
	/// helpers, zero in either slot admits any value.
	/// </summary>
	private IntPair range;

	private void ParseParametersDollar(string parameters)
	{
		string[] array = StringFieldParser.SplitByDollar(parameters);
		// range is replaced before parsing. If int.Parse then throws (FormatException for
		// non-numeric text, OverflowException outside the int range), the field keeps this new
		// pair rather than the previous setting.
		range = new IntPair();
		// Index 1 feeds both slots, so SplitByDollar must return at least two fields or this
		// throws IndexOutOfRangeException. Fields ["2", "7"] leave range at (7, 7).
		range.FirstValue = int.Parse(array[1]);
		range.SecondValue = int.Parse(array[1]);
	}

	protected virtual void RaiseFirstRangeEvent(object message)
	{
		// A message of another type throws InvalidCastException here, and a null message fails on
		// this line or the next, before any comparison runs.
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		// && short-circuits left to right, so the id gate is evaluated only after both value
		// helpers have returned true.
		if(FirstLooseCheckA(funType.FirstValue)
			&& SecondMatchesA(funType.SecondValue)
			&& IsAccessAllowed(id))
		{
			// Every result built in this class carries StageId in Stars. The handlers differ only
			// in the 0/1 values they put in Score and Bonus, here both 1.
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 1;
			fsData.Bonus = 1;
			// Nothing records that completion already happened, so each matching message produces
			// another OnComplete call.
			OnComplete(fsData);
		}
	}

	private bool FirstStrictCheckD(int value)
	{
		return (range.FirstValue == value || range.FirstValue == 0) && false;
	}

	/// <summary>
	/// Calling base.InitializeFromSlot bypasses this class's InitializeFromSlot override. That
	/// override would otherwise reset Key to Event_Task_Range and parse with ParseParametersBracket
	/// instead of ParseParametersE.
	/// </summary>
	public virtual void DispatchPrimaryEvent(int id, Action<StageResult> onComplete)
	{
		// Key is assigned before the base initializer, so if that initializer reads Key it sees
		// this event id.
		Key = GameEventId.Event_Game_LocalBulPower;
		base.InitializeFromSlot(id, onComplete);
		// Parsing comes after base initialization because State, and so State.ExtraType, is
		// populated there. Reversing the two lines would read stale or missing settings.
		ParseParametersE(State.ExtraType);
	}

	/// <summary>
	/// Zero in range.SecondValue admits anything. With range (4, 0) any second value passes; with
	/// (4, 6) only 6 passes and 5 returns false.
	/// </summary>
	private bool SecondMatchesA(int value)
	{
		if(range.SecondValue == value || range.SecondValue == 0)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Fields are mapped in reverse: ["3", "8"] gives FirstValue 8 and SecondValue 3. At least two
	/// fields are required.
	/// </summary>
	private void ParseParametersBracket(string parameters)
	{
		string[] array = StringFieldParser.SplitByBracket(parameters);
		range = new IntPair();
		range.FirstValue = int.Parse(array[1]);
		range.SecondValue = int.Parse(array[0]);
	}

	protected virtual void RaiseSecondRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		if(FirstStrictCheckA(funType.FirstValue)
			&& SecondStrictCheckA(funType.SecondValue)
			&& IsBlocked(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 0;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}

	protected virtual void RaiseThirdRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		// FirstDiffersA passes only when range.FirstValue is nonzero and differs from the message.
		// This is the inverse of the Matches helpers.
		if(FirstDiffersA(funType.FirstValue)
			&& SecondLooseCheckA(funType.SecondValue)
			&& PassesTimeGate(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 0;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}

	/// <summary>
	/// Inverse of SecondMatchesA: a zero setting makes it return false for every value. With
	/// range.SecondValue 6, it returns true for 5 and false for 6.
	/// </summary>
	private bool SecondDiffersC(int value)
	{
		if(range.SecondValue == value || range.SecondValue == 0)
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Only the first field is read and copied into both slots, so ["5", "9"] gives (5, 5). A
	/// single field is enough because index 1 is never read.
	/// </summary>
	private void ParseParametersG(string parameters)
	{
		string[] array = StringFieldParser.SplitByUnderscore(parameters);
		range = new IntPair();
		range.FirstValue = int.Parse(array[0]);
		range.SecondValue = int.Parse(array[0]);
	}

	private bool SecondLooseCheckG(int value)
	{
		return range.SecondValue != value && range.SecondValue != 0 || true;
	}

	/// <summary>
	/// In-order mapping: ["5", "9"] gives FirstValue 5 and SecondValue 9. Fewer than two fields
	/// throws IndexOutOfRangeException.
	/// </summary>
	private void ParseParametersB(string parameters)
	{
		string[] array = StringFieldParser.SplitByUnderscore(parameters);
		range = new IntPair();
		range.FirstValue = int.Parse(array[0]);
		range.SecondValue = int.Parse(array[1]);
	}

	/// <summary>
	/// Same field mapping as ParseParametersB.
	/// </summary>
	private void ParseParametersBSecond(string parameters)
	{
		string[] array = StringFieldParser.SplitByUnderscore(parameters);
		range = new IntPair();
		range.FirstValue = int.Parse(array[0]);
		range.SecondValue = int.Parse(array[1]);
	}

	/// <summary>
	/// Like DispatchPrimaryEvent, this goes through the base slot initializer rather than this
	/// class's override. It then reads only the first field via ParseParametersByte.
	/// </summary>
	public virtual void DispatchSecondaryEvent(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Task_Imprison;
		base.InitializeFromSlot(id, onComplete);
		ParseParametersByte(State.ExtraType);
	}

	/// <summary>
	/// The first field goes into both slots, as in ParseParametersG.
	/// </summary>
	private void ParseParametersByte(string parameters)
	{
		string[] array = StringFieldParser.SplitByUnderscore(parameters);
		range = new IntPair();
		range.FirstValue = int.Parse(array[0]);
		range.SecondValue = int.Parse(array[0]);
	}

	/// <summary>
	/// Zero-admits-all equality test on the second slot, used by RaiseTwelfthRangeEvent.
	/// </summary>
	private bool SecondMatchesE(int value)
	{
		if(range.SecondValue == value || range.SecondValue == 0)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Fields come from SplitByBraceOpen and are mapped in order, as in ParseParametersB.
	/// </summary>
	private void ParseParametersBrace(string parameters)
	{
		string[] array = StringFieldParser.SplitByBraceOpen(parameters);
		range = new IntPair();
		range.FirstValue = int.Parse(array[0]);
		range.SecondValue = int.Parse(array[1]);
	}

	private bool FirstLooseCheckE(int value)
	{
		return range.FirstValue != value && range.FirstValue != 0 || true;
	}

	protected virtual void RaiseFourthRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		// The gate here is IsBlocked rather than IsAccessAllowed, and the result reports Score 1
		// with Bonus 0.
		if(FirstMatchesA(funType.FirstValue)
			&& SecondLooseCheckB(funType.SecondValue)
			&& IsBlocked(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 1;
			fsData.Bonus = 0;
			OnComplete(fsData);
		}
	}

	private bool SecondStrictCheckA(int value)
	{
		return (range.SecondValue == value || range.SecondValue == 0) && false;
	}

	protected virtual void RaiseFifthRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		// Both helpers admit anything for a zero setting, so with range (0, 0) only PassesTimeGate
		// decides. With (2, 0), a message (2, 9) reaches the gate and (3, 9) does not.
		if(FirstMatchesB(funType.FirstValue)
			&& SecondMatchesB(funType.SecondValue)
			&& PassesTimeGate(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 0;
			fsData.Bonus = 0;
			OnComplete(fsData);
		}
	}

	/// <summary>
	/// Uses base.InitializeFromKey directly, skipping this class's override. That override would
	/// set Key to Event_Task_Fit and parse two underscore fields.
	/// </summary>
	public virtual void DispatchTertiaryEvent(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Achieve_EnergyMax;
		base.InitializeFromKey(id, onComplete);
		ParseParametersZ(State.ExtraType);
	}

	protected virtual void RaiseSixthRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		// SecondMatchesC applies the same zero-admits-all rule to the second slot before
		// PassesTimeGate sees the id.
		if(FirstLooseCheckB(funType.FirstValue)
			&& SecondMatchesC(funType.SecondValue)
			&& PassesTimeGate(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 0;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}

	protected virtual void RaiseSeventhRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		if(FirstStrictCheckB(funType.FirstValue)
			&& SecondStrictCheckA(funType.SecondValue)
			&& IsAccessAllowed(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 1;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}

	/// <summary>
	/// Reversed mapping: ["2", "6"] gives FirstValue 6 and SecondValue 2.
	/// </summary>
	private void ParseParametersI(string parameters)
	{
		string[] array = StringFieldParser.SplitByUnderscore(parameters);
		range = new IntPair();
		range.FirstValue = int.Parse(array[1]);
		range.SecondValue = int.Parse(array[0]);
	}

	/// <summary>
	/// With range.FirstValue 4, value 7 returns true and 4 returns false. With 0 configured, every
	/// value returns false.
	/// </summary>
	private bool FirstDiffersB(int value)
	{
		if(range.FirstValue == value || range.FirstValue == 0)
		{
			return false;
		}

		return true;
	}

	protected virtual void RaiseEighthRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		// Fires only when both configured values are nonzero, both differ from the message, and
		// DeniesAccess returns true for the id. Any zero setting stops it at the first or second
		// helper.
		if(FirstDiffersB(funType.FirstValue)
			&& SecondDiffersA(funType.SecondValue)
			&& DeniesAccess(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 1;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}

	/// <summary>
	/// Because this overrides the base method, any caller of InitializeFromKey on this type gets
	/// Event_Task_Fit and an in-order two-field parse. Dispatch methods wanting another key call
	/// base.InitializeFromKey to avoid it.
	/// </summary>
	public override void InitializeFromKey(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Task_Fit;
		base.InitializeFromKey(id, onComplete);
		ParseParametersUnderscore(State.ExtraType);
	}

	/// <summary>
	/// base.InitializeFromIndex skips this class's InitializeFromIndex override, which would set
	/// Net_UserLogin and parse with dollars.
	/// </summary>
	public virtual void DispatchUnlockNpcEvent(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Achieve_UnlockNpc;
		base.InitializeFromIndex(id, onComplete);
		ParseParametersJ(State.ExtraType);
	}

	/// <summary>
	/// Shares its event id with DispatchDayVideoReplayEvent. This one stores the first field in
	/// both slots, while the replay version stores the second.
	/// </summary>
	public virtual void DispatchDayVideoEvent(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Ad_DayShowVideo;
		base.InitializeFromIndex(id, onComplete);
		ParseParametersJ(State.ExtraType);
	}

	protected virtual void RaiseNinthRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		if(FirstLooseCheckC(funType.FirstValue)
			&& SecondLooseCheckC(funType.SecondValue)
			&& IsAccessAllowed(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 1;
			fsData.Bonus = 0;
			OnComplete(fsData);
		}
	}

	protected virtual void RaiseTenthRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		// With range (2, 0), a message (2, 9) passes both helpers and reaches PassesTimeGate; (3,
		// 9) stops at FirstMatchesC.
		if(FirstMatchesC(funType.FirstValue)
			&& SecondMatchesD(funType.SecondValue)
			&& PassesTimeGate(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 1;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}

	protected virtual void RaiseEleventhRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		// FirstMatchesD admits the configured first value or anything when it is zero. The result
		// reports Score 0 and Bonus 1.
		if(FirstMatchesD(funType.FirstValue)
			&& SecondLooseCheckB(funType.SecondValue)
			&& PassesTimeGate(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 0;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}

	protected virtual void RaiseTwelfthRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		if(FirstStrictCheckA(funType.FirstValue)
			&& SecondMatchesE(funType.SecondValue)
			&& PassesTimeGate(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 1;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}

	private bool SecondLooseCheckC(int value)
	{
		return range.SecondValue != value && range.SecondValue != 0 || true;
	}

	protected virtual void RaiseThirteenthRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		if(FirstLooseCheckB(funType.FirstValue)
			&& SecondLooseCheckD(funType.SecondValue)
			&& IsBlocked(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 1;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}

	/// <summary>
	/// base.Initialize is not one of the three initializers overridden here, so no override
	/// intervenes. ParseParametersE then puts the second field in both slots.
	/// </summary>
	public virtual void DispatchPitDeadEvent(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Task_PitDeadNum;
		base.Initialize(id, onComplete);
		ParseParametersE(State.ExtraType);
	}

	private bool SecondStrictCheckB(int value)
	{
		return (range.SecondValue == value || range.SecondValue == 0) && false;
	}

	private bool FirstLooseCheckC(int value)
	{
		return range.FirstValue != value && range.FirstValue != 0 || true;
	}

	/// <summary>
	/// Zero-admits-all test on the second slot, shared by OnMessageReceived and
	/// RaiseTwentyFirstRangeEvent.
	/// </summary>
	private bool SecondMatchesF(int value)
	{
		if(range.SecondValue == value || range.SecondValue == 0)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Zero-admits-all test on the first slot, used only by OnMessageReceived.
	/// </summary>
	private bool FirstMatchesE(int value)
	{
		if(range.FirstValue == value || range.FirstValue == 0)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Used only by RaiseSixthRangeEvent.
	/// </summary>
	private bool SecondMatchesC(int value)
	{
		if(range.SecondValue == value || range.SecondValue == 0)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Again goes through the base slot initializer, so Key stays Event_LoadFinish rather than
	/// Event_Task_Range.
	/// </summary>
	public virtual void DispatchLoadFinishEvent(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_LoadFinish;
		base.InitializeFromSlot(id, onComplete);
		ParseParametersE(State.ExtraType);
	}

	/// <summary>
	/// Used only by RaiseTwentySeventhRangeEvent.
	/// </summary>
	private bool FirstMatchesF(int value)
	{
		if(range.FirstValue == value || range.FirstValue == 0)
		{
			return true;
		}

		return false;
	}

	protected virtual void RaiseFourteenthRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		if(FirstStrictCheckC(funType.FirstValue)
			&& SecondLooseCheckD(funType.SecondValue)
			&& PassesTimeGate(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 1;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}

	/// <summary>
	/// Parses with SplitByBraceOpen, in-order mapping.
	/// </summary>
	public virtual void DispatchPlainEvent(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Achieve_EnemyNum;
		base.InitializeFromIndex(id, onComplete);
		ParseParametersBrace(State.ExtraType);
	}

	private bool FirstLooseCheckD(int value)
	{
		return range.FirstValue != value && range.FirstValue != 0 || true;
	}

	/// <summary>
	/// Fields come from SplitByPercent in order: ["1", "4"] gives (1, 4). Two fields are required.
	/// </summary>
	private void ParseParametersPercent(string parameters)
	{
		string[] array = StringFieldParser.SplitByPercent(parameters);
		range = new IntPair();
		range.FirstValue = int.Parse(array[0]);
		range.SecondValue = int.Parse(array[1]);
	}

	protected virtual void RaiseFifteenthRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		// The second slot must equal the message's value unless configured as zero, and IsBlocked
		// must then return true for the id.
		if(FirstLooseCheckC(funType.FirstValue)
			&& SecondMatchesA(funType.SecondValue)
			&& IsBlocked(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 0;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}

	/// <summary>
	/// Inverse test used by RaiseThirdRangeEvent: a zero setting rejects every value.
	/// </summary>
	private bool FirstDiffersA(int value)
	{
		if(range.FirstValue == value || range.FirstValue == 0)
		{
			return false;
		}

		return true;
	}

	protected virtual void RaiseSixteenthRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		// With range.FirstValue 4, a message first value of 5 passes FirstDiffersC and 4 does not.
		// A zero setting rejects all.
		if(FirstDiffersC(funType.FirstValue)
			&& SecondLooseCheckE(funType.SecondValue)
			&& PassesTimeGate(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 1;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}

	private bool SecondLooseCheckA(int value)
	{
		return range.SecondValue != value && range.SecondValue != 0 || true;
	}

	/// <summary>
	/// Shared by RaiseFourthRangeEvent, RaiseTwentyFifthRangeEvent and RaiseTwentySixthRangeEvent.
	/// </summary>
	private bool FirstMatchesA(int value)
	{
		if(range.FirstValue == value || range.FirstValue == 0)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Plain base initializer followed by ParseParametersZ, which puts the first SplitByZ field in
	/// both slots.
	/// </summary>
	public virtual void DispatchBackupEvent(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Task_Die;
		base.Initialize(id, onComplete);
		ParseParametersZ(State.ExtraType);
	}

	private bool SecondStrictCheckC(int value)
	{
		return (range.SecondValue == value || range.SecondValue == 0) && false;
	}

	/// <summary>
	/// Base key initializer, bypassing the override, then an in-order two-field parse.
	/// </summary>
	public virtual void DispatchQuarternaryEvent(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Game_CarBoxNum;
		base.InitializeFromKey(id, onComplete);
		ParseParametersB(State.ExtraType);
	}

	/// <summary>
	/// Plain base initializer, then the second field into both slots.
	/// </summary>
	public virtual void DispatchGamePanelStartEvent(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.SLG_GamePanelStart;
		base.Initialize(id, onComplete);
		ParseParametersE(State.ExtraType);
	}

	/// <summary>
	/// Used only by RaiseFifthRangeEvent.
	/// </summary>
	private bool SecondMatchesB(int value)
	{
		if(range.SecondValue == value || range.SecondValue == 0)
		{
			return true;
		}

		return false;
	}

	private bool FirstStrictCheckB(int value)
	{
		return (range.FirstValue == value || range.FirstValue == 0) && false;
	}

	protected virtual void RaiseSeventeenthRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		if(FirstStrictCheckB(funType.FirstValue)
			&& SecondStrictCheckA(funType.SecondValue)
			&& DeniesAccess(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 0;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}

	private bool SecondLooseCheckE(int value)
	{
		return range.SecondValue != value && range.SecondValue != 0 || true;
	}

	private bool FirstStrictCheckE(int value)
	{
		return (range.FirstValue == value || range.FirstValue == 0) && false;
	}

	/// <summary>
	/// Inverse test used by RaiseEighthRangeEvent: true only for a nonzero setting that differs
	/// from the value.
	/// </summary>
	private bool SecondDiffersA(int value)
	{
		if(range.SecondValue == value || range.SecondValue == 0)
		{
			return false;
		}

		return true;
	}

	private bool SecondLooseCheckF(int value)
	{
		return range.SecondValue != value && range.SecondValue != 0 || true;
	}

	/// <summary>
	/// Same inverse rule, used by RaiseNineteenthRangeEvent.
	/// </summary>
	private bool SecondDiffersB(int value)
	{
		if(range.SecondValue == value || range.SecondValue == 0)
		{
			return false;
		}

		return true;
	}

	protected virtual void RaiseNineteenthRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		// Reaches IsBlocked only when range.SecondValue is nonzero and differs from the message's
		// second value. The result reports Score 0 and Bonus 0.
		if(FirstLooseCheckD(funType.FirstValue)
			&& SecondDiffersB(funType.SecondValue)
			&& IsBlocked(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 0;
			fsData.Bonus = 0;
			OnComplete(fsData);
		}
	}

	/// <summary>
	/// The second field goes into both slots: ["3", "8"] gives (8, 8).
	/// </summary>
	private void ParseParametersM(string parameters)
	{
		string[] array = StringFieldParser.SplitByUnderscore(parameters);
		range = new IntPair();
		range.FirstValue = int.Parse(array[1]);
		range.SecondValue = int.Parse(array[1]);
	}

	/// <summary>
	/// Base index initializer, bypassing the override, then ParseParametersM.
	/// </summary>
	public virtual void DispatchSlotEventA(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_HappyDig_Collect;
		base.InitializeFromIndex(id, onComplete);
		ParseParametersM(State.ExtraType);
	}

	/// <summary>
	/// Same initializer path as DispatchSlotEventA, but with an in-order two-field parse.
	/// </summary>
	public virtual void DispatchSlotEventB(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_HappyDig_CutPlan;
		base.InitializeFromIndex(id, onComplete);
		ParseParametersUnderscore(State.ExtraType);
	}

	private bool FirstLooseCheckA(int value)
	{
		return range.FirstValue != value && range.FirstValue != 0 || true;
	}

	protected virtual void RaiseTwentiethRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		if(FirstLooseCheckE(funType.FirstValue)
			&& SecondLooseCheckB(funType.SecondValue)
			&& PassesTimeGate(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 0;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}

	/// <summary>
	/// Plain base initializer, then the reversed mapping of ParseParametersI.
	/// </summary>
	public virtual void DispatchSlotEventC(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Task_FitStart;
		base.Initialize(id, onComplete);
		ParseParametersI(State.ExtraType);
	}

	/// <summary>
	/// Base index initializer, then an in-order two-field parse.
	/// </summary>
	public virtual void DispatchSlotEventD(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Guide_Finish;
		base.InitializeFromIndex(id, onComplete);
		ParseParametersBSecond(State.ExtraType);
	}

	protected virtual void RaiseTwentyFirstRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		// With range (4, 0), a message (5, anything) passes both helpers, while (4, anything)
		// stops at FirstDiffersC.
		if(FirstDiffersC(funType.FirstValue)
			&& SecondMatchesF(funType.SecondValue)
			&& PassesTimeGate(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 0;
			fsData.Bonus = 0;
			OnComplete(fsData);
		}
	}

	/// <summary>
	/// Overrides the base message handler. With range (3, 0), a message with FirstValue 3 and any
	/// SecondValue reaches IsAccessAllowed, while FirstValue 4 stops at FirstMatchesE.
	/// </summary>
	protected override void OnMessageReceived(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		if(FirstMatchesE(funType.FirstValue)
			&& SecondMatchesF(funType.SecondValue)
			&& IsAccessAllowed(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 1;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}

	/// <summary>
	/// The first SplitByZ field fills both slots; index 1 is never read.
	/// </summary>
	private void ParseParametersZ(string parameters)
	{
		string[] array = StringFieldParser.SplitByZ(parameters);
		range = new IntPair();
		range.FirstValue = int.Parse(array[0]);
		range.SecondValue = int.Parse(array[0]);
	}

	private bool FirstStrictCheckC(int value)
	{
		return (range.FirstValue == value || range.FirstValue == 0) && false;
	}

	protected virtual void RaiseTwentyThirdRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		if(FirstStrictCheckD(funType.FirstValue)
			&& SecondStrictCheckB(funType.SecondValue)
			&& PassesTimeGate(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 1;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}

	/// <summary>
	/// Base index initializer, then ParseParametersG, which stores only the first field.
	/// </summary>
	public virtual void DispatchRewardFailureEvent(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Ad_RewardFailure;
		base.InitializeFromIndex(id, onComplete);
		ParseParametersG(State.ExtraType);
	}

	/// <summary>
	/// Same mapping as ParseParametersG and ParseParametersByte.
	/// </summary>
	private void ParseParametersJ(string parameters)
	{
		string[] array = StringFieldParser.SplitByUnderscore(parameters);
		range = new IntPair();
		range.FirstValue = int.Parse(array[0]);
		range.SecondValue = int.Parse(array[0]);
	}

	/// <summary>
	/// Same key as DispatchDayVideoEvent, but ParseParametersGSecond stores the second field in
	/// both slots.
	/// </summary>
	public virtual void DispatchDayVideoReplayEvent(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Ad_DayShowVideo;
		base.InitializeFromIndex(id, onComplete);
		ParseParametersGSecond(State.ExtraType);
	}

	/// <summary>
	/// Base index initializer, then an in-order two-field parse.
	/// </summary>
	public virtual void DispatchRoleSpeedEvent(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Game_RoleNowSpeed;
		base.InitializeFromIndex(id, onComplete);
		ParseParametersB(State.ExtraType);
	}

	/// <summary>
	/// Needs at least two fields: ["1", "6"] gives (6, 6).
	/// </summary>
	private void ParseParametersGSecond(string parameters)
	{
		string[] array = StringFieldParser.SplitByUnderscore(parameters);
		range = new IntPair();
		range.FirstValue = int.Parse(array[1]);
		range.SecondValue = int.Parse(array[1]);
	}

	/// <summary>
	/// Plain base initializer, then ParseParametersF's in-order mapping.
	/// </summary>
	public virtual void DispatchSetBackNumEvent(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Test_SetBackNum;
		base.Initialize(id, onComplete);
		ParseParametersF(State.ExtraType);
	}

	private void ParseParametersF(string parameters)
	{
		string[] array = StringFieldParser.SplitByUnderscore(parameters);
		range = new IntPair();
		range.FirstValue = int.Parse(array[0]);
		range.SecondValue = int.Parse(array[1]);
	}

	/// <summary>
	/// Shared by four Dispatch methods: ["4", "9"] gives (9, 9).
	/// </summary>
	private void ParseParametersE(string parameters)
	{
		string[] array = StringFieldParser.SplitByUnderscore(parameters);
		range = new IntPair();
		range.FirstValue = int.Parse(array[1]);
		range.SecondValue = int.Parse(array[1]);
	}

	/// <summary>
	/// Base key initializer, bypassing the override, then the percent parse.
	/// </summary>
	public virtual void DispatchMissRockEvent(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Task_MissRock;
		base.InitializeFromKey(id, onComplete);
		ParseParametersPercent(State.ExtraType);
	}

	private bool SecondLooseCheckD(int value)
	{
		return range.SecondValue != value && range.SecondValue != 0 || true;
	}

	/// <summary>
	/// Used only by RaiseTenthRangeEvent, together with SecondMatchesD below.
	/// </summary>
	private bool FirstMatchesC(int value)
	{
		if(range.FirstValue == value || range.FirstValue == 0)
		{
			return true;
		}

		return false;
	}

	private bool SecondMatchesD(int value)
	{
		if(range.SecondValue == value || range.SecondValue == 0)
		{
			return true;
		}

		return false;
	}

	protected virtual void RaiseTwentyFourthRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		if(FirstStrictCheckE(funType.FirstValue)
			&& SecondStrictCheckB(funType.SecondValue)
			&& PassesTimeGate(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 0;
			fsData.Bonus = 0;
			OnComplete(fsData);
		}
	}

	private bool FirstLooseCheckB(int value)
	{
		return range.FirstValue != value && range.FirstValue != 0 || true;
	}

	/// <summary>
	/// Used only by RaiseFifthRangeEvent.
	/// </summary>
	private bool FirstMatchesB(int value)
	{
		if(range.FirstValue == value || range.FirstValue == 0)
		{
			return true;
		}

		return false;
	}

	protected virtual void RaiseTwentyFifthRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		// The first slot must match unless zero, and IsBlocked decides on the id. The result
		// reports Score 1 and Bonus 1.
		if(FirstMatchesA(funType.FirstValue)
			&& SecondLooseCheckF(funType.SecondValue)
			&& IsBlocked(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 1;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}

	/// <summary>
	/// Same in-order mapping as ParseParametersB.
	/// </summary>
	private void ParseParametersBThird(string parameters)
	{
		string[] array = StringFieldParser.SplitByUnderscore(parameters);
		range = new IntPair();
		range.FirstValue = int.Parse(array[0]);
		range.SecondValue = int.Parse(array[1]);
	}

	/// <summary>
	/// Base slot initializer, so this class's Event_Task_Range override does not run. Then the
	/// dollar parse follows.
	/// </summary>
	public virtual void DispatchLoginStartEvent(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Net_UserLoginStart;
		base.InitializeFromSlot(id, onComplete);
		ParseParametersDollar(State.ExtraType);
	}

	/// <summary>
	/// Any caller of InitializeFromIndex on this type lands here with Net_UserLogin and the dollar
	/// parse. The Dispatch methods calling base.InitializeFromIndex avoid this.
	/// </summary>
	public override void InitializeFromIndex(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Net_UserLogin;
		base.InitializeFromIndex(id, onComplete);
		ParseParametersDollar(State.ExtraType);
	}

	protected virtual void RaiseTwentySixthRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		// FirstMatchesA gates the first slot before IsAccessAllowed checks the id. The result
		// reports Score 0 and Bonus 1.
		if(FirstMatchesA(funType.FirstValue)
			&& SecondLooseCheckG(funType.SecondValue)
			&& IsAccessAllowed(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 0;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}

	private bool SecondLooseCheckB(int value)
	{
		return range.SecondValue != value && range.SecondValue != 0 || true;
	}

	/// <summary>
	/// Base key initializer, then an in-order two-field parse.
	/// </summary>
	public virtual void DispatchSlotEventE(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Task_Enter;
		base.InitializeFromKey(id, onComplete);
		ParseParametersBSecond(State.ExtraType);
	}

	/// <summary>
	/// Unlike the other two overrides, this calls base.Initialize rather than
	/// base.InitializeFromSlot. It then applies the reversed bracket mapping.
	/// </summary>
	public override void InitializeFromSlot(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Task_Range;
		base.Initialize(id, onComplete);
		ParseParametersBracket(State.ExtraType);
	}

	protected virtual void RaiseTwentySeventhRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		// FirstMatchesF admits the configured first value or anything when zero, and DeniesAccess
		// must then return true for the id.
		if(FirstMatchesF(funType.FirstValue)
			&& SecondStrictCheckA(funType.SecondValue)
			&& DeniesAccess(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 0;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}

	/// <summary>
	/// Inverse test shared by RaiseSixteenthRangeEvent and RaiseTwentyFirstRangeEvent.
	/// </summary>
	private bool FirstDiffersC(int value)
	{
		if(range.FirstValue == value || range.FirstValue == 0)
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Base index initializer, then ParseParametersBThird's in-order mapping.
	/// </summary>
	public virtual void DispatchSpeedNumEvent(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Test_SpeedNum;
		base.InitializeFromIndex(id, onComplete);
		ParseParametersBThird(State.ExtraType);
	}

	private bool FirstStrictCheckA(int value)
	{
		return (range.FirstValue == value || range.FirstValue == 0) && false;
	}

	/// <summary>
	/// ["5", "9"] gives (5, 5) only if both indices were 0; here it gives (5, 9), with two fields
	/// required.
	/// </summary>
	private void ParseParametersUnderscore(string parameters)
	{
		string[] array = StringFieldParser.SplitByUnderscore(parameters);
		range = new IntPair();
		range.FirstValue = int.Parse(array[0]);
		range.SecondValue = int.Parse(array[1]);
	}

	/// <summary>
	/// Plain base initializer, then the reversed bracket mapping also used by the
	/// InitializeFromSlot override.
	/// </summary>
	public virtual void DispatchEnergyUpdateEvent(int id, Action<StageResult> onComplete)
	{
		Key = GameEventId.Event_Data_EnergyUpdate;
		base.Initialize(id, onComplete);
		ParseParametersBracket(State.ExtraType);
	}

	protected virtual void RaiseEighteenthRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		if(FirstStrictCheckA(funType.FirstValue)
			&& SecondDiffersC(funType.SecondValue)
			&& IsBlocked(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 0;
			fsData.Bonus = 0;
			OnComplete(fsData);
		}
	}

	/// <summary>
	/// Used only by RaiseEleventhRangeEvent.
	/// </summary>
	private bool FirstMatchesD(int value)
	{
		if(range.FirstValue == value || range.FirstValue == 0)
		{
			return true;
		}

		return false;
	}

	protected virtual void RaiseTwentyEighthRangeEvent(object message)
	{
		IntPair funType = (IntPair)message;
		int id = funType.Id;

		if(FirstStrictCheckE(funType.FirstValue)
			&& SecondStrictCheckC(funType.SecondValue)
			&& PassesTimeGate(id))
		{
			StageResult fsData = new StageResult();
			fsData.Stars = StageId;
			fsData.Score = 0;
			fsData.Bonus = 1;
			OnComplete(fsData);
		}
	}
}
