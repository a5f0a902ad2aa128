/*
 * Builds one shared lookup from integer node id to InterimNodeRecord and fills it from CSV text.
 * Each loader method runs a base hook, parses the text with a new ConfigTable5, and walks the
 * rows. For each row it reads an int id cell and an int list cell under its own pair of column
 * names, builds an InterimNodeRecord, and passes it to Instance.ComparePayload. Every
 * record-adding method, overridden or new, follows the same steps: call the base ComparePayload,
 * cast the item, then insert it unless the id is already a key. On a repeated id it logs an error
 * and keeps the first record. The Get...Entry methods all read the same EntriesById, so every
 * table and getter shares one id space. A getter returns null until some loader or add method has
 * stored that id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;
/// <summary>
/// EntriesById starts empty and only grows through the add paths below. No member here removes or
/// replaces an entry.
/// </summary>
public class ConfigTable : Singleton<ConfigTable>
{
	/// <summary>
	/// Keyed by the record's NodeId; the value is the record object passed to an add method. It is
	/// public, so outside code can read it or write to it directly, bypassing the duplicate check
	/// used everywhere in this class.
	/// </summary>
	public Dictionary<int, InterimNodeRecord> EntriesById = new Dictionary<int, InterimNodeRecord>();
	public InterimNodeRecord GetAssetBundleEntry(int id)
	{
		// Every getter has this shape: ContainsKey, then the indexer. A miss is not treated as an
		// error. It writes a Debug.Log line made of a fixed prefix with the id appended and
		// returns null, so callers must check for null.
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("/Assetbundle/Assets/" + id);
		return null;
	}

	public virtual void LoadGoldRows(string tableText)
	{
		// Runs an inherited hook with the same text before any parsing. What it does is decided by
		// the base class.
		base.OnTick(tableText);
		// A fresh ConfigTable5 is built on each call, so nothing from an earlier load is reused.
		// Only the records added to the dictionary outlive the method.
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		// The bound is re-read on each pass. Starting at 0 includes the first parsed row: with
		// RowSize() of 3, rows 0, 1 and 2 become three records.
		for (int i = 0; i < table.RowSize(); i++)
		{
			int nodeId = table.GetCell<int>(i, "gotcoinEffect");
			List<int> values = table.GetListCell<int>(i, "timeType");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			// Goes through Instance rather than this, so records land in the singleton's
			// dictionary even when the method is called on some other ConfigTable object. A
			// repeated id is logged and skipped there, not thrown.
			Instance.ComparePayload(nodeRecord);
		}
	}

	/// <summary>
	/// Same row-to-record path, but the loop starts at 1, so row 0 of the parsed table never
	/// becomes a record. With RowAmount() of 4, only rows 1 to 3 are read.
	/// </summary>
	public override void OnDisconnect(string tableText)
	{
		base.OnStart(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 1; i < table.RowAmount(); i++)
		{
			int nodeId = table.GetCell<int>(i, "fatigueSkill");
			List<int> values = table.GetListCell<int>(i, "\\u");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			Instance.ComparePayload(nodeRecord);
		}
	}

	/// <summary>
	/// Example: if no record with id 12 has been added, this returns null and logs goldNum12.
	/// </summary>
	public InterimNodeRecord GetGoldEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("goldNum" + id);
		return null;
	}

	/// <summary>
	/// The cast throws InvalidCastException for any item that is not an InterimNodeRecord. A null
	/// item passes the cast, but reading NodeId then throws, unless the base call has already
	/// failed.
	/// </summary>
	public virtual void AddTopRecord(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		// Check-then-add keeps the first record for an id. A later one with the same NodeId is
		// dropped with only an error line, so no exception stops a load midway.
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("isEndTop");
		}
	}

	/// <summary>
	/// Same steps as AddTopRecord; only the logged error text differs.
	/// </summary>
	public virtual void AddEndRecord(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("end");
		}
	}

	public virtual void AddRewardItem3Record(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("rewardItem3");
		}
	}

	/// <summary>
	/// Inserts the record into EntriesById under its NodeId, exactly like the add methods. Nothing
	/// is written out anywhere.
	/// </summary>
	public override void ExportData(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("跳跃-起跳");
		}
	}

	public virtual void AddLevelTaskRecord(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("关卡任务读表完成");
		}
	}

	/// <summary>
	/// Loader reading from row 0 up to RowLength(), with a base OnTick call first.
	/// </summary>
	public override void OnPause(string tableText)
	{
		base.OnTick(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 0; i < table.RowLength(); i++)
		{
			int nodeId = table.GetCell<int>(i, "motionCoin");
			List<int> values = table.GetListCell<int>(i, "UILayer/TurntablePanel");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			Instance.ComparePayload(nodeRecord);
		}
	}

	/// <summary>
	/// Of the overridden loaders, this is the one whose base call has the same name as the method.
	/// It reads the node id and interim list columns from row 0 on.
	/// </summary>
	public override void OnInit(string tableText)
	{
		base.OnInit(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 0; i < table.RowSize(); i++)
		{
			int nodeId = table.GetCell<int>(i, "node");
			List<int> values = table.GetListCell<int>(i, "interim");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			Instance.ComparePayload(nodeRecord);
		}
	}

	/// <summary>
	/// Calling this again with an id that is already stored leaves the stored record unchanged and
	/// only logs.
	/// </summary>
	public override void RetryHandler(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("无此表头=");
		}
	}

	public virtual void AddTodayTotalRecord(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("todayTotal");
		}
	}

	/// <summary>
	/// Reads from row 0 up to RowTotal(), after a base OnError call.
	/// </summary>
	public virtual void LoadQuoteRows(string tableText)
	{
		base.OnError(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 0; i < table.RowTotal(); i++)
		{
			int nodeId = table.GetCell<int>(i, "\"}");
			List<int> values = table.GetListCell<int>(i, "跳跃-落地");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			Instance.ComparePayload(nodeRecord);
		}
	}

	/// <summary>
	/// Adds to EntriesById like the other insert paths. Nothing here takes an entry out.
	/// </summary>
	public override void UnsubscribeEvent(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("转盘宝箱奖励表");
		}
	}

	/// <summary>
	/// Identical insert logic; only the error text tells a log reader which method hit the
	/// duplicate.
	/// </summary>
	public override void HandleIncoming(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("场景道具读表完成");
		}
	}

	/// <summary>
	/// Starts at row 1 with a RowLength() bound. For a parsed table where RowLength() is 1, the
	/// loop body never runs and no record is added.
	/// </summary>
	public override void OnRefresh(string tableText)
	{
		base.OnStart(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 1; i < table.RowLength(); i++)
		{
			int nodeId = table.GetCell<int>(i, "高度移动目标=");
			List<int> values = table.GetListCell<int>(i, "end");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			Instance.ComparePayload(nodeRecord);
		}
	}

	/// <summary>
	/// Skips row 0 and bounds the loop by RowQuantity(), after the base OnError hook.
	/// </summary>
	public virtual void LoadRevivalRows(string tableText)
	{
		base.OnError(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 1; i < table.RowQuantity(); i++)
		{
			int nodeId = table.GetCell<int>(i, "UILayer/RevivalPanel");
			List<int> values = table.GetListCell<int>(i, "Error !");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			Instance.ComparePayload(nodeRecord);
		}
	}

	/// <summary>
	/// Example: GetResourceEntry(4) with no id 4 stored logs ResName4 and returns null.
	/// </summary>
	public InterimNodeRecord GetResourceEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("ResName" + id);
		return null;
	}

	/// <summary>
	/// Inserts rather than removes. The dictionary is only ever added to.
	/// </summary>
	public override void DequeueItem(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("goldNum");
		}
	}

	/// <summary>
	/// Stores under NodeId, and rejects a second record with the same id.
	/// </summary>
	public virtual void AddVoiceTwoRecord(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("voiceTwo");
		}
	}

	public override void AppendToBatch(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("On");
		}
	}

	/// <summary>
	/// Because all tables share one dictionary, an id already supplied by a different table also
	/// counts as a duplicate here.
	/// </summary>
	public virtual void AddStatisticsRecord(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("statisticsId");
		}
	}

	public virtual void AddFourFitRecord(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("fourFitId");
		}
	}

	/// <summary>
	/// Row 0 included; the base hook run first is OnDisconnect.
	/// </summary>
	public virtual void LoadItemRows(string tableText)
	{
		base.OnDisconnect(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 0; i < table.RowLength(); i++)
		{
			int nodeId = table.GetCell<int>(i, "物品读表完成");
			List<int> values = table.GetListCell<int>(i, "广告播放完成=");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			Instance.ComparePayload(nodeRecord);
		}
	}

	/// <summary>
	/// Uses the same RowTotal() bound as LoadQuoteRows but starts at row 1. For the same text, it
	/// reads one row fewer.
	/// </summary>
	public virtual void LoadSkillRows(string tableText)
	{
		base.OnError(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 1; i < table.RowTotal(); i++)
		{
			int nodeId = table.GetCell<int>(i, "skillId");
			List<int> values = table.GetListCell<int>(i, "Role/Skin/");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			Instance.ComparePayload(nodeRecord);
		}
	}

	/// <summary>
	/// Null on a miss, with accountId and the id in the log.
	/// </summary>
	public InterimNodeRecord GetAccountEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("accountId" + id);
		return null;
	}

	public InterimNodeRecord GetFitEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("fitId" + id);
		return null;
	}

	public override void TrackHandler(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("游戏经历时间");
		}
	}

	/// <summary>
	/// The logged text is only the fixed message with the id appended. No size check is made; null
	/// comes back only because the id is absent.
	/// </summary>
	public InterimNodeRecord GetArrayEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log(" validation failed: array cannot exceed " + id);
		return null;
	}

	/// <summary>
	/// Reads rows from 0 to RowCount(), after the base OnStop hook.
	/// </summary>
	public virtual void LoadBoxRows(string tableText)
	{
		base.OnStop(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 0; i < table.RowCount(); i++)
		{
			int nodeId = table.GetCell<int>(i, "isStart");
			List<int> values = table.GetListCell<int>(i, "box");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			Instance.ComparePayload(nodeRecord);
		}
	}

	public InterimNodeRecord GetDescriptionEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("des" + id);
		return null;
	}

	public InterimNodeRecord GetIndexEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("++++++++++++++index=" + id);
		return null;
	}

	public InterimNodeRecord GetVoiceFourEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("voiceFour" + id);
		return null;
	}

	public InterimNodeRecord GetBoxEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("box" + id);
		return null;
	}

	/// <summary>
	/// The insert every loader reaches through Instance.ComparePayload. With ids 3, 8, 3 arriving
	/// in that order, 3 and 8 are stored, and the second record with id 3 is logged and dropped.
	/// </summary>
	public override void ComparePayload(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("读表有问题，已有id");
		}
	}

	public InterimNodeRecord GetAbilityEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("abilityId" + id);
		return null;
	}

	/// <summary>
	/// From row 0 with a RowCount() bound; base OnSave runs before parsing.
	/// </summary>
	public virtual void LoadPapaRows(string tableText)
	{
		base.OnSave(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 0; i < table.RowCount(); i++)
		{
			int nodeId = table.GetCell<int>(i, "papaqqqqqqqqqqqqqq");
			List<int> values = table.GetListCell<int>(i, "\\\"");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			Instance.ComparePayload(nodeRecord);
		}
	}

	/// <summary>
	/// Stores the record at once; nothing is queued or deferred to a later call.
	/// </summary>
	public override void ScheduleTask(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW");
		}
	}

	public InterimNodeRecord GetTypeEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("Type" + id);
		return null;
	}

	/// <summary>
	/// Same insert; the first record for a NodeId wins.
	/// </summary>
	public virtual void AddWeightsRecord(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("weights");
		}
	}

	public InterimNodeRecord GetChapterEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("章节读表完成" + id);
		return null;
	}

	/// <summary>
	/// Returns the stored record for the id, whichever loader or add method supplied it.
	/// </summary>
	public InterimNodeRecord GetSkillEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("skillId" + id);
		return null;
	}

	/// <summary>
	/// Bounded by RowMax(), starting at row 0, after the base OnConnect hook.
	/// </summary>
	public virtual void LoadSearchRows(string tableText)
	{
		base.OnConnect(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 0; i < table.RowMax(); i++)
		{
			int nodeId = table.GetCell<int>(i, "\nCPAPI:{\"cmd\":\"Search\", \"text\":\"");
			List<int> values = table.GetListCell<int>(i, "Validation fail - resource event - flowType: Invalid flowType");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			Instance.ComparePayload(nodeRecord);
		}
	}

	public InterimNodeRecord GetRandomTerrainEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("无此随机地形ID" + id);
		return null;
	}

	/// <summary>
	/// Registers no handler; it adds the record to EntriesById like the other insert methods.
	/// </summary>
	public override void SubscribeEvent(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("IsStata");
		}
	}

	public InterimNodeRecord GetPercentEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("%" + id);
		return null;
	}

	public InterimNodeRecord GetClothesListEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("clothesList" + id);
		return null;
	}

	/// <summary>
	/// Adds rather than cancels: the record is stored unless its id is taken.
	/// </summary>
	public override void CancelHandler(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("广告播放完成=");
		}
	}

	/// <summary>
	/// Null on a miss, logging GameState== followed by the id.
	/// </summary>
	public InterimNodeRecord GetGameStateEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("GameState==" + id);
		return null;
	}

	/// <summary>
	/// Same check-then-add; only the error message differs.
	/// </summary>
	public override void RegisterListener(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("GamePrefab/Build/kongbai");
		}
	}

	public InterimNodeRecord GetSoundEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("声音读表完成" + id);
		return null;
	}

	/// <summary>
	/// Logs the same duplicate message as ComparePayload, so a log line with that text can come
	/// from either method.
	/// </summary>
	public override void SetState(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("读表有问题，已有id");
		}
	}

	/// <summary>
	/// Reads from row 0 up to RowAmount(), after base OnStop.
	/// </summary>
	public virtual void LoadEnergyRows(string tableText)
	{
		base.OnStop(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 0; i < table.RowAmount(); i++)
		{
			int nodeId = table.GetCell<int>(i, "playerEnergy");
			List<int> values = table.GetListCell<int>(i, "Validation fail - progression event: Invalid progression status.");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			Instance.ComparePayload(nodeRecord);
		}
	}

	/// <summary>
	/// Bounded by RowNumber() from row 0, after base OnDisconnect.
	/// </summary>
	public virtual void LoadHangRows(string tableText)
	{
		base.OnDisconnect(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 0; i < table.RowNumber(); i++)
		{
			int nodeId = table.GetCell<int>(i, "Validation fail - progression event: Invalid progression status.");
			List<int> values = table.GetListCell<int>(i, "timeHang");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			Instance.ComparePayload(nodeRecord);
		}
	}

	/// <summary>
	/// Insert path identical to the rest; nothing is attached beyond the dictionary entry.
	/// </summary>
	public override void AttachObserver(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("isShow");
		}
	}

	/// <summary>
	/// Duplicate NodeId means the new record is discarded with an error log.
	/// </summary>
	public override void BindTarget(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("rewardItem1");
		}
	}

	public InterimNodeRecord GetGroundEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("isGround" + id);
		return null;
	}

	/// <summary>
	/// Starts at row 1, so the first row is left out here, while
	/// LoadPapaRows on the same load method keeps it.
	/// </summary>
	public virtual void LoadHurtRows(string tableText)
	{
		base.OnPause(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 1; i < table.RowLength(); i++)
		{
			int nodeId = table.GetCell<int>(i, "hurtThrowNum");
			List<int> values = table.GetListCell<int>(i, "loveFXObj");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			Instance.ComparePayload(nodeRecord);
		}
	}

	/// <summary>
	/// Nothing is undone: an existing entry stays, and the new record is discarded with an error
	/// log.
	/// </summary>
	public override void RollbackChanges(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("s");
		}
	}

	/// <summary>
	/// Example: GetItemValueEntry(9) with no id 9 stored logs item.Value=9 and returns null.
	/// </summary>
	public InterimNodeRecord GetItemValueEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("item.Value=" + id);
		return null;
	}

	/// <summary>
	/// Shares the duplicate rule: the first record added for an id is the one every getter returns.
	/// </summary>
	public virtual void AddResourceCompareRecord(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("对比资源中");
		}
	}

	public virtual void AddArrayRecord(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("Array");
		}
	}

	/// <summary>
	/// Null on a miss, with fatigueNum and the id logged.
	/// </summary>
	public InterimNodeRecord GetFatigueEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("fatigueNum" + id);
		return null;
	}

	public virtual void AddResourceItemTypeRecord(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("resource item types validation failed: a resource item type cannot contain other characters than A-z, 0-9, -_., ()!?. String was: ");
		}
	}

	public InterimNodeRecord GetResourceTypeEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("R" + id);
		return null;
	}

	/// <summary>
	/// Reads from row 1 and keys rows by the same column name as LoadGoldRows. If both run over
	/// tables that share ids, the rows loaded second are dropped as duplicates.
	/// </summary>
	public override void OnStart(string tableText)
	{
		base.OnDispose(tableText);
		ConfigTable5 table = new ConfigTable5();
		// Row count here comes from RowQuantity on the table object.
		table.LoadCsvRowTable(tableText);
		for (int i = 1; i < table.RowQuantity(); i++)
		{
			int nodeId = table.GetCell<int>(i, "gotcoinEffect");
			List<int> values = table.GetListCell<int>(i, "Role/Skin/");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			Instance.ComparePayload(nodeRecord);
		}
	}

	/// <summary>
	/// Reads from row 0 up to RowTotal(), after the base OnConnect hook.
	/// </summary>
	public virtual void LoadClothRows(string tableText)
	{
		base.OnConnect(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 0; i < table.RowTotal(); i++)
		{
			int nodeId = table.GetCell<int>(i, "^(wwan|wifi|lan|offline)$");
			List<int> values = table.GetListCell<int>(i, "clothId");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			Instance.ComparePayload(nodeRecord);
		}
	}

	public virtual void AddSpeedLimitRecord(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("limitSpeed");
		}
	}

	public InterimNodeRecord GetMoveSkillStopEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("发送移动技能停止" + id);
		return null;
	}

	/// <summary>
	/// Plain lookup into the shared dictionary; clothId and the id are logged on a miss.
	/// </summary>
	public InterimNodeRecord GetClothEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("clothId" + id);
		return null;
	}

	/// <summary>
	/// Starts at row 0 and uses RowLength, the same bounds as OnPause and
	/// LoadItemRows.
	/// </summary>
	public virtual void LoadErrorReportRows(string tableText)
	{
		base.OnPause(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 0; i < table.RowLength(); i++)
		{
			int nodeId = table.GetCell<int>(i, "setEnabledErrorReporting");
			List<int> values = table.GetListCell<int>(i, "更新未完成：");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			Instance.ComparePayload(nodeRecord);
		}
	}

	/// <summary>
	/// Calls base OnPause and reads from row 0 up to RowLength(), the same order and bounds as
	/// LoadErrorReportRows above it.
	/// </summary>
	public override void OnActivate(string tableText)
	{
		base.OnPause(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 0; i < table.RowLength(); i++)
		{
			int nodeId = table.GetCell<int>(i, "Destroying duplicate GameAnalytics object - only one is allowed per scene!");
			List<int> values = table.GetListCell<int>(i, "{}[],:\"");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			Instance.ComparePayload(nodeRecord);
		}
	}

	/// <summary>
	/// Skips row 0; the hook run first is base OnActivate.
	/// </summary>
	public virtual void LoadCustomDimensionRows(string tableText)
	{
		base.OnActivate(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 1; i < table.RowLength(); i++)
		{
			int nodeId = table.GetCell<int>(i, "configureAvailableCustomDimensions03");
			List<int> values = table.GetListCell<int>(i, "Validation failed - custom dimension01 - value cannot be empty.");
			InterimNodeRecord nodeRecord = new InterimNodeRecord(nodeId, values);
			Instance.ComparePayload(nodeRecord);
		}
	}

	/// <summary>
	/// A plain lookup that does not search for duplicates. It returns the stored record, which is
	/// the first one added for that id.
	/// </summary>
	public InterimNodeRecord GetDuplicateIdEntry(int id)
	{
		if (EntriesById.ContainsKey(id))
		{
			return EntriesById[id];
		}
		Debug.Log("读表有问题，已有id" + id);
		return null;
	}

	/// <summary>
	/// Like every insert path here, it logs rather than throws on a repeated id, so a table load
	/// keeps going past duplicates.
	/// </summary>
	public virtual void AddFormatRecord(EventHandlerBase item)
	{
		base.ComparePayload(item);
		InterimNodeRecord nodeRecord = (InterimNodeRecord)item;
		if (!EntriesById.ContainsKey(nodeRecord.NodeId))
		{
			EntriesById.Add(nodeRecord.NodeId, nodeRecord);
		}
		else
		{
			Debug.LogError("+{0}");
		}
	}
}
