/*
 * Keeps a lookup table of TriggerEntry objects keyed by Id, plus a secondary index from Sort value
 * to Id, inside a Unity singleton. The loader methods take CSV text, run a base hook, and parse
 * the text with a fresh ConfigTable5. Each row becomes a TriggerEntry that is passed to the
 * singleton instance's ComparePayload. Every add method shares one rule: store the entry unless
 * its Id is already present, then index it by Sort if Sort passes a threshold and is still free.
 * Lookups return the stored entry, or log and return null, so entries must be loaded first;
 * nothing here removes or clears entries.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameConfigTable : Singleton<GameConfigTable>
{
	/// <summary>
	/// Id to entry. The first entry added for an Id stays; any later entry with the same Id is
	/// rejected with an error log and changes neither dictionary.
	/// </summary>
	private Dictionary<int, TriggerEntry> entries = new Dictionary<int, TriggerEntry>();

	/// <summary>
	/// Filled only for entries whose Sort passes the threshold of the add method used (above 0 in
	/// most, above 1 in ApplyFilter and DequeueItem). When two accepted entries share a Sort value,
	/// the first one keeps it.
	/// </summary>
	private Dictionary<int, int> sortToId = new Dictionary<int, int>();

	/// <summary>
	/// Every Get* accessor in this class returns one of the two field dictionaries by reference.
	/// Callers see live data, and anything they add or remove directly skips the duplicate-Id check
	/// and the Sort indexing done by the add methods.
	/// </summary>
	public Dictionary<int, TriggerEntry> GetEntries()
	{
		return entries;
	}
	/// <summary>
	/// Forwards to GetEntries, so it hands back the same dictionary instance.
	/// </summary>
	public Dictionary<int, TriggerEntry> AHOAOHLMDEE() => GetEntries();

	/// <summary>
	/// Does a ContainsKey check followed by the indexer, so a missing id never throws. Instead it
	/// logs the message with the id appended and returns null; callers must null-check. For
	/// example, FindEntry(42) on a table without 42 logs once and yields null.
	/// </summary>
	public TriggerEntry FindEntry(int id)
	{
		if (entries.ContainsKey(id))
		{
			return entries[id];
		}
		Debug.Log("end" + id);
		return null;
	}

	/// <summary>
	/// Runs the base OnActivate hook before parsing, then adds one entry per row. Rows accumulate
	/// across calls, because the dictionaries are never cleared here.
	/// </summary>
	public virtual void LoadItemConfigText(string text)
	{
		base.OnActivate(text);
		// A new helper is built on each call, so no parse state carries over from an earlier load;
		// only the two dictionaries persist.
		ConfigTable5 cSVHelper = new ConfigTable5();
		cSVHelper.LoadCsvRowTable(text);
		// The index starts at 0, so the helper's first row is also turned into an entry. Loaders
		// whose loop starts at 1 skip that row.
		for (int i = 0; i < cSVHelper.RowQuantity(); i++)
		{
			int value1 = cSVHelper.GetCell<int>(i, "UILayer/LoginPanel");
			int value2 = cSVHelper.GetCell<int>(i, "无此商店ID");
			int value3 = cSVHelper.GetCell<int>(i, "加载等级对应");
			string value4 = cSVHelper.GetCell<string>(i, "统计读表完成");
			string value5 = cSVHelper.GetCell<string>(i, "*");
			// Three int cells and two string cells are passed positionally to the TriggerEntry
			// constructor, in the order the columns are read.
			TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
			// The row goes to Singleton<GameConfigTable>.Instance, which is this object only when
			// this is the singleton instance. A row whose Id was already loaded, from this file or
			// an earlier one, is logged and dropped.
			Singleton<GameConfigTable>.Instance.ComparePayload(item);
		}
		// Logged once after the loop, even when no rows were read.
		Debug.Log("道具数量nEndItemNum=");
	}

	public Dictionary<int, TriggerEntry> GetEntryMap()
	{
		return entries;
	}

	public Dictionary<int, TriggerEntry> GetEntryDictionary()
	{
		return entries;
	}

	/// <summary>
	/// Same add rule as ComparePayload: Sort must be above 0 to be indexed. Only the logged
	/// duplicate message differs.
	/// </summary>
	public virtual void AddEntryWithIndex(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		// A non-TriggerEntry argument makes this cast throw InvalidCastException. That happens
		// after the base call has already run and before anything is stored.
		TriggerEntry triggerEntry = (TriggerEntry)entry;
		// Checking the Id first means a rejected duplicate never reaches the Sort index.
		if (!entries.ContainsKey(triggerEntry.Id))
		{
			entries.Add(triggerEntry.Id, triggerEntry);
			// Example: Id 5 with Sort 3 is indexed as 3 -> 5; a later Id 7 with Sort 3 is stored
			// in entries but not indexed. An entry with Sort 0 or a negative Sort is stored but
			// never indexed.
			if (triggerEntry.Sort > 0 && !sortToId.ContainsKey(triggerEntry.Sort))
			{
				sortToId.Add(triggerEntry.Sort, triggerEntry.Id);
			}
		}
		else
		{
			Debug.LogError("1.0.0");
		}
	}

	/// <summary>
	/// To get from a Sort value to its entry, read this map and pass the result to a Find method.
	/// For example, sortToId[3] gives 5, and FindEntry(5) returns that entry.
	/// </summary>
	public Dictionary<int, int> GetSecondaryIndex()
	{
		return sortToId;
	}

	/// <summary>
	/// Identical to AddEntryWithIndex apart from the error text logged on a duplicate Id.
	/// </summary>
	public virtual void AddEntryOrLogClose(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		TriggerEntry triggerEntry = (TriggerEntry)entry;
		if (!entries.ContainsKey(triggerEntry.Id))
		{
			entries.Add(triggerEntry.Id, triggerEntry);
			if (triggerEntry.Sort > 0 && !sortToId.ContainsKey(triggerEntry.Sort))
			{
				sortToId.Add(triggerEntry.Sort, triggerEntry.Id);
			}
		}
		else
		{
			Debug.LogError("close.................");
		}
	}

	/// <summary>
	/// Uses a threshold above 1 instead of above 0. An entry with Sort 1 is therefore stored in
	/// entries but left out of sortToId. Under ComparePayload, the same entry would be indexed as 1
	/// -&gt; Id.
	/// </summary>
	public override void ApplyFilter(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		TriggerEntry triggerEntry = (TriggerEntry)entry;
		if (!entries.ContainsKey(triggerEntry.Id))
		{
			entries.Add(triggerEntry.Id, triggerEntry);
			if (triggerEntry.Sort > 1 && !sortToId.ContainsKey(triggerEntry.Sort))
			{
				sortToId.Add(triggerEntry.Sort, triggerEntry.Id);
			}
		}
		else
		{
			Debug.LogError("isLook");
		}
	}

	/// <summary>
	/// Looks up by Id like FindEntry; the method name does not change the key used. A miss logs the
	/// message with the id appended and returns null.
	/// </summary>
	public TriggerEntry FindEntryByShowType(int id)
	{
		if (entries.ContainsKey(id))
		{
			return entries[id];
		}
		Debug.Log("showType" + id);
		return null;
	}

	/// <summary>
	/// Same add rule as ComparePayload, with its own logged text for a duplicate Id.
	/// </summary>
	public virtual void AddEntryWithUrlLog(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		TriggerEntry triggerEntry = (TriggerEntry)entry;
		if (!entries.ContainsKey(triggerEntry.Id))
		{
			entries.Add(triggerEntry.Id, triggerEntry);
			if (triggerEntry.Sort > 0 && !sortToId.ContainsKey(triggerEntry.Sort))
			{
				sortToId.Add(triggerEntry.Sort, triggerEntry.Id);
			}
		}
		else
		{
			Debug.LogError("http://downloads.example/Test/game.apk");
		}
	}

	public Dictionary<int, int> GetSecondaryMap()
	{
		return sortToId;
	}

	/// <summary>
	/// Runs the base OnDispose hook first, then reads rows from index 0 up to the helper's
	/// RowAmount().
	/// </summary>
	public virtual void LoadLoseConfigText(string text)
	{
		base.OnDispose(text);
		ConfigTable5 cSVHelper = new ConfigTable5();
		cSVHelper.LoadCsvRowTable(text);
		// The upper bound comes from RowAmount(). Other loaders use differently named row-count
		// methods on the same helper type.
		for (int i = 0; i < cSVHelper.RowAmount(); i++)
		{
			int value1 = cSVHelper.GetCell<int>(i, "UILayer/LosePanel");
			int value2 = cSVHelper.GetCell<int>(i, "好友能力读表完成");
			int value3 = cSVHelper.GetCell<int>(i, "服装读表完成");
			string value4 = cSVHelper.GetCell<string>(i, "AtlasUI/ResUISprites");
			string value5 = cSVHelper.GetCell<string>(i, "signatures");
			TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
			Singleton<GameConfigTable>.Instance.ComparePayload(item);
		}
		Debug.Log("UIPrefab/UIExpression/");
	}

	public Dictionary<int, int> GetSecondaryLookup()
	{
		return sortToId;
	}

	public Dictionary<int, TriggerEntry> GetEntryTable()
	{
		return entries;
	}

	public TriggerEntry FindEntryByAnalyticsKey(int id)
	{
		if (entries.ContainsKey(id))
		{
			return entries[id];
		}
		Debug.Log("GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW" + id);
		return null;
	}

	public TriggerEntry FindEntryByDot(int id)
	{
		if (entries.ContainsKey(id))
		{
			return entries[id];
		}
		Debug.Log("." + id);
		return null;
	}

	/// <summary>
	/// Overrides OnError but runs the base OnExit hook before parsing.
	/// </summary>
	public override void OnError(string text)
	{
		base.OnExit(text);
		ConfigTable5 cSVHelper = new ConfigTable5();
		cSVHelper.LoadCsvRowTable(text);
		// Starting at index 1 means the helper's row 0 never becomes an entry.
		for (int i = 1; i < cSVHelper.RowCount(); i++)
		{
			int value1 = cSVHelper.GetCell<int>(i, "读表有问题，已有id");
			int value2 = cSVHelper.GetCell<int>(i, "freedSkillId==");
			int value3 = cSVHelper.GetCell<int>(i, "key");
			string value4 = cSVHelper.GetCell<string>(i, "id");
			string value5 = cSVHelper.GetCell<string>(i, "坐标移动目标=");
			TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
			Singleton<GameConfigTable>.Instance.ComparePayload(item);
		}
		Debug.Log("UIPrefab/ChapterPre/Role");
	}

	public Dictionary<int, int> GetSecondaryTable()
	{
		return sortToId;
	}

	public Dictionary<int, int> GetSecondaryStore()
	{
		return sortToId;
	}

	/// <summary>
	/// Runs the base OnLoad hook, then reads rows from index 0 up to RowMax().
	/// </summary>
	public virtual void LoadInterimConfigText(string text)
	{
		base.OnLoad(text);
		ConfigTable5 cSVHelper = new ConfigTable5();
		cSVHelper.LoadCsvRowTable(text);
		for (int i = 0; i < cSVHelper.RowMax(); i++)
		{
			int value1 = cSVHelper.GetCell<int>(i, "interim");
			int value2 = cSVHelper.GetCell<int>(i, "SystemAbility");
			int value3 = cSVHelper.GetCell<int>(i, "  ");
			string value4 = cSVHelper.GetCell<string>(i, "diejiaEffect");
			string value5 = cSVHelper.GetCell<string>(i, "物品读表完成");
			TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
			Singleton<GameConfigTable>.Instance.ComparePayload(item);
		}
		Debug.Log("/");
	}

	/// <summary>
	/// base.OnError calls the base class's OnError directly, skipping this class's OnError
	/// override, so that override's parsing does not run here.
	/// </summary>
	public virtual void LoadEffectConfigText(string text)
	{
		base.OnError(text);
		ConfigTable5 cSVHelper = new ConfigTable5();
		cSVHelper.LoadCsvRowTable(text);
		// Starts at row 1 and is bounded by RowSize().
		for (int i = 1; i < cSVHelper.RowSize(); i++)
		{
			int value1 = cSVHelper.GetCell<int>(i, "加载等级对应");
			int value2 = cSVHelper.GetCell<int>(i, "<color=#4E97B0>");
			int value3 = cSVHelper.GetCell<int>(i, "r");
			string value4 = cSVHelper.GetCell<string>(i, "addBusinessEvent");
			string value5 = cSVHelper.GetCell<string>(i, "/Assetbundle");
			TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
			Singleton<GameConfigTable>.Instance.ComparePayload(item);
		}
		Debug.Log("effectNum");
	}

	/// <summary>
	/// Overrides OnTick and runs the base OnActivate hook before parsing from row 0.
	/// </summary>
	public override void OnTick(string text)
	{
		base.OnActivate(text);
		ConfigTable5 cSVHelper = new ConfigTable5();
		cSVHelper.LoadCsvRowTable(text);
		for (int i = 0; i < cSVHelper.RowNumber(); i++)
		{
			int value1 = cSVHelper.GetCell<int>(i, "sort");
			int value2 = cSVHelper.GetCell<int>(i, "");
			int value3 = cSVHelper.GetCell<int>(i, "广告播放完成=");
			string value4 = cSVHelper.GetCell<string>(i, "rock2");
			string value5 = cSVHelper.GetCell<string>(i, "AtlasUI/RoleIconSprites");
			TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
			Singleton<GameConfigTable>.Instance.ComparePayload(item);
		}
		Debug.Log("IsBackNoml");
	}

	public Dictionary<int, TriggerEntry> GetEntryIndex()
	{
		return entries;
	}

	/// <summary>
	/// Every loader in this class sends its rows here through the singleton instance, so this
	/// method sets the Sort threshold (above 0) for all loaded data. The base ComparePayload runs
	/// before the duplicate check, whatever the outcome of that check.
	/// </summary>
	public override void ComparePayload(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		TriggerEntry triggerEntry = (TriggerEntry)entry;
		// A duplicate Id leaves both dictionaries exactly as they were.
		if (!entries.ContainsKey(triggerEntry.Id))
		{
			entries.Add(triggerEntry.Id, triggerEntry);
			// ContainsKey guards Add, which would otherwise throw ArgumentException on a repeated
			// Sort. This guard is why the first accepted entry keeps a shared Sort value.
			if (triggerEntry.Sort > 0 && !sortToId.ContainsKey(triggerEntry.Sort))
			{
				sortToId.Add(triggerEntry.Sort, triggerEntry.Id);
			}
		}
		else
		{
			Debug.LogError("读表有问题，已有id");
		}
	}

	/// <summary>
	/// Same lookup as FindEntry; only the log prefix on a miss differs.
	/// </summary>
	public TriggerEntry FindEntryWhenRight(int id)
	{
		if (entries.ContainsKey(id))
		{
			return entries[id];
		}
		Debug.Log("isRight" + id);
		return null;
	}

	public Dictionary<int, TriggerEntry> GetEntryHolder()
	{
		return entries;
	}

	/// <summary>
	/// Same add rule as ComparePayload, with threshold above 0 and its own duplicate message.
	/// </summary>
	public virtual void AddBuildEntry(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		TriggerEntry triggerEntry = (TriggerEntry)entry;
		if (!entries.ContainsKey(triggerEntry.Id))
		{
			entries.Add(triggerEntry.Id, triggerEntry);
			if (triggerEntry.Sort > 0 && !sortToId.ContainsKey(triggerEntry.Sort))
			{
				sortToId.Add(triggerEntry.Sort, triggerEntry.Id);
			}
		}
		else
		{
			Debug.LogError("SLGBuildCtrl");
		}
	}

	//根据键获取统计表中的对象
	public TriggerEntry FindStatEntry(int id)
	{
		// Two dictionary lookups on a hit; on a miss it logs the text with the id appended and
		// returns null.
		if (entries.ContainsKey(id))
		{
			return entries[id];
		}
		Debug.Log("无此统计ID=" + id);
		return null;
	}

	public Dictionary<int, int> GetSecondaryCache()
	{
		return sortToId;
	}

	/// <summary>
	/// Same lookup pattern: the stored entry on a hit, a log line and null on a miss.
	/// </summary>
	public TriggerEntry FindAdEntry(int id)
	{
		if (entries.ContainsKey(id))
		{
			return entries[id];
		}
		Debug.Log("addAdEvent" + id);
		return null;
	}

	/// <summary>
	/// Runs the base OnReset hook, then reads rows from index 1 up to RowNumber().
	/// </summary>
	public virtual void LoadDailySignConfigText(string text)
	{
		base.OnReset(text);
		ConfigTable5 cSVHelper = new ConfigTable5();
		cSVHelper.LoadCsvRowTable(text);
		for (int i = 1; i < cSVHelper.RowNumber(); i++)
		{
			int value1 = cSVHelper.GetCell<int>(i, "每日签到读表完成");
			int value2 = cSVHelper.GetCell<int>(i, "建筑能力读表完成");
			int value3 = cSVHelper.GetCell<int>(i, "读表有问题，已有id");
			string value4 = cSVHelper.GetCell<string>(i, "md5");
			string value5 = cSVHelper.GetCell<string>(i, "UILayer/LoginPanel");
			TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
			Singleton<GameConfigTable>.Instance.ComparePayload(item);
		}
		Debug.Log("addBusinessEvent");
	}

	/// <summary>
	/// Runs the base OnStart hook, then reads rows from index 1 up to RowAmount().
	/// </summary>
	public virtual void LoadOnlineConfigText(string text)
	{
		base.OnStart(text);
		ConfigTable5 cSVHelper = new ConfigTable5();
		cSVHelper.LoadCsvRowTable(text);
		for (int i = 1; i < cSVHelper.RowAmount(); i++)
		{
			int value1 = cSVHelper.GetCell<int>(i, "");
			int value2 = cSVHelper.GetCell<int>(i, "([a-z0-9A-Z_]+?).assetbundle");
			int value3 = cSVHelper.GetCell<int>(i, "papaqqqqqqqqqqqqqq");
			string value4 = cSVHelper.GetCell<string>(i, "backAnPath");
			string value5 = cSVHelper.GetCell<string>(i, "rewardNum");
			TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
			Singleton<GameConfigTable>.Instance.ComparePayload(item);
		}
		Debug.Log("timeOnline");
	}

	/// <summary>
	/// Same lookup pattern, with its own log prefix on a miss.
	/// </summary>
	public TriggerEntry FindEntryNotBuilt(int id)
	{
		if (entries.ContainsKey(id))
		{
			return entries[id];
		}
		Debug.Log("NotBuild" + id);
		return null;
	}

    /// <summary>
    /// Runs the base OnDispose hook, then reads rows from index 1 up to RowNumber().
    /// </summary>
    public virtual void LoadFiveFitConfigText(string text)
    {
        base.OnDispose(text);
        ConfigTable5 cSVHelper = new ConfigTable5();
        cSVHelper.LoadCsvRowTable(text);
        for (int i = 1; i < cSVHelper.RowNumber(); i++)
        {
            int value1 = cSVHelper.GetCell<int>(i, "gotcoinEffect");
            int value2 = cSVHelper.GetCell<int>(i, "result");
            int value3 = cSVHelper.GetCell<int>(i, "jumpNum=");
            string value4 = cSVHelper.GetCell<string>(i, "fiveFitId");
            string value5 = cSVHelper.GetCell<string>(i, "up=");
            TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
            Singleton<GameConfigTable>.Instance.ComparePayload(item);
        }
        Debug.Log("UIPrefab/ChapterPre/Role");
    }

    public Dictionary<int, TriggerEntry> GetEntrySet()
    {
        return entries;
    }

    public Dictionary<int, int> GetSecondaryHolder()
    {
        return sortToId;
    }

    public Dictionary<int, int> GetSecondaryBook()
    {
        return sortToId;
    }

    public Dictionary<int, int> GetSecondaryRegistry()
    {
        return sortToId;
    }

    public Dictionary<int, int> GetSecondaryCollection()
    {
        return sortToId;
    }

    /// <summary>
    /// Adds rather than removes: it stores the entry like the other add methods. Its Sort threshold
    /// is above 1, as in ApplyFilter, so Sort 1 is stored but not indexed.
    /// </summary>
    public override void DequeueItem(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        TriggerEntry triggerEntry = (TriggerEntry)entry;
        if (!entries.ContainsKey(triggerEntry.Id))
        {
            entries.Add(triggerEntry.Id, triggerEntry);
            if (triggerEntry.Sort > 1 && !sortToId.ContainsKey(triggerEntry.Sort))
            {
                sortToId.Add(triggerEntry.Sort, triggerEntry.Id);
            }
        }
        else
        {
            Debug.LogError("-");
        }
    }

    /// <summary>
    /// Same add rule as ComparePayload, with threshold above 0 and its own duplicate message.
    /// </summary>
    public virtual void AddInfoEntry(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        TriggerEntry triggerEntry = (TriggerEntry)entry;
        if (!entries.ContainsKey(triggerEntry.Id))
        {
            entries.Add(triggerEntry.Id, triggerEntry);
            if (triggerEntry.Sort > 0 && !sortToId.ContainsKey(triggerEntry.Sort))
            {
                sortToId.Add(triggerEntry.Sort, triggerEntry.Id);
            }
        }
        else
        {
            Debug.LogError("/Info.xml");
        }
    }

    /// <summary>
    /// Overrides OnEnter but runs the base OnStart hook, then reads rows from index 1 up to
    /// RowLength().
    /// </summary>
    public override void OnEnter(string text)
    {
        base.OnStart(text);
        ConfigTable5 cSVHelper = new ConfigTable5();
        cSVHelper.LoadCsvRowTable(text);
        for (int i = 1; i < cSVHelper.RowLength(); i++)
        {
            int value1 = cSVHelper.GetCell<int>(i, "未移动");
            int value2 = cSVHelper.GetCell<int>(i, "data");
            int value3 = cSVHelper.GetCell<int>(i, "UIPrefab/ChapterPre/LightObj");
            string value4 = cSVHelper.GetCell<string>(i, "\u00a0");
            string value5 = cSVHelper.GetCell<string>(i, "showType");
            TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
            Singleton<GameConfigTable>.Instance.ComparePayload(item);
        }
        Debug.Log("Validation fail - resource event - amount: Float amount cannot be 0 or negative. Value: ");
    }

    /// <summary>
    /// Runs the base OnStop hook, then reads rows from index 0 up to RowSize().
    /// </summary>
    public virtual void LoadRevivalConfigText(string text)
    {
        base.OnStop(text);
        ConfigTable5 cSVHelper = new ConfigTable5();
        cSVHelper.LoadCsvRowTable(text);
        for (int i = 0; i < cSVHelper.RowSize(); i++)
        {
            int value1 = cSVHelper.GetCell<int>(i, "getRemoteConfigsValueAsString");
            int value2 = cSVHelper.GetCell<int>(i, "Could not get Settings during event validation \n");
            int value3 = cSVHelper.GetCell<int>(i, "name");
            string value4 = cSVHelper.GetCell<string>(i, "UILayer/RevivalPanel");
            string value5 = cSVHelper.GetCell<string>(i, "distance");
            TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
            Singleton<GameConfigTable>.Instance.ComparePayload(item);
        }
        Debug.Log("friendItem");
    }

    public Dictionary<int, TriggerEntry> GetEntryStore()
    {
        return entries;
    }

    public Dictionary<int, TriggerEntry> GetEntryCache()
    {
        return entries;
    }

    /// <summary>
    /// Calls the base OnTick directly, so this class's OnTick override and its parsing do not run.
    /// Rows are read from index 1 up to RowTotal().
    /// </summary>
    public virtual void LoadContentConfigText(string text)
	{
		base.OnTick(text);
        ConfigTable5 cSVHelper = new ConfigTable5();
        cSVHelper.LoadCsvRowTable(text);
		for (int i = 1; i < cSVHelper.RowTotal(); i++)
		{
			int value1 = cSVHelper.GetCell<int>(i, "");
			int value2 = cSVHelper.GetCell<int>(i, "voiceFives");
			int value3 = cSVHelper.GetCell<int>(i, "/Assetbundle");
			string value4 = cSVHelper.GetCell<string>(i, "desId");
			string value5 = cSVHelper.GetCell<string>(i, " ");
			TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
			Singleton<GameConfigTable>.Instance.ComparePayload(item);
		}
		Debug.Log("content");
	}

	/// <summary>
	/// Despite its name, this stores the entry whenever the Id is new, with the same above-0 Sort
	/// rule as ComparePayload.
	/// </summary>
	public override void ValidatePayload(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		TriggerEntry triggerEntry = (TriggerEntry)entry;
		if (!entries.ContainsKey(triggerEntry.Id))
		{
			entries.Add(triggerEntry.Id, triggerEntry);
			if (triggerEntry.Sort > 0 && !sortToId.ContainsKey(triggerEntry.Sort))
			{
				sortToId.Add(triggerEntry.Sort, triggerEntry.Id);
			}
		}
		else
		{
			Debug.LogError("initialize");
		}
	}

	public Dictionary<int, TriggerEntry> GetEntryBook()
	{
		return entries;
	}

	public Dictionary<int, int> GetSecondaryDictionary()
	{
		return sortToId;
	}

	//初始化统计表
	public override void OnInit(string text)
	{
		// The base OnInit runs first, then rows from index 0 up to RowSize() become entries.
		base.OnInit(text);
		ConfigTable5 cSVHelper = new ConfigTable5();
		cSVHelper.LoadCsvRowTable(text);
		for (int i = 0; i < cSVHelper.RowSize(); i++)
		{
			int value1 = cSVHelper.GetCell<int>(i, "statisticsId");
			int value2 = cSVHelper.GetCell<int>(i, "sort");
			int value3 = cSVHelper.GetCell<int>(i, "name");
			string value4 = cSVHelper.GetCell<string>(i, "triggerType");
			string value5 = cSVHelper.GetCell<string>(i, "extraType");
			TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
			// Sent through the singleton's ComparePayload like every other loader, so an Id
			// already present from any earlier load is rejected here.
			Singleton<GameConfigTable>.Instance.ComparePayload(item);
		}
		// Logged once after all rows, whatever number of rows was read.
		Debug.Log("统计读表完成");
	}

	public virtual void LoadSkillDataConfigText(string text)
	{
		// Runs the base OnSave hook, then reads rows from index 1 up to RowMax().
		base.OnSave(text);
		ConfigTable5 cSVHelper = new ConfigTable5();
		cSVHelper.LoadCsvRowTable(text);
		for (int i = 1; i < cSVHelper.RowMax(); i++)
		{
			int value1 = cSVHelper.GetCell<int>(i, "清除所有技能数据");
			int value2 = cSVHelper.GetCell<int>(i, "terrainName");
			int value3 = cSVHelper.GetCell<int>(i, "item");
			string value4 = cSVHelper.GetCell<string>(i, "^[A-z0-9]{40}$");
			string value5 = cSVHelper.GetCell<string>(i, "setCustomDimension01");
			TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
			Singleton<GameConfigTable>.Instance.ComparePayload(item);
		}
		Debug.Log("Validation fail - resource event - itemType: Cannot be (null), empty or above 64 characters. String: ");
	}

	/// <summary>
	/// Overrides OnResume but runs the base OnTick hook, then reads rows from index 0 up to
	/// RowMax().
	/// </summary>
	public override void OnResume(string text)
	{
		base.OnTick(text);
		ConfigTable5 cSVHelper = new ConfigTable5();
		cSVHelper.LoadCsvRowTable(text);
		for (int i = 0; i < cSVHelper.RowMax(); i++)
		{
			int value1 = cSVHelper.GetCell<int>(i, "Anything");
			int value2 = cSVHelper.GetCell<int>(i, "com.unity3d.player.UnityPlayer");
			int value3 = cSVHelper.GetCell<int>(i, "-");
			string value4 = cSVHelper.GetCell<string>(i, "key_lastSavedShareImgPath");
			string value5 = cSVHelper.GetCell<string>(i, "fatigueNum");
			TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
			Singleton<GameConfigTable>.Instance.ComparePayload(item);
		}
		Debug.Log("id");
	}

	/// <summary>
	/// Returns the same sortToId instance as the other secondary getters, not a new dictionary.
	/// Changes made through it show up in every Sort lookup.
	/// </summary>
	public Dictionary<int, int> GetSecondaryMapCopy()
	{
		return sortToId;
	}

    public Dictionary<int, TriggerEntry> GetEntryRegistry()
    {
        return entries;
    }

    /// <summary>
    /// Same lookup pattern; the id is matched against entry Ids only.
    /// </summary>
    public TriggerEntry FindEntryByFilesCount(int id)
    {
        if (entries.ContainsKey(id))
        {
            return entries[id];
        }
        Debug.Log("files.Length:" + id);
        return null;
    }

    /// <summary>
    /// Overrides OnRefresh but runs the base OnEnter hook, then reads rows from index 0 up to
    /// RowAmount().
    /// </summary>
    public override void OnRefresh(string text)
    {
        base.OnEnter(text);
        ConfigTable5 cSVHelper = new ConfigTable5();
        cSVHelper.LoadCsvRowTable(text);
        for (int i = 0; i < cSVHelper.RowAmount(); i++)
        {
            int value1 = cSVHelper.GetCell<int>(i, "Name");
            int value2 = cSVHelper.GetCell<int>(i, "好友读表完成");
            int value3 = cSVHelper.GetCell<int>(i, "jumpRatio");
            string value4 = cSVHelper.GetCell<string>(i, "+");
            string value5 = cSVHelper.GetCell<string>(i, "voiceFour");
            TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
            Singleton<GameConfigTable>.Instance.ComparePayload(item);
        }
        Debug.Log("无此表头=");
    }

    /// <summary>
    /// Same add rule as ComparePayload, with its own duplicate message.
    /// </summary>
    public virtual void AddIdCardEntry(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        TriggerEntry triggerEntry = (TriggerEntry)entry;
        if (!entries.ContainsKey(triggerEntry.Id))
        {
            entries.Add(triggerEntry.Id, triggerEntry);
            if (triggerEntry.Sort > 0 && !sortToId.ContainsKey(triggerEntry.Sort))
            {
                sortToId.Add(triggerEntry.Sort, triggerEntry.Id);
            }
        }
        else
        {
            Debug.LogError("idcard");
        }
    }

    public Dictionary<int, TriggerEntry> GetEntryCollection()
    {
        return entries;
    }

    public Dictionary<int, int> GetSecondaryEntries()
    {
        return sortToId;
    }

    /// <summary>
    /// Overrides OnPause but runs the base OnDisconnect hook, then reads rows from index 1 up to
    /// RowLength().
    /// </summary>
    public override void OnPause(string text)
    {
        base.OnDisconnect(text);
        ConfigTable5 cSVHelper = new ConfigTable5();
        cSVHelper.LoadCsvRowTable(text);
        for (int i = 1; i < cSVHelper.RowLength(); i++)
        {
            int value1 = cSVHelper.GetCell<int>(i, "com.album.downloadandinstallapk.Downloadandinstallapk");
            int value2 = cSVHelper.GetCell<int>(i, "被删掉了");
            int value3 = cSVHelper.GetCell<int>(i, "AtlasUI/BackSprite");
            string value4 = cSVHelper.GetCell<string>(i, "GamePrefab/RolePrefab/topXian");
            string value5 = cSVHelper.GetCell<string>(i, "Error in StructToBytes ! ");
            TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
            Singleton<GameConfigTable>.Instance.ComparePayload(item);
        }
        Debug.Log("data");
    }

    /// <summary>
    /// Runs the base OnActivate hook, then reads rows from index 1 up to RowCount().
    /// </summary>
    public virtual void LoadAbilityConfigText(string text)
    {
        base.OnActivate(text);
        ConfigTable5 cSVHelper = new ConfigTable5();
        cSVHelper.LoadCsvRowTable(text);
        for (int i = 1; i < cSVHelper.RowCount(); i++)
        {
            int value1 = cSVHelper.GetCell<int>(i, "无此能力ID=");
            int value2 = cSVHelper.GetCell<int>(i, "读表有问题，已有id");
            int value3 = cSVHelper.GetCell<int>(i, "rewardItem3");
            string value4 = cSVHelper.GetCell<string>(i, "/");
            string value5 = cSVHelper.GetCell<string>(i, "GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW");
            TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
            Singleton<GameConfigTable>.Instance.ComparePayload(item);
        }
        Debug.Log("name");
    }

    /// <summary>
    /// Runs the base OnStart hook, then reads rows from index 0 up to RowSize().
    /// </summary>
    public virtual void LoadBundleConfigText(string text)
    {
        base.OnStart(text);
        ConfigTable5 cSVHelper = new ConfigTable5();
        cSVHelper.LoadCsvRowTable(text);
        for (int i = 0; i < cSVHelper.RowSize(); i++)
        {
            int value1 = cSVHelper.GetCell<int>(i, "\nCPAPI:{\"cmd\":\"LogType\", \"name\":\"");
            int value2 = cSVHelper.GetCell<int>(i, "voiceThree");
            int value3 = cSVHelper.GetCell<int>(i, "UILayer/SetGamePanel");
            string value4 = cSVHelper.GetCell<string>(i, "region");
            string value5 = cSVHelper.GetCell<string>(i, "box");
            TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
            Singleton<GameConfigTable>.Instance.ComparePayload(item);
        }
        Debug.Log("/Assetbundle");
    }

    /// <summary>
    /// Runs the base OnDispose hook, then reads rows from index 1 up to RowLength().
    /// </summary>
    public virtual void LoadLandConfigText(string text)
    {
        base.OnDispose(text);
        ConfigTable5 cSVHelper = new ConfigTable5();
        cSVHelper.LoadCsvRowTable(text);
        for (int i = 1; i < cSVHelper.RowLength(); i++)
        {
            int value1 = cSVHelper.GetCell<int>(i, "no atlas {0}");
            int value2 = cSVHelper.GetCell<int>(i, "\n");
            int value3 = cSVHelper.GetCell<int>(i, "获得下一个");
            string value4 = cSVHelper.GetCell<string>(i, "land");
            string value5 = cSVHelper.GetCell<string>(i, "好友能力读表完成");
            TriggerEntry item = new TriggerEntry(value1, value2, value3, value4, value5);
            Singleton<GameConfigTable>.Instance.ComparePayload(item);
        }
        Debug.Log("GamePrefab/ResEffect/FitEffect5");
    }

    public Dictionary<int, TriggerEntry> GetEntryContainer()
    {
        return entries;
    }

    /// <summary>
    /// Same lookup pattern: the entry on a hit, otherwise a log line and null.
    /// </summary>
    public TriggerEntry FindEntryByEmpty(int id)
    {
        if (entries.ContainsKey(id))
        {
            return entries[id];
        }
        Debug.Log(""+ id);
        return null;
    }

    public Dictionary<int, int> GetSecondaryContainer()
    {
        return sortToId;
    }

    /// <summary>
    /// Same lookup pattern, with its own log prefix on a miss.
    /// </summary>
    public TriggerEntry FindEntryByContinuedTime(int id)
    {
        if (entries.ContainsKey(id))
        {
            return entries[id];
        }
        Debug.Log("continuedTime" + id);
        return null;
    }

    /// <summary>
    /// Takes an int and matches it against entry Ids. No name field is consulted; a miss logs and
    /// returns null.
    /// </summary>
    public TriggerEntry FindEntryByName(int id)
    {
        if (entries.ContainsKey(id))
        {
            return entries[id];
        }
        Debug.Log("name" + id);
        return null;
    }
}
