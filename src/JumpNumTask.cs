/// <summary>
/// Counts jumps against a target number read from the entity's ExtraType; a target of zero
/// accepts any reported jump number.
/// </summary>
[KeyNameAttribute2("jumpNum")]
public class JumpNumTask : ModuleBoundBase
{
	/// <summary>
	/// Shared target for every handler. Each attach method builds a new JumpArgs here, so the last
	/// parse to run sets the number all subscribed handlers compare against. It stays null until
	/// some parse runs.
	/// </summary>
	private JumpArgs targetArgs;

	/// <summary>
	/// Takes the second field returned by SplitByUnderscore. int.Parse throws on non-numeric text,
	/// and fewer than two fields throws IndexOutOfRangeException.
	/// </summary>
	private void ParseByDelimiterI(string data)
	{
		string[] array = StringFieldParser.SplitByUnderscore(data);
		targetArgs = new JumpArgs();
		targetArgs.Number = int.Parse(array[1]);
	}

	/// <summary>
	/// Follows the same pattern as the other entry points: base call, one subscription, then a
	/// parse that overwrites the shared target. Here the target is the second underscore field.
	/// </summary>
	public override void AttachSlot28(int id)
	{
		base.AttachSlot21(id);
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback((GameEventId)(-28), OnJumpPause);
		string data = Entity.ExtraType;
		ParseByDelimiterO(data);
	}

	/// <summary>
	/// The cast throws InvalidCastException for any payload that is not a JumpArgs. On a match it
	/// calls RewindStep with 1.
	/// </summary>
	private void OnJumpRewind(object message)
	{
		JumpArgs args = (JumpArgs)message;
		if (MatchesForRewind(args))
		{
			RewindStep(EntityId, 1);
		}
	}

	/// <summary>
	/// Reads the first field, so an ExtraType holding a single numeric field parses here but would
	/// throw in the second-field parsers.
	/// </summary>
	private void ParseByUnderscore(string data)
	{
		string[] array = StringFieldParser.SplitByUnderscore(data);
		targetArgs = new JumpArgs();
		targetArgs.Number = int.Parse(array[0]);
	}

	public virtual void OnInitTaskVariant(int id)
	{
		base.AttachSlot16(id);
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback((GameEventId)(-93), OnJumpAdvance4);
		string data = Entity.ExtraType;
		ParseByDelimiterI(data);
	}

	/// <summary>
	/// Returns true when the target is 0 (any number) or equal to the reported number. For example,
	/// target 3 accepts 3 and rejects 5. With target 0 the payload is never read, so even a null
	/// args passes.
	/// </summary>
	private bool MatchesForRewind(JumpArgs args)
	{
		if (targetArgs.Number == 0 || targetArgs.Number == args.Number)
		{
			return true;
		}
		return false;
	}

	private void ParseByDelimiterJ(string data)
	{
		string[] array = StringFieldParser.SplitByUnderscore(data);
		targetArgs = new JumpArgs();
		targetArgs.Number = int.Parse(array[1]);
	}

	/// <summary>
	/// Same rule as MatchesForRewind.
	/// </summary>
	private bool MatchesForAdvance4(JumpArgs args)
	{
		if (targetArgs.Number == 0 || targetArgs.Number == args.Number)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Reads the first field from SplitByPercent. The percent and underscore parsers differ only in
	/// splitter and index.
	/// </summary>
	private void ParseByPercentFirst(string data)
	{
		string[] array = StringFieldParser.SplitByPercent(data);
		targetArgs = new JumpArgs();
		targetArgs.Number = int.Parse(array[0]);
	}

	/// <summary>
	/// Casting a null message succeeds, so a null payload reaches MatchesForAdvance4. There only a
	/// zero target avoids a NullReferenceException. On a match it passes 0 to AdvanceStep4.
	/// </summary>
	private void OnJumpAdvance4(object message)
	{
		JumpArgs args = (JumpArgs)message;
		if (MatchesForAdvance4(args))
		{
			AdvanceStep4(EntityId, 0);
		}
	}

	private void ParseByPercentSecond(string data)
	{
		string[] array = StringFieldParser.SplitByPercent(data);
		targetArgs = new JumpArgs();
		targetArgs.Number = int.Parse(array[1]);
	}

	/// <summary>
	/// The only subscriber of OnJumpPause3. It reads the target from the first underscore field.
	/// </summary>
	public virtual void OnHeavenlyTriggerEnter(int id)
	{
		base.AttachSlot27(id);
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Event_Game_HeavenlyTrigger, OnJumpPause3);
		string data = Entity.ExtraType;
		ParseByDelimiterG(data);
	}

	public virtual void OnJumpRoleEnter(int id)
	{
		base.AttachSlot16(id);
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback((GameEventId)126, OnJumpRewind);
		string data = Entity.ExtraType;
		ParseByDelimiterG(data);
	}

	/// <summary>
	/// Same rule as MatchesForRewind.
	/// </summary>
	private bool MatchesForPause(JumpArgs args)
	{
		if (targetArgs.Number == 0 || targetArgs.Number == args.Number)
		{
			return true;
		}
		return false;
	}

	public virtual void OnBattleTaskEnter(int id)
	{
		base.AttachSlot14(id);
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener((GameEventId)119, OnJumpAdvance4);
		string data = Entity.ExtraType;
		ParseByDelimiterJ(data);
	}

	/// <summary>
	/// Subscribes OnJumpPause through Register instead of a client callback. The target comes from
	/// the second underscore field.
	/// </summary>
	public override void AttachSlot11(int id)
	{
		base.AttachSlot11(id);
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register((GameEventId)(-91), OnJumpPause);
		string data = Entity.ExtraType;
		ParseByDelimiterI(data);
	}

	private bool MatchesForPause3(JumpArgs args)
	{
		if (targetArgs.Number == 0 || targetArgs.Number == args.Number)
		{
			return true;
		}
		return false;
	}

	public virtual void OnAchieveEnter(int id)
	{
		base.AttachSlot09(id);
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener((GameEventId)(-123), OnJumpAdvance4);
		string data = Entity.ExtraType;
		ParseByUnderscore(data);
	}

	private void ParseByDelimiterG(string data)
	{
		string[] array = StringFieldParser.SplitByUnderscore(data);
		targetArgs = new JumpArgs();
		targetArgs.Number = int.Parse(array[0]);
	}

	/// <summary>
	/// Passes 1 to PauseStep3, while OnJumpPause passes 0 to PauseStep.
	/// </summary>
	private void OnJumpPause3(object message)
	{
		JumpArgs args = (JumpArgs)message;
		if (MatchesForPause3(args))
		{
			PauseStep3(EntityId, 1);
		}
	}

	private bool MatchesForAdvance3(JumpArgs args)
	{
		if (targetArgs.Number == 0 || targetArgs.Number == args.Number)
		{
			return true;
		}
		return false;
	}

	public virtual void OnRegister116Enter(int id)
	{
		base.AttachSlot29(id);
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register((GameEventId)116, OnJumpPause);
		string data = Entity.ExtraType;
		ParseByDelimiterL(data);
	}

	public override void AttachSlot19(int id)
	{
		base.AttachSlot10(id);
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Task_JumpRole, OnJumpRewind);
		string data = Entity.ExtraType;
		ParseByPercentSecond(data);
	}

	/// <summary>
	/// Shared by three subscriptions (AttachSlot28, AttachSlot11, OnRegister116Enter), and each of
	/// them parses the target with a different parser.
	/// </summary>
	private void OnJumpPause(object message)
	{
		JumpArgs args = (JumpArgs)message;
		if (MatchesForPause(args))
		{
			PauseStep(EntityId, 0);
		}
	}

	private void ParseByDelimiterO(string data)
	{
		string[] array = StringFieldParser.SplitByUnderscore(data);
		targetArgs = new JumpArgs();
		targetArgs.Number = int.Parse(array[1]);
	}

	public override void AttachSlot14(int id)
	{
		base.AttachSlot14(id);
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Achieve_JumpNum, OnJumpRewind);
		string data = Entity.ExtraType;
		ParseByUnderscore(data);
	}

	/// <summary>
	/// The only parser that uses SplitByDelimiterL. It reads the first field.
	/// </summary>
	private void ParseByDelimiterL(string data)
	{
		string[] array = StringFieldParser.SplitByDelimiterL(data);
		targetArgs = new JumpArgs();
		targetArgs.Number = int.Parse(array[0]);
	}

	/// <summary>
	/// Subscribed only by OnRegisterNeg67Enter. On a match it passes 1 to AdvanceStep3.
	/// </summary>
	private void OnJumpAdvance3(object message)
	{
		JumpArgs args = (JumpArgs)message;
		if (MatchesForAdvance3(args))
		{
			AdvanceStep3(EntityId, 1);
		}
	}

	public virtual void OnRegisterNeg67Enter(int id)
	{
		base.AttachSlot27(id);
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register((GameEventId)(-67), OnJumpAdvance3);
		string data = Entity.ExtraType;
		ParseByPercentFirst(data);
	}

	public JumpNumTask()
	{
	}

	/// <summary>
	/// Subscribes OnJumpRewind, which OnJumpRoleEnter, AttachSlot19 and AttachSlot14 also
	/// subscribe. Each of these reads the target through its own parser.
	/// </summary>
	public override void AttachSlot20(int id)
	{
		base.AttachSlot16(id);
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientCallback((GameEventId)(-55), OnJumpRewind);
		string data = Entity.ExtraType;
		ParseByDelimiterG(data);
	}

	/// <summary>
	/// OnJumpAdvance4 is also subscribed from OnInitTaskVariant, OnBattleTaskEnter and
	/// OnAchieveEnter. This method takes the second percent field as the target.
	/// </summary>
	public virtual void OnBattleTaskRegister(int id)
	{
		base.AttachSlot28(id);
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().AddClientListener(GameEventId.Event_BattleTask, OnJumpAdvance4);
		string data = Entity.ExtraType;
		ParseByPercentSecond(data);
	}
}
