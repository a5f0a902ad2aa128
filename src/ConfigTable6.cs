/*
 * Keeps a singleton dictionary of ConfigRow objects keyed by Id. Loader methods parse CSV text
 * with ConfigTable5, read four integer columns per row, build a ConfigRow and pass it to
 * Instance.ComparePayload. That method and nine others with the same body add a row only when its
 * Id is new and log an error otherwise, so the first row for an Id wins. The Find methods return a
 * row or log and return null, and five getters hand out the same live dictionary. No method clears
 * or replaces entries, so loading a table twice keeps the first rows and logs every repeat.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfigTable6 : Singleton<ConfigTable6>
{
	/// <summary>
	/// Shared store for all loaders and lookups, keyed by ConfigRow.Id; nothing here removes or
	/// overwrites an entry once added.
	/// </summary>
	private Dictionary<int, ConfigRow> entries = new Dictionary<int, ConfigRow>();

	/// <summary>
	/// Returns the field itself, not a copy, so a caller that adds or removes keys changes what
	/// every Find method sees. GetEntryMap, GetEntryDictionary, GetEntryTable and GetEntryLookup
	/// return this same object.
	/// </summary>
	public Dictionary<int, ConfigRow> GetAllEntries()
	{
		return entries;
	}

	public Dictionary<int, ConfigRow> GetEntryMap()
	{
		return entries;
	}

	/// <summary>
	/// Returns the row for id, or logs the id after a fixed prefix and returns null when it is
	/// absent, so callers must check for null. The other Find methods differ only in that prefix.
	/// </summary>
	public ConfigRow FindBoardContents(int id)
	{
		if (entries.ContainsKey(id))
		{
			return entries[id];
		}
		Debug.Log("/painful2Web/player/board/listBoardContents" + id);
		return null;
	}

	/// <summary>
	/// Hands the text to the base OnRefresh first, then reads rows from index 0 up to RowCount().
	/// The closing log line is written once after the loop, even when the table has no rows.
	/// </summary>
	public override void OnSave(string tableText)
	{
		base.OnRefresh(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 0; i < table.RowCount(); i++)
		{
			int id = table.GetCell<int>(i, "%");
			int markId = table.GetCell<int>(i, "UILayer/AchieveRewardPanel");
			int name = table.GetCell<int>(i, "md5");
			int type = table.GetCell<int>(i, "korean");
			ConfigRow row = new ConfigRow(id, markId, name, type);
			// Goes through the singleton's ComparePayload, so rows land in Instance.entries even
			// when this method runs on some other ConfigTable6 object; a repeated id keeps the
			// earlier row.
			Instance.ComparePayload(row);
		}
		Debug.Log("startTear");
	}

	public virtual void LoadIdCardRows(string tableText)
	{
		base.OnDeactivate(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 0; i < table.RowCount(); i++)
		{
			int id = table.GetCell<int>(i, "%");
			int markId = table.GetCell<int>(i, "idcard");
			int name = table.GetCell<int>(i, "屏蔽字读表完成");
			int type = table.GetCell<int>(i, "UILayer/StoreGetPanel");
			ConfigRow row = new ConfigRow(id, markId, name, type);
			Instance.ComparePayload(row);
		}
		Debug.Log("startId");
	}

	public virtual void AddTearRecord(EventHandlerBase data)
	{
		base.ComparePayload(data);
		// The double cast throws InvalidCastException when data is not a ConfigRow. A null data
		// value, if the base call returns, fails at row.Id with NullReferenceException.
		ConfigRow row = (ConfigRow)(object)data;
		// Check-then-add keeps the first row for an id. With ids 5, 7, 5, the dictionary ends with
		// two rows, and the second 5 only logs an error.
		if (!entries.ContainsKey(row.Id))
		{
			entries.Add(row.Id, row);
		}
		else
		{
			Debug.LogError("^[+-]?\\d*$");
		}
	}

	public Dictionary<int, ConfigRow> GetEntryDictionary()
	{
		return entries;
	}

	public override void OnActivate(string tableText)
	{
		base.OnError(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		// The row count comes from RowTotal() here, while other loaders use RowCount(),
		// GEOFCMOOOCB() or RowAmount().
		for (int i = 0; i < table.RowTotal(); i++)
		{
			int id = table.GetCell<int>(i, "no type : {0}");
			int markId = table.GetCell<int>(i, "设置失败");
			int name = table.GetCell<int>(i, "");
			int type = table.GetCell<int>(i, "好友读表完成");
			ConfigRow row = new ConfigRow(id, markId, name, type);
			Instance.ComparePayload(row);
		}
		Debug.Log("gaoxing");
	}

	public override void OnInit(string tableText)
	{
		// Of all the loaders, only this one calls the base method of its own name before parsing.
		base.OnInit(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		// Reads from row 0, taking achieveId, statisticsId, name and triggerNum as the four
		// fields.
		for (int i = 0; i < table.GEOFCMOOOCB(); i++)
		{
			int id = table.GetCell<int>(i, "achieveId");
			int markId = table.GetCell<int>(i, "statisticsId");
			int name = table.GetCell<int>(i, "name");
			int type = table.GetCell<int>(i, "triggerNum");
			ConfigRow row = new ConfigRow(id, markId, name, type);
			Instance.ComparePayload(row);
		}
		Debug.Log("成就读表完成");
	}

	public override void TrackHandler(EventHandlerBase data)
	{
		// Same body as ComparePayload. It calls the base ComparePayload rather than base
		// TrackHandler, and only the error text differs.
		base.ComparePayload(data);
		ConfigRow row = (ConfigRow)(object)data;
		if (!entries.ContainsKey(row.Id))
		{
			entries.Add(row.Id, row);
		}
		else
		{
			Debug.LogError("data");
		}
	}

	/// <summary>
	/// Same lookup as FindBoardContents; a missing id is logged, not thrown.
	/// </summary>
	public ConfigRow FindById(int id)
	{
		if (entries.ContainsKey(id))
		{
			return entries[id];
		}
		Debug.Log("读表有问题，已有id" + id);
		return null;
	}

	public Dictionary<int, ConfigRow> GetEntryTable()
	{
		return entries;
	}

	public override void AttachChild(EventHandlerBase data)
	{
		base.ComparePayload(data);
		ConfigRow row = (ConfigRow)(object)data;
		if (!entries.ContainsKey(row.Id))
		{
			entries.Add(row.Id, row);
		}
		else
		{
			Debug.LogError("chapter");
		}
	}

	public ConfigRow FindSkillDescription(int id)
	{
		if (entries.ContainsKey(id))
		{
			return entries[id];
		}
		Debug.Log("skillDes" + id);
		return null;
	}

	public ConfigRow FindProjectEntry(int id)
	{
		if (entries.ContainsKey(id))
		{
			return entries[id];
		}
		Debug.Log("com.example.andoirdphotoproject.MainActivity" + id);
		return null;
	}

	public Dictionary<int, ConfigRow> GetEntryLookup()
	{
		return entries;
	}

	public override void OnDispose(string tableText)
	{
		base.OnReset(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		// Starts at index 1, so row 0 of the parsed table is never read. With a RowTotal() of 3,
		// only rows 1 and 2 become entries.
		for (int i = 1; i < table.RowTotal(); i++)
		{
			int id = table.GetCell<int>(i, "Validation fail - error event - severity: Severity was unsupported value.");
			int markId = table.GetCell<int>(i, "SLGRoleCtrl");
			int name = table.GetCell<int>(i, "halfPath");
			int type = table.GetCell<int>(i, "conditionNum");
			ConfigRow row = new ConfigRow(id, markId, name, type);
			Instance.ComparePayload(row);
		}
		Debug.Log("细节ID=");
	}

	public virtual void LoadTaskRows(string tableText)
	{
		base.OnUpdate(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		// Also starts at index 1, bounded by GEOFCMOOOCB(), so row 0 is skipped.
		for (int i = 1; i < table.GEOFCMOOOCB(); i++)
		{
			int id = table.GetCell<int>(i, "freedSkill");
			int markId = table.GetCell<int>(i, "章节读表完成");
			int name = table.GetCell<int>(i, "goldNum");
			int type = table.GetCell<int>(i, "本需时间=");
			ConfigRow row = new ConfigRow(id, markId, name, type);
			Instance.ComparePayload(row);
		}
		Debug.Log("taskDescribe");
	}

	public virtual void AddApkRecord(EventHandlerBase data)
	{
		base.ComparePayload(data);
		ConfigRow row = (ConfigRow)(object)data;
		if (!entries.ContainsKey(row.Id))
		{
			entries.Add(row.Id, row);
		}
		else
		{
			Debug.LogError("com.album.downloadandinstallapk.Downloadandinstallapk");
		}
	}

	public virtual void LoadGuangxiaoRows(string tableText)
	{
		base.OnExit(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		// Starts at index 1 under RowTotal(), skipping row 0 like OnDispose.
		for (int i = 1; i < table.RowTotal(); i++)
		{
			int id = table.GetCell<int>(i, "</color>");
			int markId = table.GetCell<int>(i, "guangxiao");
			int name = table.GetCell<int>(i, "height");
			int type = table.GetCell<int>(i, "getRemoteConfigsValueAsString");
			ConfigRow row = new ConfigRow(id, markId, name, type);
			Instance.ComparePayload(row);
		}
		Debug.Log("Error in StructToBytes ! ");
	}

	public ConfigRow FindAbilityById(int id)
	{
		if (entries.ContainsKey(id))
		{
			return entries[id];
		}
		Debug.Log("abilityNum" + id);
		return null;
	}

	public override void LogEvent(EventHandlerBase data)
	{
		base.ComparePayload(data);
		ConfigRow row = (ConfigRow)(object)data;
		if (!entries.ContainsKey(row.Id))
		{
			entries.Add(row.Id, row);
		}
		else
		{
			Debug.LogError("base移除类型===");
		}
	}

	public override void OnResume(string tableText)
	{
		// Shares its base call, OnError, with OnActivate, but reads different columns.
		base.OnError(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		// Starts at index 1 under RowCount(): of 4 parsed rows, rows 1 to 3 are read.
		for (int i = 1; i < table.RowCount(); i++)
		{
			int id = table.GetCell<int>(i, "upMoneyNum");
			int markId = table.GetCell<int>(i, "<color=#4E97B0>");
			int name = table.GetCell<int>(i, "goldNum");
			int type = table.GetCell<int>(i, "读表有问题");
			ConfigRow row = new ConfigRow(id, markId, name, type);
			Instance.ComparePayload(row);
		}
		Debug.Log("GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW");
	}

	public ConfigRow FindSavedSharePath(int id)
	{
		if (entries.ContainsKey(id))
		{
			return entries[id];
		}
		Debug.Log("key_lastSavedShareImgPath" + id);
		return null;
	}

	public virtual void AddLandRecord(EventHandlerBase data)
	{
		base.ComparePayload(data);
		ConfigRow row = (ConfigRow)(object)data;
		if (!entries.ContainsKey(row.Id))
		{
			entries.Add(row.Id, row);
		}
		else
		{
			Debug.LogError("land");
		}
	}

	/// <summary>
	/// Every loader ends up here through Instance. The base ComparePayload runs first, then the row
	/// is added if its Id is unused. Otherwise the existing row stays, and the logged error does
	/// not include the id.
	/// </summary>
	public override void ComparePayload(EventHandlerBase data)
	{
		base.ComparePayload(data);
		ConfigRow row = (ConfigRow)(object)data;
		if (!entries.ContainsKey(row.Id))
		{
			entries.Add(row.Id, row);
		}
		else
		{
			Debug.LogError("读表有问题，已有id");
		}
	}

	public override void WaitTask(EventHandlerBase data)
	{
		base.ComparePayload(data);
		ConfigRow row = (ConfigRow)(object)data;
		if (!entries.ContainsKey(row.Id))
		{
			entries.Add(row.Id, row);
		}
		else
		{
			// On a duplicate id this logs an empty string, so the error line carries no text.
			Debug.LogError("");
		}
	}

	public override void OnPause(string tableText)
	{
		// Hands the text to base OnConnect, then reads from row 0 up to RowAmount().
		base.OnConnect(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 0; i < table.RowAmount(); i++)
		{
			int id = table.GetCell<int>(i, "更新完成");
			int markId = table.GetCell<int>(i, "对比资源中");
			int name = table.GetCell<int>(i, "无此UIid");
			int type = table.GetCell<int>(i, "height");
			ConfigRow row = new ConfigRow(id, markId, name, type);
			Instance.ComparePayload(row);
		}
		Debug.Log("++++++++++++++当前关卡ID=");
	}

	public ConfigRow FindFallbackEntry(int id)
	{
		if (entries.ContainsKey(id))
		{
			return entries[id];
		}
		Debug.Log("\u00a0" + id);
		return null;
	}

	public override void HandleIncoming(EventHandlerBase data)
	{
		base.ComparePayload(data);
		ConfigRow row = (ConfigRow)(object)data;
		if (!entries.ContainsKey(row.Id))
		{
			entries.Add(row.Id, row);
		}
		else
		{
			// Like WaitTask, this logs an empty error string on a duplicate id.
			Debug.LogError("");
		}
	}

	public virtual void LoadFriendDescribeRows(string tableText)
	{
		// This and LoadSetObjRows both pass the text to base OnResume before parsing, and both
		// read from row 0.
		base.OnResume(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 0; i < table.RowTotal(); i++)
		{
			int id = table.GetCell<int>(i, "friendDescribe");
			int markId = table.GetCell<int>(i, "mapDes");
			int name = table.GetCell<int>(i, "播放完成");
			int type = table.GetCell<int>(i, "触发播放完成");
			ConfigRow row = new ConfigRow(id, markId, name, type);
			Instance.ComparePayload(row);
		}
		Debug.Log("GamePrefab/Build/UpSprite");
	}

	public ConfigRow FindRewardItem(int id)
	{
		if (entries.ContainsKey(id))
		{
			return entries[id];
		}
		Debug.Log("rewardItem1" + id);
		return null;
	}

	public override void RouteMessage(EventHandlerBase data)
	{
		// Same first-wins insert as ComparePayload; only the error text differs.
		base.ComparePayload(data);
		ConfigRow row = (ConfigRow)(object)data;
		if (!entries.ContainsKey(row.Id))
		{
			entries.Add(row.Id, row);
		}
		else
		{
			Debug.LogError("md5");
		}
	}

	public virtual void LoadSetObjRows(string tableText)
	{
		base.OnResume(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 0; i < table.RowCount(); i++)
		{
			int id = table.GetCell<int>(i, "AfterimageSprite");
			int markId = table.GetCell<int>(i, "SetObj");
			int name = table.GetCell<int>(i, "\\n");
			int type = table.GetCell<int>(i, "q");
			ConfigRow row = new ConfigRow(id, markId, name, type);
			Instance.ComparePayload(row);
		}
		Debug.Log("NotBuild");
	}

	/// <summary>
	/// Same lookup as the other Find methods: a missing id is logged with its prefix, and null is
	/// returned instead of throwing.
	/// </summary>
	public ConfigRow FindAchievementById(int id)
	{
		if (entries.ContainsKey(id))
		{
			return entries[id];
		}
		Debug.Log("无此成就ID=" + id);
		return null;
	}
}
