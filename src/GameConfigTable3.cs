/*
 * Builds an in-memory table of ItemRecord rows from CSV files and answers lookups by item id. Each
 * loader reads a file through ConfigTable5 and turns every row it visits into an ItemRecord from
 * two int cells, a string cell and a final int cell. It then hands each record to
 * Instance.ComparePayload. The add methods all run the base ComparePayload and then store the
 * record in itemDict under its ItemId, keeping the first record for an id and logging an error for
 * later ones. The many lookup methods share that dictionary and return null for an unknown id.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameConfigTable3 : Singleton<GameConfigTable3>
{
    /// <summary>
    /// Runs the base OnInit hook with the path before loading. The loop starts at row 1, so row 0
    /// is never turned into a record. The fourth cell becomes Describe on the record.
    /// </summary>
    public override void OnRefresh(string path)
    {
        base.OnInit(path);
        ConfigTable5 data = new ConfigTable5();
        data.LoadCsvRowTable(path);
        for (int i = 1; i < data.RowNumber(); i++)
        {
            int _id = data.GetCell<int>(i, "addProgressionEvent");
            int _stageRoleId = data.GetCell<int>(i, "stageRoleId");
            string _animId = data.GetCell<string>(i, "GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW");
            int _nextId = data.GetCell<int>(i, "abyssColor");
            ItemRecord pChatTable = new ItemRecord(_id, _stageRoleId, _animId, _nextId);
  
            // Goes through Instance rather than this, so rows land in the singleton's itemDict.
            Instance.ComparePayload(pChatTable);
        }
        Debug.Log("调取完");
    }
    /// <summary>
    /// Like the other clear methods here, this only calls base.RecycleObjects. itemDict is private
    /// to this class and is not emptied, so entries from an earlier load stay, and loading the same
    /// ids again logs duplicate errors.
    /// </summary>
    public override void ClearCache()
    {base.RecycleObjects();}
    /// <summary>
    /// Keyed by ItemId. Only the add methods below write to it, and the first record stored for an
    /// id is the one kept.
    /// </summary>
    private Dictionary<int, ItemRecord> itemDict = new Dictionary<int, ItemRecord>();
    /// <summary>
    /// The base hook runs first, even for a duplicate that is then dropped. The cast throws
    /// InvalidCastException for a record that is not an ItemRecord. Example: adding ids 5, 7, 5
    /// stores two entries and logs one error, and the second 5 is discarded.
    /// </summary>
    public override void ComparePayload(EventHandlerBase record)
    {
        base.ComparePayload(record);
        ItemRecord pData = (ItemRecord)record;
        if (!itemDict.ContainsKey(pData.ItemId))
            itemDict.Add(pData.ItemId, pData);
        else Debug.LogError("读表有问题，已有id");
    }
    public override void BeginPass()
    {base.RecycleObjects();}
    public override void RecycleObjects()
    {
        base.RecycleObjects();
    }
    /// <summary>
    /// Same steps as ComparePayload; only the logged text differs. It is virtual, so a subclass can
    /// replace it.
    /// </summary>
    public virtual void AddClothStoreRecord(EventHandlerBase record)
    {
        base.ComparePayload(record);
        ItemRecord pData = (ItemRecord)record;
        if (!itemDict.ContainsKey(pData.ItemId))
            itemDict.Add(pData.ItemId, pData);
        else Debug.LogError("UILayer/ClothStorePanel");
    }
    /// <summary>
    /// Runs base OnStart, then the same row loop as OnRefresh, also from row 1. Records go through
    /// Instance.ComparePayload, so they share one dictionary with every other loader.
    /// </summary>
    public override void OnEnter(string path)
    {
        base.OnStart(path);
        ConfigTable5 data = new ConfigTable5();
        data.LoadCsvRowTable(path);
        for (int i = 1; i < data.RowCount(); i++)
        {
            int _SoleType = data.GetCell<int>(i, "sex");
            int _taskID = data.GetCell<int>(i, "读表有问题，已有id");
            string _propName = data.GetCell<string>(i, "调取完");
            int _NameID = data.GetCell<int>(i, "sort");
            ItemRecord pData = new ItemRecord(_SoleType, _taskID, _propName, _NameID);
            Instance.ComparePayload(pData);
        }
        Debug.Log("clothIdList");
    }
    public override void CancelHandler(EventHandlerBase record)
    {
        base.ComparePayload(record);
        ItemRecord pData = (ItemRecord)record;
        if (!itemDict.ContainsKey(pData.ItemId))
            itemDict.Add(pData.ItemId, pData);
        else Debug.LogError("code");
    }
    public virtual void ClearCodeRecords()
    {base.RecycleObjects();}
    public virtual void AddTypeRecord(EventHandlerBase record)
    {
        base.ComparePayload(record);
        ItemRecord pData = (ItemRecord)record;
        if (!itemDict.ContainsKey(pData.ItemId))
            itemDict.Add(pData.ItemId, pData);
        else Debug.LogError("init duplicate type dictionary {0}");
    }
    /// <summary>
    /// Checks ContainsKey and then reads through the indexer, which is two hash lookups. It returns
    /// null when the id was never added, so callers must check for null. The other ById and ByKey
    /// lookups below behave the same way.
    /// </summary>
    public ItemRecord FindRecordById(int id)
    {
        if (itemDict.ContainsKey(id))
            return itemDict[id];
        else return null;
    }
    public virtual void ClearLookupIndex()
    {base.RecycleObjects();}
    public override void AddHandler(EventHandlerBase record)
    {
        base.ComparePayload(record);
        ItemRecord pData = (ItemRecord)record;
        if (!itemDict.ContainsKey(pData.ItemId))
            itemDict.Add(pData.ItemId, pData);
        else Debug.LogError("signatures");
    }
    public virtual void AddMd5Record(EventHandlerBase record)
    {
        base.ComparePayload(record);
        ItemRecord pData = (ItemRecord)record;
        if (!itemDict.ContainsKey(pData.ItemId))
            itemDict.Add(pData.ItemId, pData);
        else Debug.LogError("md5");
    }
    public virtual void AddBlankRecord(EventHandlerBase record)
    {
        base.ComparePayload(record);
        ItemRecord pData = (ItemRecord)record;
        if (!itemDict.ContainsKey(pData.ItemId))
            itemDict.Add(pData.ItemId, pData);
        else Debug.LogError(" ");
    }
    public ItemRecord GetRecordById(int id)
    {
        if (itemDict.ContainsKey(id))
            return itemDict[id];
        else return null;
    }
    public virtual void ResetLookup()
    {base.RecycleObjects();}
    public override void RollbackChanges(EventHandlerBase record)
    {
        base.ComparePayload(record);
        ItemRecord pData = (ItemRecord)record;
        if (!itemDict.ContainsKey(pData.ItemId))
            itemDict.Add(pData.ItemId, pData);
        else Debug.LogError("GamePrefab/RolePrefab/RoleDeadF3");
    }
    /// <summary>
    /// Reads the "name" column twice: once as an int for the second field and once as a string for
    /// Icon.
    /// </summary>
    public override void OnDeactivate(string path)
    {
        base.OnStart(path);
        ConfigTable5 data = new ConfigTable5();
        data.LoadCsvRowTable(path);
        for (int i = 1; i < data.RowLength(); i++)
        {
            int nextId = data.GetCell<int>(i, "<color=#61D1D7>");
            int speed = data.GetCell<int>(i, "name");
            string wX_Weather = data.GetCell<string>(i, "name");
            int weatherID = data.GetCell<int>(i, "无此建筑能力ID=");
            ItemRecord pPictureTable = new ItemRecord(nextId, speed, wX_Weather, weatherID);

            Instance.ComparePayload(pPictureTable);
        }
        Debug.Log("taskId");
    }
    public ItemRecord LookupById(int id)
    {
        if (itemDict.ContainsKey(id))
            return itemDict[id];
        else return null;
    }
    /// <summary>
    /// Calls base.OnDeactivate with the path. The loop starts at row 0, unlike the loaders that
    /// start at 1, so the first row also becomes a record.
    /// </summary>
    public virtual void ParseLevelTable(string path)
    {
        base.OnDeactivate(path);
        ConfigTable5 data = new ConfigTable5();
        data.LoadCsvRowTable(path);
        for (int i = 0; i < data.RowTotal(); i++)
        {
            int id = data.GetCell<int>(i, "Lv.");
            int type = data.GetCell<int>(i, "");
            string back = data.GetCell<string>(i, "msg");
            int clickType = data.GetCell<int>(i, "isOn");
            ItemRecord pMiniGameTable = new ItemRecord(id, type, back, clickType);

            Instance.ComparePayload(pMiniGameTable);
        }
        Debug.Log("-");
    }
    /// <summary>
    /// Maps the itemId, name, icon and describe columns to ItemId, Name, Icon and Describe,
    /// starting from row 0. Example: a row holding 1001, 12, icon_a, 40 makes GetRecordById(1001)
    /// return a record with Name 12 and Describe 40.
    /// </summary>
    public override void OnInit(string path)
    {
        base.OnInit(path);
        ConfigTable5 data = new ConfigTable5();
        data.LoadCsvRowTable(path);
        for (int i = 0; i < data.RowCount(); i++)
        {
            int itemId= data.GetCell<int>(i, "itemId");
            int name = data.GetCell<int>(i, "name");
            string icon = data.GetCell<string>(i, "icon");
            int desc = data.GetCell<int>(i, "describe");
            ItemRecord pItemTable = new ItemRecord(itemId, name, icon, desc);
            Instance.ComparePayload(pItemTable);
        }
        Debug.Log("物品读表完成");
    }
    /// <summary>
    /// Calls base.OnDeactivate with the path before loading, and reads from row 0.
    /// </summary>
    public override void OnSave(string path)
    {
        base.OnDeactivate(path);
        ConfigTable5 data = new ConfigTable5();
        data.LoadCsvRowTable(path);
        for (int i = 0; i < data.RowLength(); i++)
        {
            int id = data.GetCell<int>(i, "抬起");
            int range = data.GetCell<int>(i, "node");
            string func = data.GetCell<string>(i, "DelayFunc");
            int t = data.GetCell<int>(i, "Player");
            ItemRecord pMiniGameGrid = new ItemRecord(id, range, func, t);

            Instance.ComparePayload(pMiniGameGrid);
        }
        Debug.Log("isBack");
    }
    public override void AttachObserver(EventHandlerBase record)
    {
        base.ComparePayload(record);
        ItemRecord pData = (ItemRecord)record;
        if (!itemDict.ContainsKey(pData.ItemId))
            itemDict.Add(pData.ItemId, pData);
        else Debug.LogError("fitId");
    }
    public virtual void AddEmptyRecord(EventHandlerBase record)
    {
        base.ComparePayload(record);
        ItemRecord pData = (ItemRecord)record;
        if (!itemDict.ContainsKey(pData.ItemId))
            itemDict.Add(pData.ItemId, pData);
        else Debug.LogError("");
    }
    /// <summary>
    /// Calls base.OnError with the path, then loads from row 1 like OnRefresh.
    /// </summary>
    public virtual void ParseDetailTable(string path)
    {
        base.OnError(path);
        ConfigTable5 data = new ConfigTable5();
        data.LoadCsvRowTable(path);
        for (int i = 1; i < data.RowCount(); i++)
        {
            int _version = data.GetCell<int>(i, "1.0.0");
            int storeDetialId = data.GetCell<int>(i, "fffff");
            string clothIds = data.GetCell<string>(i, "细节ID=");
            int isDefault = data.GetCell<int>(i, "读表有问题，已有id");
            ItemRecord pData = new ItemRecord(_version, storeDetialId, clothIds, isDefault);
            Instance.ComparePayload(pData);
        }
        Debug.Log("{0} key is null or whitespace");
    }
    public virtual void AddDailySigninRecord(EventHandlerBase record)
    {
        base.ComparePayload(record);
        ItemRecord pData = (ItemRecord)record;
        if (!itemDict.ContainsKey(pData.ItemId))
            itemDict.Add(pData.ItemId, pData);
        else Debug.LogError("UILayer/DailySigninPanel");
    }
    public ItemRecord TryGetById(int id)
    {
        if (itemDict.ContainsKey(id))
            return itemDict[id];
        else return null;
    }
    /// <summary>
    /// Same add path as ComparePayload: base hook, cast, then store unless the id is already
    /// present.
    /// </summary>
    public override void HandleIncoming(EventHandlerBase record)
    {
        base.ComparePayload(record);
        ItemRecord pData = (ItemRecord)record;
        if (!itemDict.ContainsKey(pData.ItemId))
            itemDict.Add(pData.ItemId, pData);
        else Debug.LogError("isOn");
    }
    public virtual void ClearSigninIndex()
    {base.RecycleObjects();}
    public ItemRecord FindItemById(int id)
    {
        if (itemDict.ContainsKey(id))
            return itemDict[id];
        return null;
    }
    public ItemRecord FetchById(int id)
    {
        if (itemDict.ContainsKey(id))
            return itemDict[id];
        return null;
    }
    public ItemRecord ResolveById(int id)
    {
        if (itemDict.ContainsKey(id))
            return itemDict[id];
        return null;
    }
    public ItemRecord RetrieveById(int id)
    {
        if (itemDict.ContainsKey(id))
            return itemDict[id];
        return null;
    }
    public ItemRecord GetRecordByKey(int id)
    {
        if (itemDict.ContainsKey(id))
            return itemDict[id];
        return null;
    }
    /// <summary>
    /// Another override that only forwards to base.RecycleObjects and leaves itemDict as it is.
    /// </summary>
    public override void EncodeHeader()
    {base.RecycleObjects();}
    public override void InvokeHandler(EventHandlerBase record)
    {
        base.ComparePayload(record);
        ItemRecord pData = (ItemRecord)record;
        if (!itemDict.ContainsKey(pData.ItemId))
            itemDict.Add(pData.ItemId, pData);
        else Debug.LogError("TempObj/rightObj");
    }
}
/// <summary>
/// Plain data row stored by GameConfigTable3. The constructor sets four fields, and Value1, Value2
/// and Value3 keep their default of 0 because no shown code assigns them.
/// </summary>
public class ItemRecord : EventHandlerBase
{
    /// <summary>
    /// Dictionary key in GameConfigTable3. Two records with the same ItemId cannot both be stored.
    /// </summary>
    public int ItemId;
    public int Name;
    public string Icon;
    public int Value1;
    public int Describe;
    public int Value2;
    public int Value3;
    /// <summary>
    /// The fourth argument goes to Describe, not to any of the Value fields.
    /// </summary>
    public ItemRecord(int _itemId, int _name, string _icon, int _describe)
    {
        ItemId = _itemId;
        Name = _name;
        Icon = _icon;
        Describe = _describe;
    }
}
