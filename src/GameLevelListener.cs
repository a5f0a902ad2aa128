/*
 * On attach, reads a two-integer condition from the entity's ExtraType and subscribes to the
 * miss-rock event; each event whose pair matches calls RewindStep(EntityId, 1).
 */
using MineNix;
[KeyNameAttribute2("missItem")]
public class GameLevelListener : ModuleBoundBase { 
 	private IntPair2 condition;
	public override void AttachSlot14(int id)
		{
			base.AttachSlot14(id);
			ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Achieve_MissRock, OnMissRock);
			string a = Entity.ExtraType;
			ParseCondition(a);
		}
	private void OnMissRock(object data)
	{
		IntPair2 a = (IntPair2)data;
		if (MatchesFirst(a) && MatchesSecond(a))
		{
			RewindStep(EntityId, 1);
		}
	}
	private bool MatchesFirst(IntPair2 value)
	{
		// A zero in the condition matches any value, so a condition of 0_5 accepts every event
		// whose second value is 5.
		if (condition.FirstValue == 0 || condition.FirstValue == value.FirstValue)
		{
			return true;
		}
		return false;
	}
	private bool MatchesSecond(IntPair2 value)
	{
		if (condition.SecondValue == 0 || condition.SecondValue == value.SecondValue)
		{
			return true;
		}
		return false;
	}
	private void ParseCondition(string text)
	{
		// Expects text like "3_5"; fewer than two parts or non-numeric parts make this throw.
		string[] a = StringFieldParser.SplitByUnderscore(text);
		condition = new IntPair2();
		condition.FirstValue = int.Parse(a[0]);
		condition.SecondValue = int.Parse(a[1]);
	}
}
