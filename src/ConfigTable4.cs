/*
 * Keeps one table of ItemGrant records in a private dictionary keyed by each grant's Id, fills it
 * from CSV text and hands the records back by id. Each loader, including the OnInit, OnSave and
 * OnPause overrides, parses the text into a fresh ConfigTable5, reads four int cells per row,
 * builds an ItemGrant and passes it to the singleton instance's ComparePayload. ComparePayload
 * adds the grant only if its Id is new. The many Add methods and entry-taking overrides repeat
 * that same first-wins insert, each after base.ComparePayload. Lookups return the stored grant, or
 * log and return null, and the dictionary getters hand out the live dictionary. The parameterless
 * Clear-style methods and overrides only call base.RecycleObjects, and no method here removes
 * entries.
 */
using System.Collections.Generic;

/// <summary>
/// Instance comes from Singleton&lt;ConfigTable4&gt;. The loaders insert through Instance rather
/// than this, so they fill this object's dictionary only when they are called on that instance.
/// </summary>
public class ConfigTable4 : Singleton<ConfigTable4> {
	/// <summary>
	/// ContainsKey is checked before indexing, so a missing id returns null with a log line instead
	/// of throwing KeyNotFoundException. The message is the fixed text with the id appended; for id
	/// 12 the text ends in 12. Every Get...Entry lookup below follows this pattern with its own
	/// text.
	/// </summary>
	public ItemGrant GetUpPosEntry(int id)
	{
		if(entries.ContainsKey(id))
			return entries[id];
		UnityEngine.Debug.Log("upPos"+id);
		return null;
	}
	/// <summary>
	/// Calls base.OnResume with the raw text first, then parses the same text into a ConfigTable5
	/// that lives only for this call. The loop starts at row 1, so row 0 never becomes a grant:
	/// with RowTotal() of 4, rows 1 to 3 give three grants.
	/// </summary>
	public virtual void LoadProgressionRecords(string data)
	{
		base.OnResume(data);
		ConfigTable5 table=new ConfigTable5();
		table.LoadCsvRowTable(data);
		for(int i=1;i<table.RowTotal();i++)
		{
			int id=table.GetCell<int>(i,"GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW");
			int value1=table.GetCell<int>(i,"Validation fail - progression event: 03 found but 01+02 are invalid. Progression must be set as either 01, 01+02 or 01+02+03.");
			int value2=table.GetCell<int>(i,"946232535");
			int value3=table.GetCell<int>(i,"clothId");
			ItemGrant grant=new ItemGrant(id,value1,value2,value3);
			// Inserting through the singleton's ComparePayload means that a repeated id logs an
			// error and the grant from the earlier row stays in place.
			Singleton<ConfigTable4>.Instance.ComparePayload(grant);
		}
		// Logged once after the loop. It is not reached if anything inside the loop throws.
		UnityEngine.Debug.Log("Validation fail - progression event - progression02: Cannot be empty or above 64 characters. String: ");
	}
	/// <summary>
	/// Returns the field itself, not a copy, so a caller that adds or removes through it changes
	/// what every lookup here sees. Each other GetEntry... dictionary getter returns this same
	/// object.
	/// </summary>
	public Dictionary<int,ItemGrant> GetEntries()
	{
		return entries;
	}
	/// <summary>
	/// Uses the same base.OnResume hook as the progression loader, but starts at row 0 and bounds
	/// the loop with RowNumber(). With RowNumber() of 4 it builds four grants, from rows 0 to 3.
	/// </summary>
	public virtual void LoadRoleSkinRecords(string data)
	{
		base.OnResume(data);
		ConfigTable5 table=new ConfigTable5();
		table.LoadCsvRowTable(data);
		for(int i=0;i<table.RowNumber();i++)
		{
			int id=table.GetCell<int>(i,"/");
			int value1=table.GetCell<int>(i,"iconPath");
			int value2=table.GetCell<int>(i,"Role/Skin/");
			int value3=table.GetCell<int>(i,"voiceTwo");
			ItemGrant grant=new ItemGrant(id,value1,value2,value3);
			Singleton<ConfigTable4>.Instance.ComparePayload(grant);
		}
		UnityEngine.Debug.Log("data");
	}
	/// <summary>
	/// This is the insert that every loader uses. base.ComparePayload runs first, and it runs even
	/// when the id turns out to be a duplicate. The cast throws InvalidCastException for an entry
	/// that is not an ItemGrant. With two rows of id 7, the first is stored and the second only
	/// logs an error.
	/// </summary>
	public override void ComparePayload(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		// The ContainsKey check is what stops Dictionary.Add from throwing ArgumentException on a
		// duplicate key.
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("读表有问题，已有id");
	}
	/// <summary>
	/// A miss here returns null, so callers have to check the result before using it.
	/// </summary>
	public ItemGrant GetNetworkTypeEntry(int id)
	{
		if(entries.ContainsKey(id))
			return entries[id];
		UnityEngine.Debug.Log("^(wwan|wifi|lan|offline)$"+id);
		return null;
	}
	/// <summary>
	/// Not an override, and it calls base.ComparePayload rather than this class's ComparePayload.
	/// It then does the insert inline, so it behaves like ComparePayload apart from the text it
	/// logs.
	/// </summary>
	public virtual void AddReleaseEntry(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("释放2次=");
	}
	/// <summary>
	/// Returns nothing and leaves entries alone. All the work happens in base.RecycleObjects.
	/// </summary>
	public override void GetCount()
	{
		base.RecycleObjects();
	}
	/// <summary>
	/// Opens with base.OnExit, starts at row 0 and bounds the loop with RowMax().
	/// </summary>
	public virtual void LoadSignatureRecords(string data)
	{
		base.OnExit(data);
		ConfigTable5 table=new ConfigTable5();
		table.LoadCsvRowTable(data);
		for(int i=0;i<table.RowMax();i++)
		{
			int id=table.GetCell<int>(i,"&name=");
			int value1=table.GetCell<int>(i,"fBoxRatio=");
			int value2=table.GetCell<int>(i,"signatures");
			int value3=table.GetCell<int>(i,"读表有问题，已有id");
			ItemGrant grant=new ItemGrant(id,value1,value2,value3);
			Singleton<ConfigTable4>.Instance.ComparePayload(grant);
		}
		UnityEngine.Debug.Log("-");
	}
	/// <summary>
	/// Only forwards to base.RecycleObjects, as the other parameterless overrides and Clear methods
	/// here do.
	/// </summary>
	public override void BeginPass()
	{
		base.RecycleObjects();
	}
	/// <summary>
	/// Never calls base.MergeSnapshot. It invokes only base.ComparePayload and then the same
	/// first-wins insert.
	/// </summary>
	public override void MergeSnapshot(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("rewardItem1Num");
	}
	public ItemGrant GetGoldMultipleEntry(int id)
	{
		if(entries.ContainsKey(id))
			return entries[id];
		UnityEngine.Debug.Log("goldMultiple"+id);
		return null;
	}
	/// <summary>
	/// Does not empty entries; its only work is base.RecycleObjects.
	/// </summary>
	public virtual void ClearCache2()
	{
		base.RecycleObjects();
	}
	public Dictionary<int,ItemGrant> GetEntryMap()
	{
		return entries;
	}
	/// <summary>
	/// Another override that uses the shared insert. Its error text is logged only when the id is
	/// already present.
	/// </summary>
	public override void ReleaseSession(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("data");
	}
	public Dictionary<int,ItemGrant> GetEntryLookup()
	{
		return entries;
	}
	public override void FlushBatch()
	{
		base.RecycleObjects();
	}
	public Dictionary<int,ItemGrant> GetEntryIndex()
	{
		return entries;
	}
	public ItemGrant GetLevelTaskEntry(int id)
	{
		if(entries.ContainsKey(id))
			return entries[id];
		UnityEngine.Debug.Log("levelTaskId"+id);
		return null;
	}
	public virtual void ClearLookup()
	{
		base.RecycleObjects();
	}
	public virtual void AddSkillDescEntry(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("skillDes");
	}
	public ItemGrant GetRenderTextureEntry(int id)
	{
		if(entries.ContainsKey(id))
			return entries[id];
		UnityEngine.Debug.Log("RenderTexture"+id);
		return null;
	}
	public Dictionary<int,ItemGrant> GetEntryCatalog()
	{
		return entries;
	}
	public virtual void AddTriggerTypeEntry(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("triggerType");
	}
	public ItemGrant GetDescriptionEntry(int id)
	{
		if(entries.ContainsKey(id))
			return entries[id];
		UnityEngine.Debug.Log("desId"+id);
		return null;
	}
	public virtual void ClearHistory()
	{
		base.RecycleObjects();
	}
	public ItemGrant GetTrueFlagEntry(int id)
	{
		if(entries.ContainsKey(id))
			return entries[id];
		UnityEngine.Debug.Log("true"+id);
		return null;
	}
	/// <summary>
	/// The logged text is fixed and carries no id, so the error line does not say which key
	/// collided.
	/// </summary>
	public virtual void AddCustomIdEntry(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("Initializing with custom id: ");
	}
	/// <summary>
	/// Never calls base.AttachChild; it performs the insert itself.
	/// </summary>
	public override void AttachChild(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("icon");
	}
	public ItemGrant GetUnityPlayerEntry(int id)
	{
		if(entries.ContainsKey(id))
			return entries[id];
		UnityEngine.Debug.Log("com.unity3d.player.UnityPlayer"+id);
		return null;
	}
	public ItemGrant GetNewlineEntry(int id)
	{
		if(entries.ContainsKey(id))
			return entries[id];
		UnityEngine.Debug.Log("\\n"+id);
		return null;
	}
	/// <summary>
	/// Hook is base.OnDisconnect. The loop runs from row 1 up to RowNumber(), so a table that
	/// reports one row gives no grants at all.
	/// </summary>
	public virtual void LoadTriggerRecords(string data)
	{
		base.OnDisconnect(data);
		ConfigTable5 table=new ConfigTable5();
		table.LoadCsvRowTable(data);
		for(int i=1;i<table.RowNumber();i++)
		{
			int id=table.GetCell<int>(i,"triggerType");
			int value1=table.GetCell<int>(i,"Error in StructToBytes ! ");
			int value2=table.GetCell<int>(i,"des");
			int value3=table.GetCell<int>(i,"x");
			ItemGrant grant=new ItemGrant(id,value1,value2,value3);
			Singleton<ConfigTable4>.Instance.ComparePayload(grant);
		}
		UnityEngine.Debug.Log("\nCPAPI:{\"cmd\":\"LogType\", \"name\":\"");
	}
	/// <summary>
	/// Loads nothing itself and simply forwards to base.RecycleObjects.
	/// </summary>
	public override void WarmUp()
	{
		base.RecycleObjects();
	}
	public virtual void AddMaskEntry(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("TianTangMaskObj");
	}
	/// <summary>
	/// Same null-on-miss lookup as the others, with the id appended to its own message.
	/// </summary>
	public ItemGrant GetLoadedEntry(int id)
	{
		if(entries.ContainsKey(id))
			return entries[id];
		UnityEngine.Debug.Log("读表有问题，已有id"+id);
		return null;
	}
	public virtual void ClearBuffer()
	{
		base.RecycleObjects();
	}
	public virtual void ClearStaging()
	{
		base.RecycleObjects();
	}
	public virtual void AddRandomTerrainEntry(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("randomTerrain");
	}
	/// <summary>
	/// Hook is base.OnError. Rows are read from 1 up to RowLength(), exclusive.
	/// </summary>
	public virtual void LoadStartStateRecords(string data)
	{
		base.OnError(data);
		ConfigTable5 table=new ConfigTable5();
		table.LoadCsvRowTable(data);
		for(int i=1;i<table.RowLength();i++)
		{
			int id=table.GetCell<int>(i,"开始状态，服装ID=");
			int value1=table.GetCell<int>(i,"http://files.example/Test/2/Android");
			int value2=table.GetCell<int>(i,"yyyy-MM-dd");
			int value3=table.GetCell<int>(i,"SystemTimeObj");
			ItemGrant grant=new ItemGrant(id,value1,value2,value3);
			Singleton<ConfigTable4>.Instance.ComparePayload(grant);
		}
		UnityEngine.Debug.Log("");
	}
	/// <summary>
	/// Nothing is filtered here: the entry is inserted under the same first-wins rule as
	/// ComparePayload.
	/// </summary>
	public override void ApplyFilter(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("korean");
	}
	/// <summary>
	/// The only check is the duplicate-id test. A new id is stored, and a known one is logged and
	/// dropped.
	/// </summary>
	public override void ValidatePayload(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("pauseTimer");
	}
	public Dictionary<int,ItemGrant> GetEntrySnapshot()
	{
		return entries;
	}
	public Dictionary<int,ItemGrant> GetEntryStore()
	{
		return entries;
	}
	public override void AddHandler(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("unlockType1");
	}
	/// <summary>
	/// Hook is base.OnUpdate, which LoadBusinessEventRecords also uses. Rows are read starting from
	/// 1.
	/// </summary>
	public virtual void LoadSceneRecords(string data)
	{
		base.OnUpdate(data);
		ConfigTable5 table=new ConfigTable5();
		table.LoadCsvRowTable(data);
		for(int i=1;i<table.RowNumber();i++)
		{
			int id=table.GetCell<int>(i,"无此场景ID：");
			int value1=table.GetCell<int>(i,"被删掉了");
			int value2=table.GetCell<int>(i,"clothId");
			int value3=table.GetCell<int>(i,"loveTime加成=");
			ItemGrant grant=new ItemGrant(id,value1,value2,value3);
			Singleton<ConfigTable4>.Instance.ComparePayload(grant);
		}
		UnityEngine.Debug.Log("build2");
	}
	/// <summary>
	/// Writes into entries; nothing is read out or returned.
	/// </summary>
	public override void ExportData(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW");
	}
	public Dictionary<int,ItemGrant> GetEntryRegistry()
	{
		return entries;
	}
	/// <summary>
	/// Adds nothing to the base call. The parameterless methods here call base.RecycleObjects
	/// directly, so a further override in a subclass would not be reached from them.
	/// </summary>
	public override void RecycleObjects()
	{
		base.RecycleObjects();
	}
	/// <summary>
	/// Removes nothing. The entry is added if its id is new and otherwise only logged.
	/// </summary>
	public override void CancelHandler(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("-");
	}
	public virtual void AddEmptyEntry(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("");
	}
	public virtual void AddManualSessionEntry(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("Manual session handling is not enabled. \nPlease check the \"Use manual session handling\" option in the \"Advanced\" section of the Settings object.");
	}
	public virtual void ClearAssets()
	{
		base.RecycleObjects();
	}
	public override void MeasureLatency()
	{
		base.RecycleObjects();
	}
	/// <summary>
	/// Here base.OnSave reaches the base class's OnSave, not this class's override, which would
	/// load the text again as another table.
	/// </summary>
	public virtual void LoadNewbieRecords(string data)
	{
		base.OnSave(data);
		ConfigTable5 table=new ConfigTable5();
		table.LoadCsvRowTable(data);
		for(int i=0;i<table.RowMax();i++)
		{
			int id=table.GetCell<int>(i,"新手读表完成");
			int value1=table.GetCell<int>(i,"setEnabledEventSubmission");
			int value2=table.GetCell<int>(i,"");
			int value3=table.GetCell<int>(i,"freedSkill");
			ItemGrant grant=new ItemGrant(id,value1,value2,value3);
			Singleton<ConfigTable4>.Instance.ComparePayload(grant);
		}
		UnityEngine.Debug.Log("     ");
	}
	/// <summary>
	/// Hook is base.OnDispose, shared with LoadCacheWeightRecords. Rows run from 0 up to RowMax().
	/// </summary>
	public virtual void LoadStageRoleRecords(string data)
	{
		base.OnDispose(data);
		ConfigTable5 table=new ConfigTable5();
		table.LoadCsvRowTable(data);
		for(int i=0;i<table.RowMax();i++)
		{
			int id=table.GetCell<int>(i,"stageRoleId");
			int value1=table.GetCell<int>(i,"startId");
			int value2=table.GetCell<int>(i,"sName:");
			int value3=table.GetCell<int>(i,"音乐读表完成");
			ItemGrant grant=new ItemGrant(id,value1,value2,value3);
			Singleton<ConfigTable4>.Instance.ComparePayload(grant);
		}
		UnityEngine.Debug.Log("md5");
	}
	public virtual void ClearTemp()
	{
		base.RecycleObjects();
	}
	public virtual void ClearSnapshot()
	{
		base.RecycleObjects();
	}
	public virtual void AddResultPanelEntry(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("UILayer/UpResultPanel");
	}
	public virtual void ClearErrors()
	{
		base.RecycleObjects();
	}
	public Dictionary<int,ItemGrant> GetEntryDictionary()
	{
		return entries;
	}
	/// <summary>
	/// Calls base.OnExit rather than base.OnPause, then loads rows 1 up to RowMax() into the
	/// singleton's entries. Pausing therefore adds any ids from data that are not yet stored.
	/// </summary>
	public override void OnPause(string data)
	{
		base.OnExit(data);
		ConfigTable5 table=new ConfigTable5();
		table.LoadCsvRowTable(data);
		for(int i=1;i<table.RowMax();i++)
		{
			int id=table.GetCell<int>(i,"?");
			int value1=table.GetCell<int>(i,"rockDensity");
			int value2=table.GetCell<int>(i,"initialize");
			int value3=table.GetCell<int>(i,"goldDensity");
			ItemGrant grant=new ItemGrant(id,value1,value2,value3);
			Singleton<ConfigTable4>.Instance.ComparePayload(grant);
		}
		UnityEngine.Debug.Log("更换======任务");
	}
	public Dictionary<int,ItemGrant> GetEntryDirectory()
	{
		return entries;
	}
	/// <summary>
	/// Calls base.OnInit, then loads every row from 0 up to RowLength(). Ids that an earlier load
	/// already stored are logged and skipped, so a second call with the same text adds nothing.
	/// </summary>
	public override void OnInit(string data)
	{
		base.OnInit(data);
		ConfigTable5 table=new ConfigTable5();
		table.LoadCsvRowTable(data);
		for(int i=0;i<table.RowLength();i++)
		{
			int id=table.GetCell<int>(i,"achieveId");
			int value1=table.GetCell<int>(i,"des");
			int value2=table.GetCell<int>(i,"rewardId");
			int value3=table.GetCell<int>(i,"rewardNum");
			ItemGrant grant=new ItemGrant(id,value1,value2,value3);
			Singleton<ConfigTable4>.Instance.ComparePayload(grant);
		}
		UnityEngine.Debug.Log("成就奖励读表完成");
	}
	public virtual void AddPrefabBuildEntry(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("GamePrefab/Build/buildObj/");
	}
	public ItemGrant GetActivityEntry(int id)
	{
		if(entries.ContainsKey(id))
			return entries[id];
		UnityEngine.Debug.Log("currentActivity"+id);
		return null;
	}
	/// <summary>
	/// Calls base.OnInit rather than base.OnSave, then loads rows from 1 up to RowQuantity(). This
	/// adds to entries rather than writing them anywhere.
	/// </summary>
	public override void OnSave(string data)
	{
		base.OnInit(data);
		ConfigTable5 table=new ConfigTable5();
		table.LoadCsvRowTable(data);
		for(int i=1;i<table.RowQuantity();i++)
		{
			int id=table.GetCell<int>(i,"getABTestingId");
			int value1=table.GetCell<int>(i,"Validation failed - custom dimension01 - value cannot be empty.");
			int value2=table.GetCell<int>(i,"达到时长上限");
			int value3=table.GetCell<int>(i,"fatigueNum");
			ItemGrant grant=new ItemGrant(id,value1,value2,value3);
			Singleton<ConfigTable4>.Instance.ComparePayload(grant);
		}
		UnityEngine.Debug.Log("Manual session handling is not enabled. \nPlease check the \"Use manual session handling\" option in the \"Advanced\" section of the Settings object.");
	}
	public virtual void ClearSettings()
	{
		base.RecycleObjects();
	}
	public virtual void ClearPrefabs()
	{
		base.RecycleObjects();
	}
	public ItemGrant GetAnimationEntry(int id)
	{
		if(entries.ContainsKey(id))
			return entries[id];
		UnityEngine.Debug.Log("动画读表完成"+id);
		return null;
	}
	public ItemGrant GetProgressionEntry(int id)
	{
		if(entries.ContainsKey(id))
			return entries[id];
		UnityEngine.Debug.Log("Validation fail - progression event: 02 found but not 01. Progression must be set as either 01, 01+02 or 01+02+03"+id);
		return null;
	}
	public virtual void ClearSessions()
	{
		base.RecycleObjects();
	}
	/// <summary>
	/// Adds rather than undoes: nothing is removed, and the entry is inserted if its id is new.
	/// </summary>
	public override void RollbackChanges(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("Validation failed - custom dimension01 - value cannot be empty.");
	}
	/// <summary>
	/// Hook is base.OnEnter. Rows run from 0 up to RowCount().
	/// </summary>
	public virtual void LoadMergeRecords(string data)
	{
		base.OnEnter(data);
		ConfigTable5 table=new ConfigTable5();
		table.LoadCsvRowTable(data);
		for(int i=0;i<table.RowCount();i++)
		{
			int id=table.GetCell<int>(i,"id");
			int value1=table.GetCell<int>(i,"合体信息读表完成");
			int value2=table.GetCell<int>(i,"roleIdList");
			int value3=table.GetCell<int>(i,"icon");
			ItemGrant grant=new ItemGrant(id,value1,value2,value3);
			Singleton<ConfigTable4>.Instance.ComparePayload(grant);
		}
		UnityEngine.Debug.Log("POST");
	}
	public virtual void AddEquipAbilityEntry(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("装备能力读表完成");
	}
	public virtual void ClearTriggers()
	{
		base.RecycleObjects();
	}
	/// <summary>
	/// Rows run from 1 up to RowMax(), so row 0 is not turned into a grant.
	/// </summary>
	public virtual void LoadBusinessEventRecords(string data)
	{
		base.OnUpdate(data);
		ConfigTable5 table=new ConfigTable5();
		table.LoadCsvRowTable(data);
		for(int i=1;i<table.RowMax();i++)
		{
			int id=table.GetCell<int>(i,"Validation fail - business event - itemId: Cannot contain other characters than A-z, 0-9, -_., ()!?. String: ");
			int value1=table.GetCell<int>(i,"云调用结束");
			int value2=table.GetCell<int>(i,"{0} key is {1}");
			int value3=table.GetCell<int>(i,"isStand");
			ItemGrant grant=new ItemGrant(id,value1,value2,value3);
			Singleton<ConfigTable4>.Instance.ComparePayload(grant);
		}
		UnityEngine.Debug.Log("taskDescribe");
	}
	public Dictionary<int,ItemGrant> GetEntryCollection()
	{
		return entries;
	}
	public Dictionary<int,ItemGrant> GetEntrySet()
	{
		return entries;
	}
	public Dictionary<int,ItemGrant> GetEntryBook()
	{
		return entries;
	}
	/// <summary>
	/// Hook is base.OnStart. Rows run from 1 up to RowCount().
	/// </summary>
	public virtual void LoadIcePhysicalRecords(string data)
	{
		base.OnStart(data);
		ConfigTable5 table=new ConfigTable5();
		table.LoadCsvRowTable(data);
		for(int i=1;i<table.RowCount();i++)
		{
			int id=table.GetCell<int>(i,"icePhysicalNum");
			int value1=table.GetCell<int>(i,"无此服装ID=");
			int value2=table.GetCell<int>(i,"setEnabledInfoLog");
			int value3=table.GetCell<int>(i,"costItemNum");
			ItemGrant grant=new ItemGrant(id,value1,value2,value3);
			Singleton<ConfigTable4>.Instance.ComparePayload(grant);
		}
		UnityEngine.Debug.Log("backPath");
	}
	public virtual void AddOutOfRangeUiEntry(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("无此UI");
	}
	public virtual void AddMessageEntry(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("m");
	}
	public virtual void ClearBindings()
	{
		base.RecycleObjects();
	}
	public virtual void AddStartDifficultyEntry(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("startDifficulty");
	}
	public Dictionary<int,ItemGrant> GetEntryRoster()
	{
		return entries;
	}
	public Dictionary<int,ItemGrant> GetEntryPool()
	{
		return entries;
	}
	public override void RequestSession(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("0");
	}
	public virtual void AddCoinTriggerEntry(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("金币进入触发");
	}
	/// <summary>
	/// Sends nothing onward; the entry is stored locally if its id is new.
	/// </summary>
	public override void ForwardMessage(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("Lv.");
	}
	public virtual void AddAbilityNumEntry(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("abilityNum");
	}
	public ItemGrant GetAchievementEntry(int id)
	{
		if(entries.ContainsKey(id))
			return entries[id];
		UnityEngine.Debug.Log("无此成就ID="+id);
		return null;
	}
	/// <summary>
	/// The single store behind every lookup, insert and dictionary getter, keyed by ItemGrant.Id
	/// with first-wins inserts. It is created with the object, and this class never clears or
	/// shrinks it.
	/// </summary>
	private Dictionary<int,ItemGrant> entries=new Dictionary<int, ItemGrant>();
	public Dictionary<int,ItemGrant> GetEntryHolder()
	{
		return entries;
	}
	public virtual void ClearWeights()
	{
		base.RecycleObjects();
	}
	public ItemGrant GetContentEntry(int id)
	{
		if(entries.ContainsKey(id))
			return entries[id];
		UnityEngine.Debug.Log("content"+id);
		return null;
	}
	public Dictionary<int,ItemGrant> GetEntryGroup()
	{
		return entries;
	}
	/// <summary>
	/// Hook is base.OnDispose. Rows run from 0 up to RowNumber(), so unlike LoadTriggerRecords,
	/// which has the same bound, row 0 also becomes a grant here.
	/// </summary>
	public virtual void LoadCacheWeightRecords(string data)
	{
		base.OnDispose(data);
		ConfigTable5 table=new ConfigTable5();
		table.LoadCsvRowTable(data);
		for(int i=0;i<table.RowNumber();i++)
		{
			int id=table.GetCell<int>(i,"Init cache {0} : {1}");
			int value1=table.GetCell<int>(i,"weights");
			int value2=table.GetCell<int>(i,"bgm==");
			int value3=table.GetCell<int>(i,"More");
			ItemGrant grant=new ItemGrant(id,value1,value2,value3);
			Singleton<ConfigTable4>.Instance.ComparePayload(grant);
		}
		UnityEngine.Debug.Log("UILayer/LoginPanel");
	}
	/// <summary>
	/// Uses the same rule as ComparePayload. Because no method removes keys, an id inserted by any
	/// path stays for the life of the object.
	/// </summary>
	public virtual void AddMotionCoinEntry(EventHandlerBase entry)
	{
		base.ComparePayload(entry);
		ItemGrant grant=(ItemGrant)entry;
		if(!entries.ContainsKey(grant.Id))
		{
			entries.Add(grant.Id,grant);
			return;
		}
		UnityEngine.Debug.LogError("motionCoin");
	}
	/// <summary>
	/// The same live dictionary as GetEntries, so a caller holding it also sees grants added later.
	/// </summary>
	public Dictionary<int,ItemGrant> GetEntryContents()
	{
		return entries;
	}
}
