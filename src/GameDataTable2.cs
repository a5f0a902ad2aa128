/*
 * Holds one table of level-task rows as a singleton, keyed by task id, and offers three kinds of
 * access to it. Loader methods first pass the raw text to a base hook, then parse it with a fresh
 * ConfigTable5. They turn each row into a LevelTaskData from named columns and hand it to the
 * singleton instance's ComparePayload. ComparePayload and the other insert methods add a row only
 * when its id is not already present and log an error otherwise, so the first row loaded for an id
 * wins. Lookup methods return the row for an id, or log and return null. The getters hand out the
 * live dictionary, and the reset methods only forward to the base RecycleObjects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every loader inserts through Singleton&lt;GameDataTable2&gt;.Instance rather than this, so rows
/// always land in the singleton's dictionary even if a loader runs on some other instance.
/// </summary>
public class GameDataTable2 : Singleton<GameDataTable2>
{
  /// <summary>
  /// Keyed by LevelTaskId. It is filled only through the insert methods below, which never
  /// overwrite an entry, and nothing in this class removes entries.
  /// </summary>
  public Dictionary<int, LevelTaskData> rowsById = new Dictionary<int, LevelTaskData>();

  /// <summary>
  /// The miss path logs at info level, not as an error, and returns null, so callers must
  /// null-check. For example, asking for 42 when only 5 and 7 are loaded logs the prefix with 42
  /// appended directly and returns null.
  /// </summary>
  public LevelTaskData GetRoleDeadPrefab(int id)
  {
    // ContainsKey then the indexer does two lookups, but the indexer can't throw
    // KeyNotFoundException here because the key was just confirmed.
    if (this.rowsById.ContainsKey(id))
      return this.rowsById[id];
    Debug.Log((object) ("GamePrefab/RolePrefab/RoleDeadF3" + (object) id));
    return (LevelTaskData) null;
  }

  /// <summary>
  /// The base hook runs before any parsing, so it sees the raw text even if the table later yields
  /// no rows.
  /// </summary>
  public override void OnInit(string text)
  {
    base.OnInit(text);
    // A new ConfigTable5 is built on every call, so no parsed state carries over between loads.
    ConfigTable5 table = new ConfigTable5();
    table.LoadCsvRowTable(text);
    for (int row = 0; row < table.RowSize(); ++row)
    {
      // These cells feed the LevelTaskData constructor positionally, so swapping two int locals in
      // the call below still compiles but silently stores the values in the wrong fields.
      int levelTaskId = table.GetCell<int>(row, "levelTaskId");
      int quality = table.GetCell<int>(row, "quality");
      int weights = table.GetCell<int>(row, "weights");
      int randomStageId = table.GetCell<int>(row, "randomStageId");
      int taskDescribe = table.GetCell<int>(row, "taskDescribe");
      int isShowCount = table.GetCell<int>(row, "isShowCount");
      int triggerStageId = table.GetCell<int>(row, "triggerStageId");
      int timeType = table.GetCell<int>(row, "timeType");
      int timeNum = table.GetCell<int>(row, "timeNum");
      // triggerType and triggerInfo are the only cells read as strings; every other column is read
      // as int.
      string triggerType = table.GetCell<string>(row, "triggerType");
      int triggerNum = table.GetCell<int>(row, "triggerNum");
      string triggerInfo = table.GetCell<string>(row, "triggerInfo");
      int rewardItem1 = table.GetCell<int>(row, "rewardItem1");
      int rewardItem1Num = table.GetCell<int>(row, "rewardItem1Num");
      int rewardItem2 = table.GetCell<int>(row, "rewardItem2");
      int rewardItem2Num = table.GetCell<int>(row, "rewardItem2Num");
      int rewardItem3 = table.GetCell<int>(row, "rewardItem3");
      int rewardItem3Num = table.GetCell<int>(row, "rewardItem3Num");
      LevelTaskData levelTask = new LevelTaskData(levelTaskId, quality, weights, randomStageId, taskDescribe, isShowCount, triggerStageId, timeType, timeNum, triggerType, triggerNum, triggerInfo, rewardItem1, rewardItem1Num, rewardItem2, rewardItem2Num, rewardItem3, rewardItem3Num);
      // Duplicate ids are rejected, not replaced. Loading the same text twice with no removal in
      // between leaves the table unchanged and logs one error per row on the second pass; rows
      // with ids 5, 7, 5 leave two entries, with the first id-5 row kept.
      Singleton<GameDataTable2>.Instance.ComparePayload(levelTask);
    }
    // Logged once after the loop, including when the table has zero rows.
    Debug.Log((object) "关卡任务读表完成");
  }

  /// <summary>
  /// Calls the base version directly, so any override of RecycleObjects below this class is
  /// skipped; rowsById is not touched here.
  /// </summary>
  public virtual void ResetLoadedRows()
  {
    base.RecycleObjects();
  }

  /// <summary>
  /// Shared insert pattern: the base hook sees the object first, then it is cast and added if its
  /// id is new. A non-LevelTaskData argument makes the cast throw InvalidCastException before
  /// anything is stored.
  /// </summary>
  public virtual void AddRowIfAbsent(EventHandlerBase data)
  {
    base.ComparePayload(data);
    LevelTaskData levelTask = (LevelTaskData) data;
    // This guard keeps Dictionary.Add from throwing ArgumentException on a repeated key; the
    // existing row always stays.
    if (!this.rowsById.ContainsKey(levelTask.LevelTaskId))
    {
      this.rowsById.Add(levelTask.LevelTaskId, levelTask);
    }
    else
    {
      // Only the logged text distinguishes this insert method from the others; the rejected object
      // is dropped, not stored.
      Debug.LogError((object) "GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW");
    }
  }

  /// <summary>
  /// Forwards straight to the base RecycleObjects, bypassing this class's own RecycleObjects
  /// override.
  /// </summary>
  public override void ClearCache()
  {
    base.RecycleObjects();
  }

  /// <summary>
  /// Returns the field itself, not a copy: a caller's Add or Remove changes what every lookup sees,
  /// and inserting while a caller enumerates makes that enumeration throw
  /// InvalidOperationException.
  /// </summary>
  public Dictionary<int, LevelTaskData> GetRowDictionary()
  {
    return this.rowsById;
  }

  /// <summary>
  /// Same first-wins insert as ComparePayload, reporting a rejected duplicate with its own error
  /// text.
  /// </summary>
  public override void SetState(EventHandlerBase data)
  {
    base.ComparePayload(data);
    LevelTaskData levelTask = (LevelTaskData) data;
    if (!this.rowsById.ContainsKey(levelTask.LevelTaskId))
    {
      this.rowsById.Add(levelTask.LevelTaskId, levelTask);
    }
    else
    {
      Debug.LogError((object) "数据有误");
    }
  }

  /// <summary>
  /// Like the other reset methods, it leaves every loaded row in place.
  /// </summary>
  public virtual void ResetDailyRows()
  {
    base.RecycleObjects();
  }

  /// <summary>
  /// Same lookup rule: a hit returns the stored row, and a miss logs this prefix plus the id and
  /// returns null.
  /// </summary>
  public LevelTaskData FindDailySigninRow(int id)
  {
    if (this.rowsById.ContainsKey(id))
      return this.rowsById[id];
    Debug.Log((object) ("UILayer/DailySigninPanel" + (object) id));
    return (LevelTaskData) null;
  }

  /// <summary>
  /// Only forwards to the base RecycleObjects; no rows are cleared.
  /// </summary>
  public override void OpenChannel()
  {
    base.RecycleObjects();
  }

  /// <summary>
  /// A miss does not insert anything, so repeated misses for the same id log each time.
  /// </summary>
  public LevelTaskData FindXmlRow(int id)
  {
    if (this.rowsById.ContainsKey(id))
      return this.rowsById[id];
    Debug.Log((object) ("/Assetbundle/Xml" + (object) id));
    return (LevelTaskData) null;
  }

  /// <summary>
  /// A miss is reported through Debug.Log, not LogError, so an unknown id never appears as an error
  /// in the console.
  /// </summary>
  public LevelTaskData FindMessageRow(int id)
  {
    if (this.rowsById.ContainsKey(id))
      return this.rowsById[id];
    Debug.Log((object) ("Validation fail - error event - message: Message cannot be above 8192 characters." + (object) id));
    return (LevelTaskData) null;
  }

  /// <summary>
  /// The returned row is the same object held in the dictionary, so changes made by the caller are
  /// visible to later lookups.
  /// </summary>
  public LevelTaskData FindOnlineTimeRow(int id)
  {
    if (this.rowsById.ContainsKey(id))
      return this.rowsById[id];
    Debug.Log((object) ("timeOnline" + (object) id));
    return (LevelTaskData) null;
  }

  /// <summary>
  /// A missing id is reported with the id appended directly after the prefix, with no separator.
  /// </summary>
  public LevelTaskData FindTurntableChestRow(int id)
  {
    if (this.rowsById.ContainsKey(id))
      return this.rowsById[id];
    Debug.Log((object) ("转盘宝箱奖励表" + (object) id));
    return (LevelTaskData) null;
  }

  /// <summary>
  /// Negative and zero ids are looked up like any other key; only presence in the dictionary
  /// decides the result.
  /// </summary>
  public LevelTaskData FindDetailRow(int id)
  {
    if (this.rowsById.ContainsKey(id))
      return this.rowsById[id];
    Debug.Log((object) ("细节ID=" + (object) id));
    return (LevelTaskData) null;
  }

  /// <summary>
  /// A duplicate is still reported through LogError and discarded; the first stored row is kept.
  /// </summary>
  public virtual void AddRowSilently(EventHandlerBase data)
  {
    base.ComparePayload(data);
    LevelTaskData levelTask = (LevelTaskData) data;
    if (!this.rowsById.ContainsKey(levelTask.LevelTaskId))
    {
      this.rowsById.Add(levelTask.LevelTaskId, levelTask);
    }
    else
    {
      Debug.LogError((object) "");
    }
  }

  /// <summary>
  /// Returns the same dictionary object as every other getter in this class.
  /// </summary>
  public Dictionary<int, LevelTaskData> GetRowsForTable()
  {
    return this.rowsById;
  }

  /// <summary>
  /// Same first-wins insert; base.ComparePayload always runs first, even for a row that is then
  /// rejected.
  /// </summary>
  public override void HandleIncoming(EventHandlerBase data)
  {
    base.ComparePayload(data);
    LevelTaskData levelTask = (LevelTaskData) data;
    if (!this.rowsById.ContainsKey(levelTask.LevelTaskId))
    {
      this.rowsById.Add(levelTask.LevelTaskId, levelTask);
    }
    else
    {
      Debug.LogError((object) "Error !");
    }
  }

  /// <summary>
  /// Same lookup rule; returns null rather than throwing for an unknown id.
  /// </summary>
  public LevelTaskData FindPlayerEnergyRow(int id)
  {
    if (this.rowsById.ContainsKey(id))
      return this.rowsById[id];
    Debug.Log((object) ("playerEnergy" + (object) id));
    return (LevelTaskData) null;
  }

  /// <summary>
  /// Returns the live dictionary, not a snapshot, so later inserts show up in it.
  /// </summary>
  public Dictionary<int, LevelTaskData> GetRowsSnapshot()
  {
    return this.rowsById;
  }

  /// <summary>
  /// Only forwards to the base RecycleObjects.
  /// </summary>
  public override void PauseAll()
  {
    base.RecycleObjects();
  }

  public LevelTaskData FindFriendRow(int id)
  {
    if (this.rowsById.ContainsKey(id))
      return this.rowsById[id];
    Debug.Log((object) ("好友读表完成" + (object) id));
    return (LevelTaskData) null;
  }

  /// <summary>
  /// All loaders reach this override through the singleton. base.ComparePayload (the base version,
  /// not a recursive call) sees every row, including duplicates that are then rejected here.
  /// </summary>
  public override void ComparePayload(EventHandlerBase data)
  {
    base.ComparePayload(data);
    LevelTaskData levelTask = (LevelTaskData) data;
    if (!this.rowsById.ContainsKey(levelTask.LevelTaskId))
    {
      this.rowsById.Add(levelTask.LevelTaskId, levelTask);
    }
    else
    {
      Debug.LogError((object) "读表有问题，已有id");
    }
  }

  /// <summary>
  /// Only forwards to the base RecycleObjects.
  /// </summary>
  public override void DecodeHeader()
  {
    base.RecycleObjects();
  }

  /// <summary>
  /// Parses through LoadCsvRowTable and walks rows from 0 with a while loop. Each row is added through
  /// the singleton's ComparePayload, so duplicate ids follow the first-wins rule.
  /// </summary>
  public virtual void LoadClothStoreTable(string text)
  {
    // Passes the raw text to base.OnLoad before parsing, the same base hook that OnEnter uses.
    base.OnLoad(text);
    ConfigTable5 table = new ConfigTable5();
    table.LoadCsvRowTable(text);
    // num1 is the zero-based row index, advanced by hand at the end of each pass.
    int num1 = 0;
    while (num1 < table.RowSize())
    {
      int levelTaskId = table.GetCell<int>(num1, "ClothStorePanel");
      int quality = table.GetCell<int>(num1, "移除吸收");
      int weights = table.GetCell<int>(num1, "移除盾");
      int randomStageId = table.GetCell<int>(num1, "init duplicate type dictionary {0}");
      int taskDescribe = table.GetCell<int>(num1, "UILayer/NullPanel");
      // isShowCount and rewardItem3 read the same column, so the two fields hold the same value
      // for every row loaded here.
      int isShowCount = table.GetCell<int>(num1, "name");
      int triggerStageId = table.GetCell<int>(num1, "TodayTurntableKey");
      int timeType = table.GetCell<int>(num1, "stageRoleId");
      int timeNum = table.GetCell<int>(num1, "Validation fail - resource event - itemType: Not found in list of pre-defined available resource itemTypes. String: ");
      string triggerType = table.GetCell<string>(num1, "item");
      int triggerNum = table.GetCell<int>(num1, "无此ID");
      string triggerInfo = table.GetCell<string>(num1, "无此任务=");
      int rewardItem1 = table.GetCell<int>(num1, "setCustomDimension03");
      int rewardItem1Num = table.GetCell<int>(num1, "abilityNum");
      int rewardItem2 = table.GetCell<int>(num1, "本地配置文件错误 或 网络配置文件错误");
      int rewardItem2Num = table.GetCell<int>(num1, "%");
      int rewardItem3 = table.GetCell<int>(num1, "name");
      int rewardItem3Num = table.GetCell<int>(num1, "desId");
      LevelTaskData levelTask = new LevelTaskData(levelTaskId, quality, weights, randomStageId, taskDescribe, isShowCount, triggerStageId, timeType, timeNum, triggerType, triggerNum, triggerInfo, rewardItem1, rewardItem1Num, rewardItem2, rewardItem2Num, rewardItem3, rewardItem3Num);
      // Inserted through the singleton, so a duplicate id in this table is logged and skipped.
      Singleton<GameDataTable2>.Instance.ComparePayload(levelTask);
      // Without this increment the loop would never end, because the row bound does not change.
      num1 += 1;
    }
    // Logged once after all rows are processed.
    Debug.Log((object) "name");
  }

  public Dictionary<int, LevelTaskData> GetRowTable()
  {
    return this.rowsById;
  }

  public virtual void ResetRowTable()
  {
    base.RecycleObjects();
  }

  /// <summary>
  /// Runs base.OnRefresh before parsing, then loads the text with LoadCsvRowTable.
  /// </summary>
  public override void OnResume(string text)
  {
    // The base refresh hook receives the unparsed text before any row is read.
    base.OnRefresh(text);
    ConfigTable5 table = new ConfigTable5();
    table.LoadCsvRowTable(text);
    // Starts at row 0 and bounds by RowTotal, so row 0 is turned into a task like every other
    // row.
    for (int row = 0; row < table.RowTotal(); ++row)
    {
      int levelTaskId = table.GetCell<int>(row, "能力ID=");
      int quality = table.GetCell<int>(row, "m_NowSkillId=");
      int weights = table.GetCell<int>(row, "http://oss.cdn.example/Test/2/Android");
      int randomStageId = table.GetCell<int>(row, "SceneClass读表完成");
      int taskDescribe = table.GetCell<int>(row, "22时至次日8时");
      int isShowCount = table.GetCell<int>(row, "</color>/");
      int triggerStageId = table.GetCell<int>(row, "end");
      int timeType = table.GetCell<int>(row, "iceCrushed");
      int timeNum = table.GetCell<int>(row, "randomStageId");
      string triggerType = table.GetCell<string>(row, "GameAnalytics/Settings");
      int triggerNum = table.GetCell<int>(row, "https://eid.shumaidata.com");
      string triggerInfo = table.GetCell<string>(row, "UILayer/OperatingInstructionsPanel");
      int rewardItem1 = table.GetCell<int>(row, "slogen");
      int rewardItem1Num = table.GetCell<int>(row, "abilityNum");
      // rewardItem2 and rewardItem3 read the same column, so they are equal for every row loaded
      // here.
      int rewardItem2 = table.GetCell<int>(row, "^[A-Za-z]+$");
      int rewardItem2Num = table.GetCell<int>(row, "1970-01-01");
      int rewardItem3 = table.GetCell<int>(row, "^[A-Za-z]+$");
      int rewardItem3Num = table.GetCell<int>(row, "icon");
      LevelTaskData levelTask = new LevelTaskData(levelTaskId, quality, weights, randomStageId, taskDescribe, isShowCount, triggerStageId, timeType, timeNum, triggerType, triggerNum, triggerInfo, rewardItem1, rewardItem1Num, rewardItem2, rewardItem2Num, rewardItem3, rewardItem3Num);
      // A row whose id is already present, from this or an earlier load, is logged and discarded.
      Singleton<GameDataTable2>.Instance.ComparePayload(levelTask);
    }
    Debug.Log((object) "voiceFives");
  }

  public Dictionary<int, LevelTaskData> GetRowStore()
  {
    return this.rowsById;
  }

  public Dictionary<int, LevelTaskData> GetRowIndex()
  {
    return this.rowsById;
  }

  public override void ApplyPatch(EventHandlerBase data)
  {
    // Same first-wins insert used by the other insert methods; it only logs a different message on
    // a duplicate.
    base.ComparePayload(data);
    LevelTaskData levelTask = (LevelTaskData) data;
    if (!this.rowsById.ContainsKey(levelTask.LevelTaskId))
    {
      this.rowsById.Add(levelTask.LevelTaskId, levelTask);
    }
    else
    {
      Debug.LogError((object) ",down=");
    }
  }

  /// <summary>
  /// Runs base.OnStart first, then LoadCsvRowTable. Rows are counted with RowLength from index 0.
  /// </summary>
  public virtual void LoadErrorEventTable(string text)
  {
    // Uses the same base.OnStart hook as OnReset before parsing.
    base.OnStart(text);
    ConfigTable5 table = new ConfigTable5();
    table.LoadCsvRowTable(text);
    for (int row = 0; row < table.RowLength(); ++row)
    {
      int levelTaskId = table.GetCell<int>(row, "item");
      int quality = table.GetCell<int>(row, "custom dimensions");
      int weights = table.GetCell<int>(row, "itemId");
      int randomStageId = table.GetCell<int>(row, "Validation fail - error event - severity: Severity was unsupported value.");
      int taskDescribe = table.GetCell<int>(row, "startSession");
      int isShowCount = table.GetCell<int>(row, "addErrorEvent");
      int triggerStageId = table.GetCell<int>(row, "timeNum");
      int timeType = table.GetCell<int>(row, "birthday");
      int timeNum = table.GetCell<int>(row, "isBack");
      string triggerType = table.GetCell<string>(row, "读表有问题，已有id");
      int triggerNum = table.GetCell<int>(row, "[^\\d]+");
      string triggerInfo = table.GetCell<string>(row, "triggerNum");
      int rewardItem1 = table.GetCell<int>(row, "setEnabledManualSessionHandling");
      int rewardItem1Num = table.GetCell<int>(row, "\u00A0");
      int rewardItem2 = table.GetCell<int>(row, "More");
      int rewardItem2Num = table.GetCell<int>(row, "setEnabledEventSubmission");
      int rewardItem3 = table.GetCell<int>(row, "quality");
      int rewardItem3Num = table.GetCell<int>(row, "addAdEvent");
      LevelTaskData levelTask = new LevelTaskData(levelTaskId, quality, weights, randomStageId, taskDescribe, isShowCount, triggerStageId, timeType, timeNum, triggerType, triggerNum, triggerInfo, rewardItem1, rewardItem1Num, rewardItem2, rewardItem2Num, rewardItem3, rewardItem3Num);
      // Each row goes through the singleton, so the first occurrence of an id across all loaders
      // is the one kept.
      Singleton<GameDataTable2>.Instance.ComparePayload(levelTask);
    }
    Debug.Log((object) "无此能力ID=");
  }

  /// <summary>
  /// Same lookup rule: the stored row on a hit, and a log line plus null on a miss.
  /// </summary>
  public LevelTaskData FindAssetRow(int id)
  {
    if (this.rowsById.ContainsKey(id))
      return this.rowsById[id];
    Debug.Log((object) ("946232524" + (object) id));
    return (LevelTaskData) null;
  }

  /// <summary>
  /// Same first-wins insert; a cast failure throws before the dictionary is touched.
  /// </summary>
  public override void AttachChild(EventHandlerBase data)
  {
    base.ComparePayload(data);
    LevelTaskData levelTask = (LevelTaskData) data;
    if (!this.rowsById.ContainsKey(levelTask.LevelTaskId))
    {
      this.rowsById.Add(levelTask.LevelTaskId, levelTask);
    }
    else
    {
      Debug.LogError((object) "isMove");
    }
  }

  /// <summary>
  /// Runs base.OnLoad, then LoadCsvRowTable. Rows are counted with RowQuantity from index 0, and
  /// each is added through the singleton.
  /// </summary>
  public override void OnEnter(string text)
  {
    // Calls base.OnLoad, not a base OnEnter, so the base sees this load the same way it sees
    // LoadClothStoreTable.
    base.OnLoad(text);
    ConfigTable5 table = new ConfigTable5();
    table.LoadCsvRowTable(text);
    for (int row = 0; row < table.RowQuantity(); ++row)
    {
      int levelTaskId = table.GetCell<int>(row, "rewardItem3Num");
      int quality = table.GetCell<int>(row, "Validation fail - sdk error event - type: Type was unsupported value.");
      int weights = table.GetCell<int>(row, "读表有问题，已有id");
      int randomStageId = table.GetCell<int>(row, "itemNum");
      int taskDescribe = table.GetCell<int>(row, "网络差导致下载的XML文本为空");
      int isShowCount = table.GetCell<int>(row, "chapter");
      int triggerStageId = table.GetCell<int>(row, "");
      int timeType = table.GetCell<int>(row, "fly");
      int timeNum = table.GetCell<int>(row, "Init cache {0} : {1}");
      string triggerType = table.GetCell<string>(row, "/Assetbundle/Assets/");
      int triggerNum = table.GetCell<int>(row, "GamePrefab/Build/UpSprite");
      string triggerInfo = table.GetCell<string>(row, "GamePrefab/RolePrefab/RoleDeadF4");
      int rewardItem1 = table.GetCell<int>(row, "q");
      int rewardItem1Num = table.GetCell<int>(row, "type");
      int rewardItem2 = table.GetCell<int>(row, "Validation failed - custom dimension01 - value cannot be empty.");
      int rewardItem2Num = table.GetCell<int>(row, "startSession");
      int rewardItem3 = table.GetCell<int>(row, "调用Banner");
      int rewardItem3Num = table.GetCell<int>(row, "m_NowSkillId=");
      LevelTaskData levelTask = new LevelTaskData(levelTaskId, quality, weights, randomStageId, taskDescribe, isShowCount, triggerStageId, timeType, timeNum, triggerType, triggerNum, triggerInfo, rewardItem1, rewardItem1Num, rewardItem2, rewardItem2Num, rewardItem3, rewardItem3Num);
      // Duplicate ids are logged by ComparePayload and the earlier row is kept.
      Singleton<GameDataTable2>.Instance.ComparePayload(levelTask);
    }
    Debug.Log((object) " validation failed: array cannot be null. ");
  }

  /// <summary>
  /// Returns null for an unknown id without adding anything to the table.
  /// </summary>
  public LevelTaskData FindDataRow(int id)
  {
    if (this.rowsById.ContainsKey(id))
      return this.rowsById[id];
    Debug.Log((object) ("data" + (object) id));
    return (LevelTaskData) null;
  }

  /// <summary>
  /// Only forwards to the base RecycleObjects; loaded rows remain.
  /// </summary>
  public override void BeginPass()
  {
    base.RecycleObjects();
  }

  /// <summary>
  /// Same first-wins insert, differing only in the error text logged for a duplicate.
  /// </summary>
  public virtual void AddRowCustomDimension(EventHandlerBase data)
  {
    base.ComparePayload(data);
    LevelTaskData levelTask = (LevelTaskData) data;
    if (!this.rowsById.ContainsKey(levelTask.LevelTaskId))
    {
      this.rowsById.Add(levelTask.LevelTaskId, levelTask);
    }
    else
    {
      Debug.LogError((object) "setCustomDimension03");
    }
  }

  /// <summary>
  /// Leaves rowsById intact; it only calls the base RecycleObjects.
  /// </summary>
  public virtual void ResetDataRows()
  {
    base.RecycleObjects();
  }

  /// <summary>
  /// Same lookup rule, with this prefix on the miss log line.
  /// </summary>
  public LevelTaskData FindItemNumRow(int id)
  {
    if (this.rowsById.ContainsKey(id))
      return this.rowsById[id];
    Debug.Log((object) ("itemNum" + (object) id));
    return (LevelTaskData) null;
  }

  /// <summary>
  /// Runs base.OnError first, then LoadCsvRowTable. Rows are counted with RowNumber from 0 and
  /// added through the singleton.
  /// </summary>
  public virtual void LoadRequestUiTable(string text)
  {
    // The base OnError hook receives the raw text before parsing starts.
    base.OnError(text);
    ConfigTable5 table = new ConfigTable5();
    table.LoadCsvRowTable(text);
    for (int row = 0; row < table.RowNumber(); ++row)
    {
      int levelTaskId = table.GetCell<int>(row, "Type");
      int quality = table.GetCell<int>(row, "md5");
      int weights = table.GetCell<int>(row, "云动画调用");
      int randomStageId = table.GetCell<int>(row, "GamePrefab/Roleprefab/npc");
      int taskDescribe = table.GetCell<int>(row, "korean");
      int isShowCount = table.GetCell<int>(row, "Anything");
      int triggerStageId = table.GetCell<int>(row, "金币进入触发");
      int timeType = table.GetCell<int>(row, "name");
      int timeNum = table.GetCell<int>(row, "weights");
      string triggerType = table.GetCell<string>(row, " : ");
      int triggerNum = table.GetCell<int>(row, "");
      string triggerInfo = table.GetCell<string>(row, "请求打开的UI是：");
      int rewardItem1 = table.GetCell<int>(row, "");
      int rewardItem1Num = table.GetCell<int>(row, "/");
      int rewardItem2 = table.GetCell<int>(row, "无此商店ID");
      int rewardItem2Num = table.GetCell<int>(row, "taskId");
      int rewardItem3 = table.GetCell<int>(row, "ability");
      int rewardItem3Num = table.GetCell<int>(row, "configureAvailableCustomDimensions01");
      LevelTaskData levelTask = new LevelTaskData(levelTaskId, quality, weights, randomStageId, taskDescribe, isShowCount, triggerStageId, timeType, timeNum, triggerType, triggerNum, triggerInfo, rewardItem1, rewardItem1Num, rewardItem2, rewardItem2Num, rewardItem3, rewardItem3Num);
      // Inserted through the singleton like every other loader.
      Singleton<GameDataTable2>.Instance.ComparePayload(levelTask);
    }
    Debug.Log((object) "item.Value=");
  }

  /// <summary>
  /// Only forwards to the base version. Because the reset methods call base.RecycleObjects
  /// directly, this override is not reached from them.
  /// </summary>
  public override void RecycleObjects()
  {
    base.RecycleObjects();
  }

  /// <summary>
  /// Runs base.OnDisconnect, then LoadCsvRowTable. Rows are counted with RowCount from 0.
  /// </summary>
  public virtual void LoadRenderTextureTable(string text)
  {
    // The base OnDisconnect hook is given the raw text before parsing.
    base.OnDisconnect(text);
    ConfigTable5 table = new ConfigTable5();
    table.LoadCsvRowTable(text);
    for (int row = 0; row < table.RowCount(); ++row)
    {
      int levelTaskId = table.GetCell<int>(row, "configureAvailableResourceCurrencies");
      int quality = table.GetCell<int>(row, "RenderTexture");
      int weights = table.GetCell<int>(row, "touch=");
      int randomStageId = table.GetCell<int>(row, "当前章节");
      int taskDescribe = table.GetCell<int>(row, "Authorization");
      int isShowCount = table.GetCell<int>(row, "额外增加时间=");
      int triggerStageId = table.GetCell<int>(row, "TempObj/underObj");
      int timeType = table.GetCell<int>(row, "gameScenesPool");
      int timeNum = table.GetCell<int>(row, "当前速度:");
      string triggerType = table.GetCell<string>(row, "addBusinessEvent");
      int triggerNum = table.GetCell<int>(row, "^[A-z0-9]{40}$");
      // The same column is read here as a string and below as an int for rewardItem2Num.
      string triggerInfo = table.GetCell<string>(row, "R");
      int rewardItem1 = table.GetCell<int>(row, "946232549");
      int rewardItem1Num = table.GetCell<int>(row, "sceneItemId");
      int rewardItem2 = table.GetCell<int>(row, "GamePrefab/ResEffect/stone-boomboom3");
      int rewardItem2Num = table.GetCell<int>(row, "R");
      int rewardItem3 = table.GetCell<int>(row, "云动画调用");
      int rewardItem3Num = table.GetCell<int>(row, "获取相册");
      LevelTaskData levelTask = new LevelTaskData(levelTaskId, quality, weights, randomStageId, taskDescribe, isShowCount, triggerStageId, timeType, timeNum, triggerType, triggerNum, triggerInfo, rewardItem1, rewardItem1Num, rewardItem2, rewardItem2Num, rewardItem3, rewardItem3Num);
      // A row with an id that is already stored is logged and discarded.
      Singleton<GameDataTable2>.Instance.ComparePayload(levelTask);
    }
    Debug.Log((object) "startFXObj");
  }

  /// <summary>
  /// Runs base.OnUpdate, then LoadCsvRowTable. Rows are counted with RowNumber from 0.
  /// </summary>
  public virtual void LoadFxScaleTable(string text)
  {
    // The base OnUpdate hook runs with the raw text before the table is parsed.
    base.OnUpdate(text);
    ConfigTable5 table = new ConfigTable5();
    table.LoadCsvRowTable(text);
    for (int row = 0; row < table.RowNumber(); ++row)
    {
      int levelTaskId = table.GetCell<int>(row, "读表有问题，已有id");
      int quality = table.GetCell<int>(row, "/");
      int weights = table.GetCell<int>(row, "changeNum");
      int randomStageId = table.GetCell<int>(row, "/Assetbundle/Assets/");
      int taskDescribe = table.GetCell<int>(row, "946232552");
      int isShowCount = table.GetCell<int>(row, "转盘表");
      int triggerStageId = table.GetCell<int>(row, "redDot读表完成");
      int timeType = table.GetCell<int>(row, " ");
      int timeNum = table.GetCell<int>(row, "Console Pro Remote Server is disabled in release mode, please use a Development build or define DEBUG to use it");
      string triggerType = table.GetCell<string>(row, "");
      int triggerNum = table.GetCell<int>(row, "jumpAfterSpeed");
      string triggerInfo = table.GetCell<string>(row, "SLGRoleCtrl");
      int rewardItem1 = table.GetCell<int>(row, "语言读表完成");
      int rewardItem1Num = table.GetCell<int>(row, "无此成就ID=");
      int rewardItem2 = table.GetCell<int>(row, "");
      int rewardItem2Num = table.GetCell<int>(row, "build1");
      int rewardItem3 = table.GetCell<int>(row, "无此任务=");
      int rewardItem3Num = table.GetCell<int>(row, "创建地图");
      LevelTaskData levelTask = new LevelTaskData(levelTaskId, quality, weights, randomStageId, taskDescribe, isShowCount, triggerStageId, timeType, timeNum, triggerType, triggerNum, triggerInfo, rewardItem1, rewardItem1Num, rewardItem2, rewardItem2Num, rewardItem3, rewardItem3Num);
      // Goes through the singleton's ComparePayload, so first-wins applies across this and every
      // other loader.
      Singleton<GameDataTable2>.Instance.ComparePayload(levelTask);
    }
    Debug.Log((object) "Error ! 配表列属性名存在空");
  }

  /// <summary>
  /// Same lookup rule: a miss logs this prefix with the id and returns null.
  /// </summary>
  public LevelTaskData FindTaskRow(int id)
  {
    if (this.rowsById.ContainsKey(id))
      return this.rowsById[id];
    Debug.Log((object) ("无此任务=" + (object) id));
    return (LevelTaskData) null;
  }

  /// <summary>
  /// Runs base.OnStart, then LoadCsvRowTable. Rows are counted with RowQuantity from 0.
  /// </summary>
  public override void OnReset(string text)
  {
    // Calls base.OnStart rather than a base reset hook, the same hook as LoadErrorEventTable.
    base.OnStart(text);
    ConfigTable5 table = new ConfigTable5();
    table.LoadCsvRowTable(text);
    for (int row = 0; row < table.RowQuantity(); ++row)
    {
      int levelTaskId = table.GetCell<int>(row, "speed");
      int quality = table.GetCell<int>(row, "验证Code==");
      int weights = table.GetCell<int>(row, "node");
      int randomStageId = table.GetCell<int>(row, "npc死亡");
      int taskDescribe = table.GetCell<int>(row, "DelayFunc");
      int isShowCount = table.GetCell<int>(row, "init duplicate type dictionary {0}");
      int triggerStageId = table.GetCell<int>(row, "addAdEvent");
      int timeType = table.GetCell<int>(row, "spine");
      int timeNum = table.GetCell<int>(row, "unlockTaskId1");
      string triggerType = table.GetCell<string>(row, "关卡读表完成");
      int triggerNum = table.GetCell<int>(row, "AtlasUI/ResUISprites");
      string triggerInfo = table.GetCell<string>(row, "GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW");
      int rewardItem1 = table.GetCell<int>(row, "changeNum");
      int rewardItem1Num = table.GetCell<int>(row, "stageRoleId");
      int rewardItem2 = table.GetCell<int>(row, "jump");
      int rewardItem2Num = table.GetCell<int>(row, "voiceOne");
      int rewardItem3 = table.GetCell<int>(row, "isRemoteConfigsReady");
      int rewardItem3Num = table.GetCell<int>(row, "946232543");
      LevelTaskData levelTask = new LevelTaskData(levelTaskId, quality, weights, randomStageId, taskDescribe, isShowCount, triggerStageId, timeType, timeNum, triggerType, triggerNum, triggerInfo, rewardItem1, rewardItem1Num, rewardItem2, rewardItem2Num, rewardItem3, rewardItem3Num);
      // Rows are added in row order, so within one load the earliest row for an id wins.
      Singleton<GameDataTable2>.Instance.ComparePayload(levelTask);
    }
    Debug.Log((object) "释放时间=");
  }

  /// <summary>
  /// Runs base.OnPause, then LoadCsvRowTable. Rows are counted with RowNumber from 0 and added
  /// through the singleton's ComparePayload.
  /// </summary>
  public override void OnStop(string text)
  {
    // Calls base.OnPause with the raw text before parsing, not a base stop hook.
    base.OnPause(text);
    ConfigTable5 table = new ConfigTable5();
    table.LoadCsvRowTable(text);
    for (int row = 0; row < table.RowNumber(); ++row)
    {
      int levelTaskId = table.GetCell<int>(row, "address");
      int quality = table.GetCell<int>(row, "triDead");
      int weights = table.GetCell<int>(row, "vietnamese");
      int randomStageId = table.GetCell<int>(row, "释放技能=");
      int taskDescribe = table.GetCell<int>(row, "数据长度有问题");
      int isShowCount = table.GetCell<int>(row, "totalSize:");
      int triggerStageId = table.GetCell<int>(row, "skillId");
      int timeType = table.GetCell<int>(row, "广告播放完成=");
      int timeNum = table.GetCell<int>(row, "SceneID");
      string triggerType = table.GetCell<string>(row, "无此成就ID=");
      int triggerNum = table.GetCell<int>(row, "end");
      string triggerInfo = table.GetCell<string>(row, "setEnabledInfoLog");
      int rewardItem1 = table.GetCell<int>(row, "读表有问题");
      int rewardItem1Num = table.GetCell<int>(row, "选定角色=");
      int rewardItem2 = table.GetCell<int>(row, "_");
      int rewardItem2Num = table.GetCell<int>(row, "incomeNum");
      int rewardItem3 = table.GetCell<int>(row, "UILayer/BackpackPanel");
      int rewardItem3Num = table.GetCell<int>(row, "itemId");
      LevelTaskData levelTask = new LevelTaskData(levelTaskId, quality, weights, randomStageId, taskDescribe, isShowCount, triggerStageId, timeType, timeNum, triggerType, triggerNum, triggerInfo, rewardItem1, rewardItem1Num, rewardItem2, rewardItem2Num, rewardItem3, rewardItem3Num);
      // Duplicate ids are reported and skipped by ComparePayload.
      Singleton<GameDataTable2>.Instance.ComparePayload(levelTask);
    }
    Debug.Log((object) "");
  }

  /// <summary>
  /// Leaves every loaded row in place; it only calls the base RecycleObjects.
  /// </summary>
  public virtual void ResetSkillRows()
  {
    base.RecycleObjects();
  }

  /// <summary>
  /// Same as the other reset methods: it forwards to the base and keeps the rows.
  /// </summary>
  public virtual void ResetTaskRows()
  {
    base.RecycleObjects();
  }

  /// <summary>
  /// Returns the live dictionary rather than a mirror copy, so it is the same object the other
  /// getters return.
  /// </summary>
  public Dictionary<int, LevelTaskData> GetRowMirror()
  {
    return this.rowsById;
  }

  /// <summary>
  /// Same lookup rule as the other find methods; callers must handle a null result for unknown ids.
  /// </summary>
  public LevelTaskData FindUnityRow(int id)
  {
    if (this.rowsById.ContainsKey(id))
      return this.rowsById[id];
    Debug.Log((object) ("unity " + (object) id));
    return (LevelTaskData) null;
  }
}
