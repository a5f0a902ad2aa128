/*
 * Builds and holds an id-keyed dictionary of ConfigEntry rows parsed from CSV text. Each loader
 * method first passes its text to a base hook, then parses it with ConfigTable5 and reads four
 * columns per row. It hands each new ConfigEntry to Instance.ComparePayload, whose override
 * inserts it unless the id is already present. The many Get… methods all return the same entryDict
 * reference, so callers see and can change the live table. The remaining argument-free void
 * methods only delegate to base.RecycleObjects and never touch entryDict.
 */
using System.Collections.Generic;
using UnityEngine;
//人物状态加载表
public class ConfigTable8 : Singleton<ConfigTable8>
{
	/// <summary>
	/// Keyed by ConfigEntry.Id, and the first entry for an id is the one kept. Nothing in this
	/// class removes or clears entries, and every getter hands out this same object rather than a
	/// copy.
	/// </summary>
	private Dictionary<int,ConfigEntry> entryDict = new Dictionary<int,ConfigEntry>();
	
	public Dictionary<int,ConfigEntry> GetEntries()
	{
		return entryDict;
	}

	//添加
	public override void LogEvent(EventHandlerBase data)
	{
		base.ComparePayload(data);
		// A data object that is not a ConfigEntry makes entry null, so reading entry.Id throws
		// NullReferenceException. Only the base ComparePayload runs above, not this class's
		// override. Calling the override would insert the entry first, and the ContainsKey check
		// here would then log a duplicate for it.
		ConfigEntry entry = data as ConfigEntry;
		// Rows with ids 3, 5, 3 leave keys 3 and 5. Key 3 keeps the first row's name and lists,
		// and the third row only logs an error.
		if (!entryDict.ContainsKey(entry.Id))
		{
			entryDict.Add(entry.Id,entry);
		}
		else
		{
			Debug.LogError("Voice/Sound/");
		}
	}
	
	public override void UnlockResource()
	{
		// Delegates only to the base, so entryDict keeps its contents.
		base.RecycleObjects();
	}

	public virtual void LoadOrderTable(string text)
	{
		// The base hook receives the raw text before any row is parsed.
		base.OnLoad(text);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(text);
		// Index i stays below RowMax(). If that is 0, the body never runs and only the completion
		// log is written.
		for (int i = 0; i < table.RowMax(); i++)
		{
			int id = table.GetCell<int>(i,"order"); 
			string name = table.GetCell<string>(i,"/TempAndroidXml.xml"); 
			List<int> imageList = table.GetListCell<int>(i,"currentActivity"); 
			List<float> moveList = table.GetListCell<float>(i,"MAX"); 
			ConfigEntry entry = new ConfigEntry(id, name, imageList, moveList);
			// Goes through Instance rather than this object, so rows land in Instance's dictionary
			// and the override's duplicate check applies. Each entry keeps the list objects that
			// GetListCell returned.
			Instance.ComparePayload(entry);
		}
		Debug.Log("读表完成: -> datumIfbJson");
	}

	public virtual void LoadDescTable(string text)
	{
		base.OnExit(text);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(text);
		// Same per-row flow as LoadOrderTable, with a different base hook, row-count call and
		// column names.
		for (int i = 0; i < table.RowCount(); i++)
		{
			int id = table.GetCell<int>(i,"desId"); 
			string name = table.GetCell<string>(i,"人物状态读表完成"); 
			List<int> imageList = table.GetListCell<int>(i,"getRemoteConfigsValueAsString"); 
			List<float> moveList = table.GetListCell<float>(i,"totalSize:"); 
			ConfigEntry entry = new ConfigEntry(id, name, imageList, moveList);
			Instance.ComparePayload(entry);
		}
		Debug.Log("delayTime");
	}

public Dictionary<int,ConfigEntry> GetEntryMap()
{
return entryDict;
}

/// <summary>
/// Beyond the field initialiser, which gives each new object its own empty entryDict, nothing is
/// set up here.
/// </summary>
public ConfigTable8()
{
}

public Dictionary<int,ConfigEntry> GetEntryLookup()
{
return entryDict;
}

public Dictionary<int,ConfigEntry> GetEntryTable()
{
return entryDict;
}

	public virtual void LoadCoinTable(string text)
	{
		// Calls the base OnDisconnect, not this class's override, so the text is not parsed a
		// second time with that override's columns.
		base.OnDisconnect(text);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(text);
		for (int i = 0; i < table.RowAmount(); i++)
		{
			int id = table.GetCell<int>(i,"金币="); 
			string name = table.GetCell<string>(i,"getShowName"); 
			List<int> imageList = table.GetListCell<int>(i,"回池为空"); 
			List<float> moveList = table.GetListCell<float>(i,"AtlasUI/ResUISprites"); 
			ConfigEntry entry = new ConfigEntry(id, name, imageList, moveList);
			Instance.ComparePayload(entry);
		}
		Debug.Log("md5");
	}

public Dictionary<int,ConfigEntry> GetEntryDict()
{
return entryDict;
}

	public override void OnError(string text)
	{
		base.OnStart(text);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(text);
		// Starts at row 1, so row 0 of the parsed table never becomes an entry.
		for (int i = 1; i < table.RowTotal(); i ++)
		{
			int id = table.GetCell<int>(i,"e"); 
			string name = table.GetCell<string>(i,"heartTimeShorten"); 
			List<int> imageList = table.GetListCell<int>(i,"boxRatio"); 
			List<float> moveList = table.GetListCell<float>(i,"conditionNum"); 
			ConfigEntry entry = new ConfigEntry(id, name, imageList, moveList);
			Instance.ComparePayload(entry);
		}
		Debug.Log("-");
	}

	public virtual void LoadBundleTable(string text)
	{
		base.OnSave(text);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(text);
		for (int i = 0; i < table.RowQuantity(); i++)
		{
			int id = table.GetCell<int>(i,"null"); 
			string name = table.GetCell<string>(i,".assetbundle"); 
			List<int> imageList = table.GetListCell<int>(i,"读表有问题，已有id"); 
			List<float> moveList = table.GetListCell<float>(i,"statisticsId"); 
			ConfigEntry entry = new ConfigEntry(id, name, imageList, moveList);
			Instance.ComparePayload(entry);
		}
		Debug.Log("判断合体出错");
	}

	public virtual void LoadShopTable(string text)
	{
		base.OnDeactivate(text);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(text);
		for (int i = 0; i < table.RowNumber(); i++)
		{
			int id = table.GetCell<int>(i,"无此商店ID"); 
			string name = table.GetCell<string>(i,"AtlasUI/ResUISprites"); 
			List<int> imageList = table.GetListCell<int>(i,"costItem"); 
			List<float> moveList = table.GetListCell<float>(i,"moveList"); 
			ConfigEntry entry = new ConfigEntry(id, name, imageList, moveList);
			Instance.ComparePayload(entry);
		}
		Debug.Log("guangxiao");
	}

	public virtual void LoadRewardTable(string text)
	{
		base.OnPause(text);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(text);
		for (int i = 0; i < table.RowNumber(); i++)
		{
			int id = table.GetCell<int>(i,""); 
			string name = table.GetCell<string>(i,"+{0}"); 
			List<int> imageList = table.GetListCell<int>(i,"回到地面"); 
			List<float> moveList = table.GetListCell<float>(i,"GamePrefab/ResEffect/FitEffect3"); 
			ConfigEntry entry = new ConfigEntry(id, name, imageList, moveList);
			Instance.ComparePayload(entry);
		}
		Debug.Log("name");
	}

	public override void ClearCache()
	{
		base.RecycleObjects();
	}

	public override void ValidateEntries()
	{
		base.RecycleObjects();
	}
	
	//添加
	public virtual void TryAddEntry(EventHandlerBase data)
	{
		// Same insertion as LogEvent; only the logged message differs.
		base.ComparePayload(data);
		ConfigEntry entry = data as ConfigEntry;
		if (!entryDict.ContainsKey(entry.Id))
		{
			entryDict.Add(entry.Id,entry);
		}
		else
		{
			Debug.LogError("limitSpeed");
		}
	}

	public override void OnDispose(string text)
	{
		base.OnStop(text);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(text);
		for (int i = 0; i < table.RowNumber(); i++)
		{
			int id = table.GetCell<int>(i,"<color=#5C9519>"); 
			string name = table.GetCell<string>(i,"Error !"); 
			List<int> imageList = table.GetListCell<int>(i,"currentActivity"); 
			List<float> moveList = table.GetListCell<float>(i,"未移动"); 
			ConfigEntry entry = new ConfigEntry(id, name, imageList, moveList);
			Instance.ComparePayload(entry);
		}
		Debug.Log("achieveId");
	}

public Dictionary<int,ConfigEntry> GetEntryIndex()
{
return entryDict;
}

public Dictionary<int,ConfigEntry> GetEntryRegistry()
{
return entryDict;
}

	public virtual void ClearEntries()
	{
		base.RecycleObjects();
	}

	public override void EndPass()
	{
		base.RecycleObjects();
	}

	//添加
	public override void WriteRecord(EventHandlerBase data)
	{
		base.ComparePayload(data);
		ConfigEntry entry = data as ConfigEntry;
		if (!entryDict.ContainsKey(entry.Id))
		{
			entryDict.Add(entry.Id,entry);
		}
		else
		{
			Debug.LogError("Lv.");
		}
	}

	public override void PauseAll()
	{
		base.RecycleObjects();
	}

	public override void MarkDirty()
	{
		base.RecycleObjects();
	}

public Dictionary<int,ConfigEntry> GetEntryStore()
{
return entryDict;
}

public Dictionary<int,ConfigEntry> GetEntryHandle()
{
return entryDict;
}

public Dictionary<int,ConfigEntry> GetEntryBook()
{
return entryDict;
}

public Dictionary<int,ConfigEntry> GetEntryCatalog()
{
return entryDict;
}

	public override void ClearHandlers()
	{
		base.RecycleObjects();
	}

public Dictionary<int,ConfigEntry> GetEntryRoster()
{
return entryDict;
}

	//添加
	public override void ComparePayload(EventHandlerBase data)
	{
		// Every loader reaches this override through Instance. It runs the base version first and
		// then does the insertion.
		base.ComparePayload(data);
		ConfigEntry entry = data as ConfigEntry;
		if (!entryDict.ContainsKey(entry.Id))
		{
			entryDict.Add(entry.Id,entry);
		}
		else
		{
			Debug.LogError("读表有问题，已有id");
		}
	}

	//添加
	public virtual void RegisterEntry(EventHandlerBase data)
	{
		base.ComparePayload(data);
		ConfigEntry entry = data as ConfigEntry;
		if (!entryDict.ContainsKey(entry.Id))
		{
			entryDict.Add(entry.Id,entry);
		}
		else
		{
			Debug.LogError("japanese");
		}
	}

	//添加
	public override void RollbackChanges(EventHandlerBase data)
	{
		base.ComparePayload(data);
		ConfigEntry entry = data as ConfigEntry;
		if (!entryDict.ContainsKey(entry.Id))
		{
			entryDict.Add(entry.Id,entry);
		}
		else
		{
			Debug.LogError("Validation fail - progression event - progression01: Cannot be (null), empty or above 64 characters. String: ");
		}
	}

	public virtual void CleanCache()
	{
		base.RecycleObjects();
	}

	public override void OnInit(string text)
	{
		// The text goes to the base OnInit before parsing. The columns read here are node, name,
		// imageList and moveList.
		base.OnInit(text);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(text);
		for (int i = 0; i < table.RowSize(); i++)
		{
			int id = table.GetCell<int>(i,"node"); 
			string name = table.GetCell<string>(i,"name"); 
			List<int> imageList = table.GetListCell<int>(i,"imageList"); 
			List<float> moveList = table.GetListCell<float>(i,"moveList"); 
			ConfigEntry entry = new ConfigEntry(id, name, imageList, moveList);
			Instance.ComparePayload(entry);
		}
		Debug.Log("动画读表完成");
	}

	public override void OnDisconnect(string text)
	{
		// Calls base.OnConnect rather than base.OnDisconnect, and the loop below starts at row 1,
		// so row 0 is skipped.
		base.OnConnect(text);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(text);
		for (int i = 1; i < table.RowQuantity(); i++)
		{
			int id = table.GetCell<int>(i,"backAnPath"); 
			string name = table.GetCell<string>(i,"voiceThree"); 
			List<int> imageList = table.GetListCell<int>(i,"Voice/VoiceLong/"); 
			List<float> moveList = table.GetListCell<float>(i,"Validation fail - business event - cartType. Cannot be above 32 length. String: "); 
			ConfigEntry entry = new ConfigEntry(id, name, imageList, moveList);
			Instance.ComparePayload(entry);
		}
		Debug.Log("读表完成: -> GamePrefab/Build/kongbai");
	}

public Dictionary<int,ConfigEntry> GetEntryList()
{
return entryDict;
}

	public virtual void LoadDownTable(string text)
	{
		base.OnEnter(text);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(text);
		// Also starts at row 1, like OnError and OnDisconnect.
		for (int i = 1; i < table.RowQuantity(); i ++)
		{
			int id = table.GetCell<int>(i,",down="); 
			string name = table.GetCell<string>(i,"box"); 
			List<int> imageList = table.GetListCell<int>(i,"进入疲劳状态"); 
			List<float> moveList = table.GetListCell<float>(i,"interim"); 
			ConfigEntry entry = new ConfigEntry(id, name, imageList, moveList);
			Instance.ComparePayload(entry);
		}
		Debug.Log("GamePrefab/ResEffect/");
	}

	//添加
	public override void RegisterListener(EventHandlerBase data)
	{
		base.ComparePayload(data);
		ConfigEntry entry = data as ConfigEntry;
		if (!entryDict.ContainsKey(entry.Id))
		{
			entryDict.Add(entry.Id,entry);
		}
		else
		{
			Debug.LogError("网络配置文件错误");
		}
	}

	/// <summary>
	/// Calls the base implementation directly. The other clearing methods that call
	/// base.RecycleObjects bypass this override, and behaviour stays the same because it adds
	/// nothing.
	/// </summary>
	public override void RecycleObjects()
	{
		base.RecycleObjects();
	}

	public virtual void ResetEntries()
	{
		base.RecycleObjects();
	}

	public virtual void ReleaseEntries()
	{
		base.RecycleObjects();
	}

	public virtual void DisposeEntries()
	{
		base.RecycleObjects();
	}
}
