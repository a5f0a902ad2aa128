/*
 * Filters game events by the Group and Variant numbers parsed from the entity's ExtraType string,
 * and moves the entity's task step when an event passes. Each attach or start method calls a base
 * attach method, subscribes one handler to one GameEventId through the MessageManager singleton,
 * and then parses ExtraType into the shared filter field. Each handler casts its payload to
 * TaskKey, tests it against filter, and on a pass calls a step method with EntityId. Handlers read
 * filter, so a parse must have run before events arrive; the last parse to run sets the filter
 * every handler sees.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using MineNix;
using System.Collections.Concurrent;

[KeyNameAttribute2("throwFly")]
public class BattleTaskController : ModuleBoundBase
{
	/// <summary>
	/// Shared by every handler and replaced by every parse call; in the Matches and Differs checks,
	/// a zero field means any value.
	/// </summary>
	private TaskKey filter;
	private bool PassVariant(TaskKey key)
	{
		return filter.Variant != 0 && filter.Variant != key.Variant || true;
	}
	/// <summary>
	/// Advances one step only when the variant matches (or the filter variant is zero) and the
	/// filter group is nonzero and differs from the key's group.
	/// </summary>
	private void OnBattleTaskUpdate(object data)
	{
		TaskKey taskKey = (TaskKey)data;
		if (MatchesVariant2(taskKey) && DiffersGroup(taskKey))
		{
			AdvanceStep4(EntityId, 1);
		}
	}

	private void OnAdTurntable(object data)
	{
		TaskKey taskKey = (TaskKey)data;
		if (PassVariant(taskKey) && MatchesGroup2(taskKey))
		{
			PauseStep3(EntityId, 1);
		}
	}
	/// <summary>
	/// int.Parse throws FormatException on non-numeric text, and indexing throws when the split
	/// yields fewer than two parts.
	/// </summary>
	private void ParseFilterBrace(string config)
	{
		string[] parts = StringFieldParser.SplitByBraceOpen(config);
		// The new TaskKey is assigned before parsing, so if int.Parse throws, filter is left with
		// Group 0 and Variant 0.
		filter = new TaskKey();
		filter.Group = int.Parse(parts[1]);
		filter.Variant = int.Parse(parts[1]);
	}
	/// <summary>
	/// With filter Group 0 any key passes; with filter Group 3 only key Group 3 passes.
	/// </summary>
	private bool MatchesGroup(TaskKey key)
	{
		if (filter.Group == 0 || filter.Group == key.Group)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// The mirror of OnBattleTaskUpdate: the variant must differ from a nonzero filter variant
	/// while the group matches.
	/// </summary>
	private void OnDataEvent101(object data)
	{
		TaskKey taskKey = (TaskKey)data;
		if (DiffersVariant(taskKey) && MatchesGroup(taskKey))
		{
			AdvanceStep4(EntityId, 1);
		}
	}

	/// <summary>
	/// base.AttachSlot29 binds to the base class method, not to the override in this class.
	/// </summary>
	public override void AttachSlot09(int slot)
	{
		base.AttachSlot29(slot);
		ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_BattleTask, OnBattleTask);
		string config = Entity.ExtraType;
		ParseFilterK(config);
	}
	public override void AttachSlot29(int slot)
	{
		base.AttachSlot14(slot);
		ManagerBase<MessageManager>.Instance().AddClientListener(GameEventId.BattleTask_Update, OnBattleTaskUpdate);
		string config = Entity.ExtraType;
		ParseFilterH(config);
	}
	private void ParseFilterD(string config)
	{
		string[] parts = StringFieldParser.SplitByUnderscore(config);
		filter = new TaskKey();
		filter.Group = int.Parse(parts[1]);
		filter.Variant = int.Parse(parts[1]);
	}
	public virtual void StartSlgGame(int slot)
	{
		base.AttachSlot14(slot);
		ManagerBase<MessageManager>.Instance().AddClientListener(GameEventId.SLG_StartGame, OnSlgStartGame);
		string config = Entity.ExtraType;
		ParseFilterBrace(config);
	}
	/// <summary>
	/// Both fields must match. For example, a filter of Group 0 and Variant 4 passes a key of any
	/// group with Variant 4 and rewinds one step.
	/// </summary>
	private void OnThrowFly(object data)
	{
		TaskKey taskKey = (TaskKey)data;
		if (MatchesVariant(taskKey) && MatchesGroup(taskKey))
		{
			RewindStep(EntityId, 1);
		}
	}
	private void OnBattleTask(object data)
	{
		TaskKey taskKey = (TaskKey)data;
		if (BlockVariant(taskKey) && DiffersGroup(taskKey))
		{
			PauseStep2(EntityId, 0);
		}
	}
	private bool PassGroup(TaskKey key)
	{
		return filter.Group != 0 && filter.Group != key.Group || true;
	}
	public override void AttachSlot17(int slot)
	{
		base.AttachSlot22(slot);
		ManagerBase<MessageManager>.Instance().AddClientCallback(GameEventId.DB_Data91, OnDataEvent);
		string config = Entity.ExtraType;
		ParseFilterD(config);
	}
	private bool PassVariant2(TaskKey key)
	{
		return filter.Variant != 0 && filter.Variant != key.Variant || true;
	}
	private void OnServerList(object data)
	{
		TaskKey taskKey = (TaskKey)data;
		if (PassVariant3(taskKey) && BlockGroup2(taskKey))
		{
			RewindStep(EntityId, 1);
		}
	}
	private void ParseFilterH(string config)
	{
		string[] parts = StringFieldParser.SplitByUnderscore(config);
		filter = new TaskKey();
		filter.Group = int.Parse(parts[1]);
		filter.Variant = int.Parse(parts[1]);
	}

	public override void AttachSlot12(int slot)
	{
		base.AttachSlot09(slot);
		ManagerBase<MessageManager>.Instance().AddClientCallback(GameEventId.DB_Data101, OnDataEvent101);
		string config = Entity.ExtraType;
		ParseFilterBrace(config);
	}
	public override void AttachSlot07(int slot)
	{
		base.AttachSlot11(slot);
		ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Ad_Turntable, OnAdTurntable);
		string config = Entity.ExtraType;
		ParseFilterP(config);
	}
	private bool BlockGroup(TaskKey key)
	{
		return (filter.Group == 0 || filter.Group == key.Group) && false;
	}
	private bool MatchesVariant(TaskKey key)
	{
		if (filter.Variant == 0 || filter.Variant == key.Variant)
		{
			return true;
		}
		return false;
	}
	private void OnSlgStartGame(object data)
	{
		TaskKey taskKey = (TaskKey)data;
		if (PassVariant4(taskKey) && PassGroup(taskKey))
		{
			PauseStep2(EntityId, 0);
		}
	}
	public virtual void StartNetServerList(int slot)
	{
		base.AttachSlot09(slot);
		ManagerBase<MessageManager>.Instance().AddClientCallback(GameEventId.Net_ServerList, OnServerList);
		string config = Entity.ExtraType;
		ParseFilterSwapped(config);
	}
	/// <summary>
	/// The inverse of MatchesVariant. For example, filter Variant 2 against key Variant 5 gives
	/// true, and filter Variant 0 gives false for any key.
	/// </summary>
	private bool DiffersVariant(TaskKey key)
	{
		if (filter.Variant == 0 || filter.Variant == key.Variant)
		{
			return false;
		}
		return true;
	}
	/// <summary>
	/// Reads Group from parts[0] and Variant from parts[1]. For example, parts {"3","7"} give Group
	/// 3 and Variant 7.
	/// </summary>
	private void ParseFilterUnderscore(string config)
	{
		string[] parts = StringFieldParser.SplitByUnderscore(config);
		filter = new TaskKey();
		filter.Group = int.Parse(parts[0]);
		filter.Variant = int.Parse(parts[1]);
	}
	/// <summary>
	/// True only when the filter group is nonzero and differs from the key's group.
	/// </summary>
	private bool DiffersGroup(TaskKey key)
	{
		if (filter.Group == 0 || filter.Group == key.Group)
		{
			return false;
		}
		return true;
	}
	private bool MatchesGroup2(TaskKey key)
	{
		if (filter.Group == 0 || filter.Group == key.Group)
		{
			return true;
		}
		return false;
	}
	private bool BlockGroup2(TaskKey key)
	{
		return (filter.Group == 0 || filter.Group == key.Group) && false;
	}
	private bool PassVariant3(TaskKey key)
	{
		return filter.Variant != 0 && filter.Variant != key.Variant || true;
	}
	/// <summary>
	/// The base call binds to the base class's AttachSlot14, so this is not recursion.
	/// </summary>
	public override void AttachSlot14(int slot)
	{
		base.AttachSlot14(slot);
		ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Achieve_ThrowFly, OnThrowFly);
		string config = Entity.ExtraType;
		ParseFilterUnderscore(config);
	}
	private bool PassVariant4(TaskKey key)
	{
		return filter.Variant != 0 && filter.Variant != key.Variant || true;
	}
	private bool MatchesVariant2(TaskKey key)
	{
		if (filter.Variant == 0 || filter.Variant == key.Variant)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// This handler is registered twice: as a callback for DB_Data91 in AttachSlot17 and as a
	/// listener for DB_Data88 in AttachSlot02.
	/// </summary>
	private void OnDataEvent(object data)
	{
		TaskKey taskKey = (TaskKey)data;
		if (PassVariant2(taskKey) && BlockGroup(taskKey))
		{
			RewindStep7(EntityId, 1);
		}
	}
	/// <summary>
	/// Reverses the field order of ParseFilterUnderscore: parts {"3","7"} give Variant 3 and Group
	/// 7.
	/// </summary>
	private void ParseFilterSwapped(string config)
	{
		string[] parts = StringFieldParser.SplitByUnderscore(config);
		filter = new TaskKey();
		filter.Group = int.Parse(parts[1]);
		filter.Variant = int.Parse(parts[0]);
	}
	private bool BlockVariant(TaskKey key)
	{
		return (filter.Variant == 0 || filter.Variant == key.Variant) && false;
	}

	public override void AttachSlot02(int slot)
	{
		base.AttachSlot08(slot);
		ManagerBase<MessageManager>.Instance().AddClientListener(GameEventId.DB_Data88, OnDataEvent);
		string config = Entity.ExtraType;
		ParseFilterSwapped(config);
	}
	/// <summary>
	/// Uses the same reversed order as ParseFilterSwapped: parts[0] becomes Variant and parts[1]
	/// becomes Group.
	/// </summary>
	private void ParseFilterP(string config)
	{
		string[] parts = StringFieldParser.SplitByUnderscore(config);
		filter = new TaskKey();
		filter.Group = int.Parse(parts[1]);
		filter.Variant = int.Parse(parts[0]);
	}

	private void ParseFilterK(string config)
	{
		string[] parts = StringFieldParser.SplitByUnderscore(config);
		filter = new TaskKey();
		filter.Group = int.Parse(parts[1]);
		filter.Variant = int.Parse(parts[1]);
	}
}
