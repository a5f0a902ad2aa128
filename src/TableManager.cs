/*
 * Loads two-column integer tables from CSV text into one shared dictionary of SkillRecord objects
 * and reads them back by id. Every method that takes a string first passes the text to a base
 * hook. It then parses the text with ConfigTable5, reads two int cells per row by column name,
 * wraps them in a SkillRecord and hands it to ComparePayload on Singleton<TableManager>.Instance.
 * ComparePayload and every method taking an EventHandlerBase follow one rule: run the base
 * ComparePayload, cast to SkillRecord, and store the record under record.Id only if that id is
 * absent, otherwise log an error and keep the first record. The …EntryById methods are identical
 * reads that return null on a miss, and every parameterless method only forwards to the base
 * RecycleObjects.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loaders write through Singleton&lt;TableManager&gt;.Instance rather than this, so parsed rows
/// land in whichever object Instance returns, even when a loader runs on some other TableManager.
/// </summary>
public class TableManager : Singleton<TableManager>
{
    /// <summary>
    /// Passes the text to the base OnActivate before parsing; what that hook does is not visible in
    /// this class.
    /// </summary>
    public override void OnPause(string text)
    {
        base.OnActivate(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        // Starts at row 1, so row 0 never becomes a record; if RowQuantity returns 4, rows 1, 2
        // and 3 give three records.
        for (int i = 1; i < table.RowQuantity(); i++)
        {
            int mapId = table.GetCell<int>(i, "addResourceEvent");
            int content = table.GetCell<int>(i, "此场景未添加遮罩");
            SkillRecord record = new SkillRecord(mapId, content);
            // A duplicate id is only logged, not thrown, so one bad row does not stop the
            // remaining rows from loading.
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        // Logs fixed text once the loop ends; it reports neither how many rows were stored nor how
        // many were rejected.
        Debug.Log("info");
    }

    /// <summary>
    /// Calls the base RecycleObjects directly, so any code added to the RecycleObjects override
    /// below would not run from here; Entries is not touched.
    /// </summary>
    public override void FlushBatch()
    {
        base.RecycleObjects();
    }

    /// <summary>
    /// Calls the base ComparePayload, not the override in this class. If it called the override,
    /// the record would be stored there first and the check below would then find the id and log an
    /// error.
    /// </summary>
    public virtual void AddRandomTerrainEntry(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        // A non-null entry that is not a SkillRecord throws InvalidCastException. A null entry
        // casts to null and then fails with NullReferenceException on record.Id.
        SkillRecord record; record = (SkillRecord)entry;

        // First record wins: after an entry with Id 7 is stored, a second entry with Id 7 is
        // logged and dropped, and the first stays in Entries.
        if (Entries.ContainsKey(record.Id) == false)
        {
            Entries.Add(record.Id, record);
        }
        else
        {
            Debug.LogError("无此随机地形ID");
        }
    }

    /// <summary>
    /// Entries keeps all its records; only the base RecycleObjects runs.
    /// </summary>
    public virtual void ResetCache()
    {
        base.RecycleObjects();
    }

    /// <summary>
    /// The base. prefix sends the text to the base OnDispose and skips the OnDispose override
    /// further down, so that override's own parse does not run here.
    /// </summary>
    public virtual void LoadRandomStageTable(string text)
    {
        base.OnDispose(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        // Row 0 is skipped here as well; with RowQuantity at 1, the loop body never runs and
        // nothing is stored.
        for (int i = 1; i < table.RowQuantity(); i++)
        {
            int randomId = table.GetCell<int>(i, "heartTimeShorten");
            int randomName = table.GetCell<int>(i, "itemList");
            SkillRecord record = new SkillRecord(randomId, randomName);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("randomStageId");
    }

    /// <summary>
    /// The method returns nothing on a duplicate, so a caller cannot tell whether its entry was
    /// stored without checking Entries afterwards.
    /// </summary>
    public virtual void AddDistanceEntry(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add(record.Id, record);
        else
            Debug.LogError("distance");
    }

    /// <summary>
    /// The only difference between this method and the other entry-adding methods is the logged
    /// text, so that text is the way to tell which one rejected a duplicate.
    /// </summary>
    public virtual void AddProgressionEntry(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add(record.Id, record);
        else
            Debug.LogError("Validation fail - progression event: progression01 not valid. Progressions must be set as either 01, 01+02 or 01+02+03");
    }

    /// <summary>
    /// ContainsKey is checked before indexing because the Dictionary indexer throws
    /// KeyNotFoundException on a missing key; here a miss gives null instead, so callers must check
    /// for null.
    /// </summary>
    public SkillRecord GetEntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }


    /// <summary>
    /// Entries is the same dictionary the table loaders fill, so an id already loaded from any
    /// table is rejected here too.
    /// </summary>
    public virtual void AddTaskEntry(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add(record.Id, record);
        else
            Debug.LogError("增加任务");
    }


    /// <summary>
    /// Returns the stored object itself, not a copy; changes made through it are seen by every
    /// later lookup of that id.
    /// </summary>
    public SkillRecord FindEntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }

    /// <summary>
    /// There is no range check: zero and negative ids are ordinary keys and are found if a record
    /// with that Id was stored.
    /// </summary>
    public SkillRecord LookupEntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }

    /// <summary>
    /// Reports a miss by returning null rather than through a bool result or out parameter.
    /// </summary>
    public SkillRecord TryGetEntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }


    /// <summary>
    /// Sends the text to the base OnPause, which skips the OnPause override at the top of this
    /// class.
    /// </summary>
    public virtual void LoadTerrainTable(string text)
    {
        base.OnPause(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);


        // Starts at row 0 and runs to RowLength, so the first row becomes a record; with RowLength
        // at 3, rows 0, 1 and 2 are read.
        for (int i = 0; i < table.RowLength(); i++)
        {
            int terrainId = table.GetCell<int>(i, "读表有问题，已有id");
            int jsonKey = table.GetCell<int>(i, "com.example.andoirdphotoproject.MainActivity");
            SkillRecord record = new SkillRecord(terrainId, jsonKey);
            // Each table's rows go through the same ComparePayload, so an id here that matches one
            // stored earlier by another table is logged and dropped.
            Singleton<TableManager>.Instance.ComparePayload(record);
        }
        Debug.Log("terrainId");
    }


    /// <summary>
    /// Follows the same base-then-store order as the other entry-adding methods; the logged text is
    /// the only thing that differs.
    /// </summary>
    public virtual void AddLandEntry(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add(record.Id, record);
        else
            Debug.LogError("land");
    }
    /// <summary>
    /// Holds every record from every table and every add method, keyed by SkillRecord.Id. Which
    /// table loads first decides which record keeps a shared id. The field is public, so outside
    /// code can add or remove records without the duplicate check.
    /// </summary>
    public System.Collections.Generic.Dictionary<int, SkillRecord> Entries = new System.Collections.Generic.Dictionary<int, SkillRecord>();

    /// <summary>
    /// Example: once a record with Id 12 is stored, GetEntryByKey(12) returns it and
    /// GetEntryByKey(13) returns null.
    /// </summary>
    public SkillRecord GetEntryByKey(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }


    /// <summary>
    /// Stores the entry exactly like the add methods; nothing is removed from Entries here.
    /// </summary>
    public override void RemoveHandler(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add
            (record.Id, record);
        else
            Debug.LogError("init duplicate type dictionary {0}");
    }

    /// <summary>
    /// The entry is stored only after the base ComparePayload returns; if that base call throws,
    /// nothing is stored.
    /// </summary>
    public virtual void AddValueEntry(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add
            (record.Id, record);
        else
            Debug.LogError("value");
    }

    /// <summary>
    /// Takes no text and parses nothing; it only forwards to the base RecycleObjects.
    /// </summary>
    public override void ImportData()
    {
        base.RecycleObjects();
    }

    /// <summary>
    /// Forwards to the base RecycleObjects and starts nothing in this class.
    /// </summary>
    public override void StartTimer()
    {
        base.RecycleObjects();
    }

    /// <summary>
    /// The dictionary keeps a reference to the passed object, so later changes to that object show
    /// up through every lookup.
    /// </summary>
    public override void WriteRecord(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add
            (record.Id, record);
        else
            Debug.LogError("addProgressionEvent");
    }

    /// <summary>
    /// A read only: a miss returns null and leaves Entries unchanged.
    /// </summary>
    public SkillRecord FetchEntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }

    /// <summary>
    /// Any subclass of SkillRecord passes the cast and is stored like a plain SkillRecord.
    /// </summary>
    public override void AddHandler(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add
            (record.Id, record);
        else
            Debug.LogError("com.unity3d.player.UnityPlayer");
    }

    /// <summary>
    /// Every table loader in this class reaches this override through
    /// Singleton&lt;TableManager&gt;.Instance. The base ComparePayload runs first, then the record
    /// is stored unless its id is taken.
    /// </summary>
    public override void ComparePayload(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        // On a taken id, every loader logs the same message, so the log does not show which table
        // the rejected row came from.
        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add
            (record.Id, record);

        else
            Debug.LogError("读表有问题，已有id");
    }

    /// <summary>
    /// Sends the text to the base OnEnter, then reads rows 1 up to RowNumber minus one.
    /// </summary>
    public virtual void LoadItemTable(string text)
    {
        base.OnEnter(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 1; i < table.RowNumber(); i++)
        {
            int itemId = table.GetCell<int>(i, "item");
            int playerType = table.GetCell<int>(i, "");
            SkillRecord record = new SkillRecord(itemId, playerType);
            // A second row with the same id is dropped, not merged, so only the first row's values
            // remain.
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("/painful2Web/version/get.do");
    }


    /// <summary>
    /// Lookups never insert, so asking for a missing id does not create an entry.
    /// </summary>
    public SkillRecord ReadEntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }

    public SkillRecord SelectEntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }

    public SkillRecord ResolveEntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }


    /// <summary>
    /// Passes the text to the base OnActivate, then reads from row 1 up to RowMax minus one; with
    /// RowMax at 2, exactly one record is built.
    /// </summary>
    public virtual void LoadFreeDrawTable(string text)
    {
        base.OnActivate(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 1; i < table.RowMax(); i++)
        {
            int freeExtraction = table.GetCell<int>(i, "免费抽取");
            int todayTotal = table.GetCell<int>(i, "todayTotal");
            SkillRecord record = new SkillRecord(freeExtraction, todayTotal);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("读表有问题，已有id");
    }




    /// <summary>
    /// Only forwards to the base. The other parameterless methods call base.RecycleObjects
    /// directly, so anything added to this override does not reach them.
    /// </summary>
    public override void RecycleObjects()
    {
        base.RecycleObjects();
    }

    /// <summary>
    /// Does the same base recycling as the reset methods; nothing here prepares or fills Entries.
    /// </summary>
    public override void WarmUp()
    {
        base.RecycleObjects();
    }

    public virtual void ResetIndex()
    {
        base.RecycleObjects();
    }

    /// <summary>
    /// Passes the text to the base OnConnect. The loop bound comes from GEOFCMOOOCB and the loop
    /// starts at row 1.
    /// </summary>
    public override void OnRefresh(string text)
    {
        base.OnConnect(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 1; i < table.GEOFCMOOOCB(); i++)
        {
            int abilityId = table.GetCell<int>(i, " validation failed: array cannot be empty. ");
            int skillAttack = table.GetCell<int>(i, "isMove");
            SkillRecord record = new SkillRecord(abilityId, skillAttack);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("读表有问题，已有id");
    }

    /// <summary>
    /// Rejected entries are only logged; they are not kept anywhere else for a later retry.
    /// </summary>
    public virtual void AddRootEntry(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add
            (record.Id, record);
        else
            Debug.LogError("/");
    }

    /// <summary>
    /// Nothing is filtered out beyond duplicate ids; every entry with a new id is stored.
    /// </summary>
    public override void ApplyFilter(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add
            (record.Id, record);
        else
            Debug.LogError("网络差导致下载的XML文本为空");
    }

    /// <summary>
    /// Does not clear or count Entries; only the base RecycleObjects runs.
    /// </summary>
    public virtual void ResetCounters()
    {
        base.RecycleObjects();
    }

    /// <summary>
    /// When two sources share an id, this returns the record that was stored first.
    /// </summary>
    public SkillRecord RetrieveEntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }

    public virtual void ResetTimers()
    {
        base.RecycleObjects();
    }

    /// <summary>
    /// Passes the text to the base OnConnect. Unlike OnPause, which uses the same RowQuantity
    /// bound, this loop starts at row 0, so RowQuantity 3 gives three records here and two there.
    /// </summary>
    public virtual void LoadErrorEventTable(string text)
    {
        base.OnConnect(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 0; i < table.RowQuantity(); i++)
        {
            int eventName = table.GetCell<int>(i, "SLGBuildCtrl");
            int parameter03 = table.GetCell<int>(i, "Validation fail - error event - severity: Severity was unsupported value.");
            SkillRecord record = new SkillRecord(eventName, parameter03);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("读表有问题，已有id");
    }

    /// <summary>
    /// Passes the text to the base OnDeactivate, then reads rows 1 up to RowCount minus one.
    /// </summary>
    public virtual void LoadTaskUnitTable(string text)
    {
        base.OnDeactivate(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 1; i < table.RowCount(); i++)
        {
            int taskSingleId = table.GetCell<int>(i, "任务单元ID=");
            int skillAttackCombo = table.GetCell<int>(i, "isStand");

            SkillRecord record = new SkillRecord(taskSingleId, skillAttackCombo);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("");
    }

    /// <summary>
    /// Passes the text to the base OnReset; rows start at 1, so a table whose RowCount is 1 stores
    /// nothing.
    /// </summary>
    public virtual void LoadCameraNodeTable(string text)
    {
        base.OnReset(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 1; i < table.RowCount(); i++)
        {
            int nodeSeat = table.GetCell<int>(i, "node");
            int resName = table.GetCell<int>(i, "ResName");
            SkillRecord record = new SkillRecord(nodeSeat, resName);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("Camera");
    }


    /// <summary>
    /// Returns null on a miss instead of throwing, unlike direct indexing of Entries.
    /// </summary>
    public SkillRecord PickEntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }

    public SkillRecord SearchEntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }


    /// <summary>
    /// The stored key comes from record.Id after the cast, not from any value passed separately.
    /// </summary>
    public virtual void AddItemEntry(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add
            (record.Id, record);
        else
            Debug.LogError("item");
    }

    /// <summary>
    /// Runs no command; it stores the entry under the shared duplicate rule.
    /// </summary>
    public override void DispatchCommand(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add
            (record.Id, record);
        else
            Debug.LogError("云动画调用");
    }

    /// <summary>
    /// Passes the text to the base OnStop, then reads every row from 0 to RowAmount minus one.
    /// </summary>
    public virtual void LoadDescriptionTable(string text)
    {
        base.OnStop(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 0; i < table.RowAmount(); i++)
        {
            int description = table.GetCell<int>(i, "des");
            int rate = table.GetCell<int>(i, "r");
            SkillRecord record = new SkillRecord(description, rate);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("");
    }


    /// <summary>
    /// Passes the text to the base OnStart, then reads rows 1 up to RowNumber minus one.
    /// </summary>
    public virtual void LoadAbilityTable(string text)
    {
        base.OnStart(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 1; i < table.RowNumber(); i++)
        {
            int abilityNum = table.GetCell<int>(i, "abilityNum");
            int nameKey = table.GetCell<int>(i, "google_play");
            SkillRecord record = new SkillRecord(abilityNum, nameKey);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("diejiaEffect");
    }


    /// <summary>
    /// Passes the text to the base OnDispose and starts at row 0, so RowNumber 2 gives two records.
    /// </summary>
    public virtual void LoadDetailTable(string text)
    {
        base.OnDispose(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 0; i < table.RowNumber(); i++)
        {
            int level = table.GetCell<int>(i, "细节ID=");
            int type = table.GetCell<int>(i, "946232552");
            SkillRecord record = new SkillRecord(level, type);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log(",type=");
    }


    /// <summary>
    /// Reads only; Entries changes only through the storing methods or direct access to the public
    /// field.
    /// </summary>
    public SkillRecord QueryEntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }
    /// <summary>
    /// The base. prefix sends the text to the base OnInit and skips the OnInit override further
    /// down, so that override's own parse does not run for this table.
    /// </summary>
    public virtual void LoadConditionTable(string text)
    {
        base.OnInit(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 0; i < table.RowNumber(); i++)
        {
            int conditionLv = table.GetCell<int>(i, "conditionLv");
            int statisList = table.GetCell<int>(i, "statisList");

            SkillRecord record = new SkillRecord(conditionLv, statisList);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("\"}");
    }






    /// <summary>
    /// Passes the text to the base OnExit. Other code that calls base.OnSave, such as
    /// LoadTurntableTable, skips this override.
    /// </summary>
    public override void OnSave(string text)
    {
        base.OnExit(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 1; i < table.RowNumber(); i++)
        {
            int hideType = table.GetCell<int>(i, " ");
            int ScenceNode = table.GetCell<int>(i, "node");
            SkillRecord record = new SkillRecord(hideType, ScenceNode);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("slogen");
    }

    /// <summary>
    /// Passes the text to the base OnUpdate, then reads rows 1 up to RowCount minus one.
    /// </summary>
    public virtual void LoadIconTable(string text)
    {
        base.OnUpdate(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 1; i < table.RowCount(); i++)
        {
            int localKey = table.GetCell<int>(i, "content");
            int loadPath = table.GetCell<int>(i, "getABTestingId");
            SkillRecord record = new SkillRecord(localKey, loadPath);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("iconPath");
    }
    public SkillRecord ObtainEntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }
    /// <summary>
    /// Only forwards to the base RecycleObjects; Entries is unchanged.
    /// </summary>
    public virtual void ResetSlots()
    {
        base.RecycleObjects();
    }


    public SkillRecord GrabEntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }

    /// <summary>
    /// Queues nothing and empties nothing in this class; only the base RecycleObjects runs.
    /// </summary>
    public override void FlushQueue()
    {
        base.RecycleObjects();
    }


    public SkillRecord AccessEntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }


    /// <summary>
    /// Passes the text to the base OnResume, then reads rows from 1, skipping row 0.
    /// </summary>
    public virtual void LoadDialogTable(string text)
    {
        base.OnResume(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 1; i < table.RowCount(); i++)
        {
            int name = table.GetCell<int>(i, "description");
            int highestScore = table.GetCell<int>(i, "\\n");
            SkillRecord record = new SkillRecord(name, highestScore);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("选定角色=");
    }

    public virtual void ResetHandlers()
    {
        base.RecycleObjects();
    }

    public SkillRecord EntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }

    /// <summary>
    /// Only forwards to the base RecycleObjects.
    /// </summary>
    public override void CoolDown()
    {
        base.RecycleObjects();
    }

    public SkillRecord IndexEntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }



    /// <summary>
    /// Calls the base OnInit with the same text, then reads from row 0 up to the GEOFCMOOOCB bound.
    /// This starts one row earlier than OnRefresh, which uses the same bound.
    /// </summary>
    public override void OnInit(string text)
    {
        base.OnInit(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 0; i < table.GEOFCMOOOCB(); i++)
        {
            int idKey = table.GetCell<int>(i, "id");
            int mapId = table.GetCell<int>(i, "skillId");
            SkillRecord record = new SkillRecord(idKey, mapId);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("场景道具读表完成");
    }


    /// <summary>
    /// Passes the text to the base OnReset and reads from row 0 to RowTotal minus one.
    /// </summary>
    public virtual void LoadTouchTable(string text)
    {
        base.OnReset(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 0; i < table.RowTotal(); i++)
        {
            int isCanTouch = table.GetCell<int>(i, "touch=");
            int EffectTime = table.GetCell<int>(i, "DelayEffect");
            SkillRecord record = new SkillRecord(isCanTouch, EffectTime);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("q");
    }

    /// <summary>
    /// Cancels nothing; the entry is stored if its id is new.
    /// </summary>
    public override void CancelTask(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add
            (record.Id, record);
        else
            Debug.LogError("http://oss.sample-host.example/Test/2/Android");
    }

    /// <summary>
    /// Passes the text to the base OnDisconnect, then reads rows 1 up to RowNumber minus one.
    /// </summary>
    public virtual void LoadRoleTable(string text)
    {
        base.OnDisconnect(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 1; i < table.RowNumber(); i++)
        {
            int roleIdType = table.GetCell<int>(i, "roleIdList");
            int is_addRoleType = table.GetCell<int>(i, " : ");
            SkillRecord record = new SkillRecord(roleIdType, is_addRoleType);
            Singleton<TableManager>.Instance. ComparePayload(record);

        }
        Debug.Log("isAddRole");
    }


    public SkillRecord PeekEntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }


    /// <summary>
    /// Bindings in Entries stay as they are; only the base RecycleObjects runs.
    /// </summary>
    public virtual void ResetBindings()
    {
        base.RecycleObjects();
    }


    /// <summary>
    /// Passes the text to the base OnTick; rows start at 1, so RowCount 5 gives four records.
    /// </summary>
    public virtual void LoadDifficultyTable(string text)
    {
        base.OnTick(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 1; i < table.RowCount(); i++)
        {
            int desc = table.GetCell<int>(i, "difficultyM");
            int language = table.GetCell<int>(i, "land");
            SkillRecord record = new SkillRecord(desc, language);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("");
    }

    /// <summary>
    /// Same duplicate rule as AddTaskEntry; the logged text differs only by its prefix.
    /// </summary>
    public virtual void AddLoadTaskEntry(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add
            (record.Id, record);
        else
            Debug.LogError("Load===增加任务");
    }

    /// <summary>
    /// No observer list is kept; the entry goes into Entries like every other added entry.
    /// </summary>
    public override void AttachObserver(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add
            (record.Id, record);
        else
            Debug.LogError("GamePrefab/Build/UpSprite");
    }

    /// <summary>
    /// Passes the text to the base OnTick, not the base OnDispose. Loaders here that call
    /// base.OnDispose reach the base and skip this method.
    /// </summary>
    public override void OnDispose(string text)
    {
        base.OnTick(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 0; i < table.RowQuantity(); i++)
        {
            int timeTrigger = table.GetCell<int>(i, "离开触发");
            int addDesignEvent = table.GetCell<int>(i, "addDesignEvent");
            SkillRecord record = new SkillRecord(timeTrigger, addDesignEvent);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("msg");
    }




    /// <summary>
    /// An entry whose id is already present leaves Entries unchanged apart from the logged error.
    /// </summary>
    public virtual void AddFileEntry(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add
            (record.Id, record);
        else
            Debug.LogError("file:///");
    }



    /// <summary>
    /// Reloads nothing here: Entries keeps its records and no table is parsed.
    /// </summary>
    public override void ReloadConfig()
    {
        base.RecycleObjects();
    }

    /// <summary>
    /// Passes the text to the base OnDispose, then reads rows 1 up to RowNumber minus one.
    /// </summary>
    public virtual void LoadRockTable(string text)
    {
        base.OnDispose(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 1; i < table.RowNumber(); i++)
        {
            int terrainId = table.GetCell<int>(i, "读表有问题，已有id");
            int mapponyId = table.GetCell<int>(i, "rock");
            SkillRecord record = new SkillRecord(terrainId, mapponyId);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("order_index");
    }

    /// <summary>
    /// Only forwards to the base RecycleObjects.
    /// </summary>
    public virtual void ResetLayers()
    {
        base.RecycleObjects();
    }


    /// <summary>
    /// Uses the same cast and duplicate check as the other entry-adding methods.
    /// </summary>
    public virtual void AddBlankEntry(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add
            (record.Id, record);
        else
            Debug.LogError("");
    }



    /// <summary>
    /// Passes the text to the base OnEnter and starts at row 1. LoadTouchTable uses the same
    /// RowTotal bound but starts at row 0.
    /// </summary>
    public virtual void LoadVersionTable(string text)
    {
        base.OnEnter(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 1; i < table.RowTotal(); i++)
        {
            int lastMapId = table.GetCell<int>(i, "lastVersion");
            int freeRefreshNum = table.GetCell<int>(i, "item");
            SkillRecord record = new SkillRecord(lastMapId, freeRefreshNum);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("Validation fail - progression event - progression02: Cannot be empty or above 64 characters. String: ");
    }

    /// <summary>
    /// Only forwards to the base RecycleObjects.
    /// </summary>
    public virtual void ResetTrails()
    {
        base.RecycleObjects();
    }

    /// <summary>
    /// Sends the text to the base OnSave, skipping the OnSave override above. It starts at row 0,
    /// while LoadFreeDrawTable starts at row 1 with the same RowMax bound.
    /// </summary>
    public virtual void LoadTurntableTable(string text)
    {
        base.OnSave(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 0; i < table.RowMax(); i++)
        {
            int uiLayerTurntablePanel = table.GetCell<int>(i, "UILayer/TurntablePanel");
            int gamePrefabResEffectFitEffect5 = table.GetCell<int>(i, "GamePrefab/ResEffect/FitEffect5");
            SkillRecord record = new SkillRecord(uiLayerTurntablePanel, gamePrefabResEffectFitEffect5);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("statisticsId");
    }

    public virtual void ResetGroups()
    {
        base.RecycleObjects();
    }

    /// <summary>
    /// Holds nothing extra; it only reads Entries and returns null on a miss.
    /// </summary>
    public SkillRecord HoldEntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        return null;
    }

    /// <summary>
    /// Logs only when the id is already present; a new entry is stored without any log line.
    /// </summary>
    public override void LogEvent(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add
            (record.Id, record);
        else
            Debug.LogError("GamePrefab/ResEffect/diejiaEffect");

    }


    /// <summary>
    /// Passes the text to the base OnEnter and reads from row 0 to RowNumber minus one.
    /// </summary>
    public virtual void LoadPoolTable(string text)
    {
        base.OnEnter(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 0; i < table.RowNumber(); i++)
        {
            int error1 = table.GetCell<int>(i, "回池为空");
            int error2 = table.GetCell<int>(i, "无此章节ID");
            SkillRecord record = new SkillRecord(error1, error2);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("durableValue");
    }

    /// <summary>
    /// Passes the text to the base OnDispose and reads every row from 0 to RowCount minus one.
    /// </summary>
    public virtual void LoadChapterTable(string text)
    {
        base.OnDispose(text);

        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(text);

        for (int i = 0; i < table.RowCount(); i++)
        {
            int chapter = table.GetCell<int>(i, "chapter");
            int player = table.GetCell<int>(i, "Player");
            SkillRecord record = new SkillRecord(chapter, player);
            Singleton<TableManager>.Instance. ComparePayload(record);
        }
        Debug.Log("fatigueSkill");
    }

    /// <summary>
    /// Ids stored here share one key space with every table, so they can collide with loaded rows.
    /// </summary>
    public virtual void AddIdEntry(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add
            (record.Id, record);
        else
            Debug.LogError("id");
    }

    /// <summary>
    /// Invokes no handler; it stores the entry under the shared rule.
    /// </summary>
    public override void InvokeHandler(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add
            (record.Id, record);
        else
            Debug.LogError("file:///");
    }

    /// <summary>
    /// Adds to Entries rather than removing from it; nothing is taken out of any queue here.
    /// </summary>
    public override void DequeueItem(EventHandlerBase entry)
    {
        base.ComparePayload(entry);

        SkillRecord record; record = (SkillRecord)entry;

        if (Entries.ContainsKey(record.Id) == false)
            Entries.Add
            (record.Id, record);
        else
            Debug.LogError("GamePrefab/ScenesItem/");
    }
}
