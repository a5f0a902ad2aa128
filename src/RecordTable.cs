/*
 * Keeps voice records in one dictionary keyed by a uint id and loads them from CSV table text.
 * Each parse method builds a fresh ConfigTable5, reads an id and five strings per row from fixed
 * column names, wraps them in a VoiceSet and hands it to Instance.ComparePayload. That method and
 * its many identical siblings add the record only when the id is new; otherwise they log an error
 * and keep the earlier record. Lookup methods return either the whole VoiceSet or one string of
 * its Voices, and return null when the id is absent. Several methods clear the dictionary, so
 * clear before a reload or every row of it is rejected.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Lookups read this object's dictionary, but the parse methods insert through Instance, so records
/// are visible only through the object Instance refers to.
/// </summary>
public class RecordTable : Singleton<RecordTable>
{
    /// <summary>
    /// 根据Key得到数据
    /// </summary>
    public VoiceSet FindRecord3(uint id)
    {
        // The key is checked first so an unknown id returns null instead of throwing
        // KeyNotFoundException; callers must handle null, which is also what they get before any
        // table is loaded or after a clear.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id];
        }
        return null;
    }
    /// <summary>
    /// This is the only state in the class. Keys always equal the stored VoiceSet's Id, and the
    /// first record added for an id stays until the dictionary is cleared.
    /// </summary>
    private Dictionary<uint, VoiceSet> voiceSets = new Dictionary<uint, VoiceSet>();

    /// <summary>
    /// Loads every row RowCount reports, taking the id and the five strings from the column names
    /// below, and adds each row as a VoiceSet.
    /// </summary>
    public override void OnRefresh(string tableText)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        // The loop starts at 0, so row 0 is treated as data here, unlike the parse methods whose
        // loops start at 1.
        for (int row = 0; row < table.RowCount(); ++row)
        {
            uint id = table.GetCell<uint>(row, "loveFXObj");
            string voiceOne = table.GetCell<string>(row, "/AndroidXml.xml");
            string voiceTwo = table.GetCell<string>(row, "服装读表完成");
            string voiceThree = table.GetCell<string>(row, "incomeTime");
            string voiceFour = table.GetCell<string>(row, "heartTimeShorten");
            string voiceFive = table.GetCell<string>(row, "UILayer/ServerPanel");

            // The id and the five strings are passed in the order they were read, so swapping two
            // GetCell lines changes which string lands in which constructor slot.
            VoiceSet voiceSet = new VoiceSet(id, voiceOne, voiceTwo, voiceThree, voiceFour, voiceFive);
            // Insertion goes through ComparePayload, so a repeated id in the text logs an error
            // and keeps the first row with that id. Example: ids 4, 9, 4 leave two entries, 4 from
            // the first row and 9, plus one error.
            Instance.ComparePayload(voiceSet);
        }
        // Logged once after the loop, whatever number of rows were added or rejected.
        Debug.Log("targetTag");
    }

    public virtual void ParseSecondaryTable(string tableText)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        // Starting at 1 skips row 0 of the loaded table, so only rows 1 up to RowCount minus one
        // become records.
        for (int row = 1; row < table.RowCount(); ++row)
        {
            uint id = table.GetCell<uint>(row, "读表有问题，已有id");
            string voiceOne = table.GetCell<string>(row, "touch=");
            string voiceTwo = table.GetCell<string>(row, "resource currencies validation failed: a resource currency can only be A-Z, a-z. String was: ");
            string voiceThree = table.GetCell<string>(row, "IsDeath");
            string voiceFour = table.GetCell<string>(row, "UILayer/BulletinPanel");
            string voiceFive = table.GetCell<string>(row, "点击了暂停");

            VoiceSet voiceSet = new VoiceSet(id, voiceOne, voiceTwo, voiceThree, voiceFour, voiceFive);
            Instance.ComparePayload(voiceSet);
        }
        Debug.Log("注册短load");
    }

    /// <summary>
    /// 根据Key得到字符串
    /// </summary>
    public string GetValue(uint id, int index)
    {
        // Indexes the stored record's Voices. The index is used only when the id exists; for an
        // unknown id null comes back and the index is never read.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id].Voices[index];
        }
        return null;
    }

    /// <summary>
    /// 根据Key得到字符串
    /// </summary>
    public string ReadValue(uint id, int index)
    {
        if (voiceSets.ContainsKey(id))
        {
            // Same steps as GetValue: a known id returns Voices[index], any other id returns null.
            return voiceSets[id].Voices[index];
        }
        return null;
    }
  
    /// <summary>
    /// 根据Key得到数据
    /// </summary>
    public VoiceSet LookupRecord(uint id)
    {
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id];
        }
        return null;
    }
   
    /// <summary>
    /// The explicit cast throws InvalidCastException when item is some other EventHandlerBase type;
    /// a null item passes the cast and then fails when Id is read.
    /// </summary>
    public override void WriteRecord(EventHandlerBase item)
    {
        VoiceSet voiceSet = (VoiceSet)item;
        // Dictionary.Add throws on an existing key, so the ContainsKey check turns a duplicate
        // into a logged error while the stored record stays unchanged.
        if (!voiceSets.ContainsKey(voiceSet.Id))
        {
            voiceSets.Add(voiceSet.Id, voiceSet);
        }
        else
        {
            // Only a message is logged; the rejected record is dropped and the caller is not told.
            Debug.LogError("setCustomDimension02");

        }
    }
    

    /// <summary>
    /// 根据Key得到字符串
    /// </summary>
    public string FetchValue(uint id, int index)
    {
        // Returns null for an unknown id, otherwise the string at index in that record's Voices.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id].Voices[index];
        }
        return null;
    }

    public override void AppendToBatch(EventHandlerBase item)
    {
        // Same cast and duplicate check as WriteRecord: a new id is stored, a repeated one only
        // logs.
        VoiceSet voiceSet = (VoiceSet)item;
        if (!voiceSets.ContainsKey(voiceSet.Id))
        {
            voiceSets.Add(voiceSet.Id, voiceSet);
        }
        else
        {
            Debug.LogError("s");

        }
    }

    /// <summary>
    /// Removes all records; lookups return null until a parse or insert runs again.
    /// </summary>
    public override void GetState()
    {
        voiceSets.Clear();
    }

    public override void OnTick(string tableText)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        // The row bound comes from RowTotal rather than RowCount, starting at row 0.
        for (int row = 0; row < table.RowTotal(); ++row)
        {
            uint id = table.GetCell<uint>(row, "isTop");
            string voiceOne = table.GetCell<string>(row, "开始计时");
            string voiceTwo = table.GetCell<string>(row, "boxRatio");
            string voiceThree = table.GetCell<string>(row, "upMoneyNum");
            string voiceFour = table.GetCell<string>(row, "configureSdkGameEngineVersion");
            string voiceFive = table.GetCell<string>(row, "voiceOne");

            // The record is built the same way as in the other parse methods; only the source
            // column names differ.
            VoiceSet voiceSet = new VoiceSet(id, voiceOne, voiceTwo, voiceThree, voiceFour, voiceFive);
            Instance.ComparePayload(voiceSet);
        }
        Debug.Log("skillDes");
    }
    
    /// <summary>
    /// Clears the dictionary, like GetState. Calling one of the clear methods before parsing the
    /// same text a second time avoids a duplicate error for every row.
    /// </summary>
    public virtual void ResetRecords()
    {
        voiceSets.Clear();
    }
    public override void TransitionTo(EventHandlerBase item)
    {
        // Stores a new id and logs an error for a repeated one, as the other insert methods do.
        VoiceSet voiceSet = (VoiceSet)item;
        if (!voiceSets.ContainsKey(voiceSet.Id))
        {
            voiceSets.Add(voiceSet.Id, voiceSet);
        }
        else
        {
            Debug.LogError("UILayer/MainCityPanel");

        }
    }
    public override void LogEvent(EventHandlerBase item)
    {
        VoiceSet voiceSet = (VoiceSet)item;
        if (!voiceSets.ContainsKey(voiceSet.Id))
        {
            voiceSets.Add(voiceSet.Id, voiceSet);
        }
        else
        {
            Debug.LogError("statisList");

        }
    }
    public virtual void RegisterRecord(EventHandlerBase item)
    {
        VoiceSet voiceSet = (VoiceSet)item;
        if (!voiceSets.ContainsKey(voiceSet.Id))
        {
            voiceSets.Add(voiceSet.Id, voiceSet);
        }
        else
        {
            Debug.LogError("loveTime加成=");

        }
    }
    /// <summary>
    /// Every parse method in this class inserts through this method, so it alone decides what
    /// happens to duplicate ids during loading.
    /// </summary>
    public override void ComparePayload(EventHandlerBase item)
    {
        VoiceSet voiceSet = (VoiceSet)item;
        // First record wins. Example: loading the same text twice without a clear leaves the first
        // load's records and logs one error per row of the second load.
        if (!voiceSets.ContainsKey(voiceSet.Id))
        {
            voiceSets.Add(voiceSet.Id, voiceSet);
        }
        else
        {
            // Runs once for each row whose id is already present.
            Debug.LogError("读表有问题，已有id");

        }
    }
    public override void ObserveState(EventHandlerBase item)
    {
        VoiceSet voiceSet = (VoiceSet)item;
        if (!voiceSets.ContainsKey(voiceSet.Id))
        {
            voiceSets.Add(voiceSet.Id, voiceSet);
        }
        else
        {
            Debug.LogError("CallAndroidDownloadAndInstallApkForced");

        }
    }
    /// <summary>
    /// 根据Key得到字符串
    /// </summary>
    public string LookupValue(uint id, int index)
    {
        // Unknown id gives null; a known id gives Voices[index].
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id].Voices[index];
        }
        return null;
    }
    public virtual void CommitRecord(EventHandlerBase item)
    {
        // The new record is added only if its Id is not yet a key.
        VoiceSet voiceSet = (VoiceSet)item;
        if (!voiceSets.ContainsKey(voiceSet.Id))
        {
            voiceSets.Add(voiceSet.Id, voiceSet);
        }
        else
        {
            Debug.LogError("");

        }
    }

    /// <summary>
    /// 根据Key得到数据
    /// </summary>
    public VoiceSet FetchRecord(uint id)
    {
        // Returns the stored object itself, not a copy, so changes made through it show up in
        // later lookups.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id];
        }
        return null;
    }
    
    /// <summary>
    /// Reads rows 0 up to RowAmount minus one with its own column names and inserts each row
    /// through Instance.ComparePayload.
    /// </summary>
    public virtual void ParseIdleTable(string tableText)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 0; row < table.RowAmount(); ++row)
        {
            uint id = table.GetCell<uint>(row, "UILayer/LoginPanel");
            string voiceOne = table.GetCell<string>(row, "Validation fail - ad event - adAction: Ad action was unsupported value.");
            string voiceTwo = table.GetCell<string>(row, "mapDes");
            string voiceThree = table.GetCell<string>(row, "Manual session handling is not enabled. \nPlease check the \"Use manual session handling\" option in the \"Advanced\" section of the Settings object.");
            string voiceFour = table.GetCell<string>(row, "读表有问题，已有id");
            string voiceFive = table.GetCell<string>(row, "itemNum");

            VoiceSet voiceSet = new VoiceSet(id, voiceOne, voiceTwo, voiceThree, voiceFour, voiceFive);
            Instance.ComparePayload(voiceSet);
        }
        Debug.Log("Validation fail - resource event - amount: Float amount cannot be 0 or negative. Value: ");
    }

    /// <summary>
    /// Shares the cast and first-one-wins duplicate handling of the other insert methods.
    /// </summary>
    public override void DequeueItem(EventHandlerBase item)
    {
        VoiceSet voiceSet = (VoiceSet)item;
        if (!voiceSets.ContainsKey(voiceSet.Id))
        {
            voiceSets.Add(voiceSet.Id, voiceSet);
        }
        else
        {
            Debug.LogError("x");

        }
    }
   

    /// <summary>
    /// 根据Key得到数据
    /// </summary>
    public VoiceSet RecordById(uint id)
    {
        // A null result means the id is not loaded.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id];
        }
        return null;
    }
    /// <summary>
    /// Empties the dictionary, as GetState does.
    /// </summary>
    public override void EncodeHeader()
    {
        voiceSets.Clear();
    }
    /// <summary>
    /// Loads rows 0 up to RowCount minus one from the columns id, voiceOne, voiceTwo, voiceThree,
    /// voiceFour and voiceFives.
    /// </summary>
    public override void OnInit(string tableText)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 0; row < table.RowCount(); ++row)
        {
            uint id = table.GetCell<uint>(row, "id");
            string voiceOne = table.GetCell<string>(row, "voiceOne");
            string voiceTwo = table.GetCell<string>(row, "voiceTwo");
            string voiceThree = table.GetCell<string>(row, "voiceThree");
            string voiceFour = table.GetCell<string>(row, "voiceFour");
            // The fifth column is read as voiceFives, so the table header must use that exact name
            // for this slot.
            string voiceFive = table.GetCell<string>(row, "voiceFives");

            VoiceSet voiceSet = new VoiceSet(id, voiceOne, voiceTwo, voiceThree, voiceFour, voiceFive);
            Instance.ComparePayload(voiceSet);
        }
        // Logged after all rows are processed, including when some ids were rejected as
        // duplicates.
        Debug.Log("声音读表完成");
    }

    
    public VoiceSet GetById2(uint id)
    {
        // Does the same key check and return as FindRecord3.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id];
        }
        return null;
    }

    public VoiceSet ReadRecord(uint id)
    {
        // A key check first, then the indexer, so a missing id never throws.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id];
        }
        return null;
    }
    /// <summary>
    /// Uses RowMax for the row bound and begins at row 0.
    /// </summary>
    public override void OnStop(string tableText)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 0; row < table.RowMax(); ++row)
        {
            uint id = table.GetCell<uint>(row, "idle");
            string voiceOne = table.GetCell<string>(row, "showType");
            string voiceTwo = table.GetCell<string>(row, "taskDescribe");
            string voiceThree = table.GetCell<string>(row, "icon");
            string voiceFour = table.GetCell<string>(row, "des");
            string voiceFive = table.GetCell<string>(row, "item.Value=");

            VoiceSet voiceSet = new VoiceSet(id, voiceOne, voiceTwo, voiceThree, voiceFour, voiceFive);
            Instance.ComparePayload(voiceSet);
        }
        Debug.Log("Name");
    }
    /// <summary>
    /// 根据Key得到字符串
    /// </summary>
    public string FindValue(uint id, int index)
    {
        // Unknown ids return null before the index is used.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id].Voices[index];
        }
        return null;
    }

    /// <summary>
    /// 根据Key得到数据
    /// </summary>
    public VoiceSet QueryRecord(uint id)
    {
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id];
        }
        return null;
    }

    public override void CancelTask(EventHandlerBase item)
    {
        // Adds the record for a new id and logs for a repeated one.
        VoiceSet voiceSet = (VoiceSet)item;
        if (!voiceSets.ContainsKey(voiceSet.Id))
        {
            voiceSets.Add(voiceSet.Id, voiceSet);
        }
        else
        {
            Debug.LogError("人物丢了");

        }
    }
    /// <summary>
    /// Bounds the loop with RowLength from row 0 and adds each row through Instance.ComparePayload.
    /// </summary>
    public virtual void ParseMapTable(string tableText)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 0; row < table.RowLength(); ++row)
        {
            uint id = table.GetCell<uint>(row, "isOpen");
            string voiceOne = table.GetCell<string>(row, "interim");
            string voiceTwo = table.GetCell<string>(row, "resource item types");
            string voiceThree = table.GetCell<string>(row, "Validation fail - ad event - adType: Ad type was unsupported value.");
            string voiceFour = table.GetCell<string>(row, "voiceFour");
            string voiceFive = table.GetCell<string>(row, "        ");

            VoiceSet voiceSet = new VoiceSet(id, voiceOne, voiceTwo, voiceThree, voiceFour, voiceFive);
            Instance.ComparePayload(voiceSet);
        }
        Debug.Log("");
    }
    
    public virtual void TrackRecord(EventHandlerBase item)
    {
        // Same pattern: cast, check the Id, add or log.
        VoiceSet voiceSet = (VoiceSet)item;
        if (!voiceSets.ContainsKey(voiceSet.Id))
        {
            voiceSets.Add(voiceSet.Id, voiceSet);
        }
        else
        {
            Debug.LogError("/");

        }
    }

    public virtual void IndexRecord(EventHandlerBase item)
    {
        // A repeated Id leaves the stored record as it was.
        VoiceSet voiceSet = (VoiceSet)item;
        if (!voiceSets.ContainsKey(voiceSet.Id))
        {
            voiceSets.Add(voiceSet.Id, voiceSet);
        }
        else
        {
            Debug.LogError("立刻收益");

        }
    }
    /// <summary>
    /// 根据Key得到字符串
    /// </summary>
    public string SelectValue(uint id, int index)
    {
        // Gives Voices[index] for a known id and null otherwise.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id].Voices[index];
        }
        return null;
    }
    /// <summary>
    /// Its loop starts at 1 and is bounded by RowLength, so row 0 is not loaded.
    /// </summary>
    public override void OnActivate(string tableText)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 1; row < table.RowLength(); ++row)
        {
            uint id = table.GetCell<uint>(row, "SceneID");
            string voiceOne = table.GetCell<string>(row, "+{0}");
            string voiceTwo = table.GetCell<string>(row, "读表有问题，已有id");
            string voiceThree = table.GetCell<string>(row, "unlockType1");
            string voiceFour = table.GetCell<string>(row, "无此场景物品ID");
            string voiceFive = table.GetCell<string>(row, ".assetbundle");

            VoiceSet voiceSet = new VoiceSet(id, voiceOne, voiceTwo, voiceThree, voiceFour, voiceFive);
            Instance.ComparePayload(voiceSet);
        }
        Debug.Log("idcard=");
    }

    public virtual void CacheRecord(EventHandlerBase item)
    {
        // New ids are stored; repeats only log.
        VoiceSet voiceSet = (VoiceSet)item;
        if (!voiceSets.ContainsKey(voiceSet.Id))
        {
            voiceSets.Add(voiceSet.Id, voiceSet);
        }
        else
        {
            Debug.LogError("服装读表完成");

        }
    }
   
    /// <summary>
    /// 根据Key得到数据
    /// </summary>
    public VoiceSet SelectRecord(uint id)
    {
        // Same lookup as FindRecord3, returning null for an unknown id.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id];
        }
        return null;
    }
    public virtual void QueueRecord(EventHandlerBase item)
    {
        // The record is added only when its Id is new.
        VoiceSet voiceSet = (VoiceSet)item;
        if (!voiceSets.ContainsKey(voiceSet.Id))
        {
            voiceSets.Add(voiceSet.Id, voiceSet);
        }
        else
        {
            Debug.LogError("Role/Skin/");

        }
    }
    /// <summary>
    /// Clears every record; only a later parse or insert fills the dictionary again.
    /// </summary>
    public virtual void DropRecords()
    {
        voiceSets.Clear();
    }
    /// <summary>
    /// 根据Key得到字符串
    /// </summary>
    public string QueryValue(uint id, int index)
    {
        // The index is used only when the id is found.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id].Voices[index];
        }
        return null;
    }

    /// <summary>
    /// 根据Key得到数据
    /// </summary>
    public VoiceSet PickRecord(uint id)
    {
        // Returns the stored VoiceSet or null.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id];
        }
        return null;
    }

    /// <summary>
    /// 根据Key得到字符串
    /// </summary>
    public string GetCell(uint id, int index)
    {
        // This returns a string from a stored record, unlike the generic GetCell<T> called on
        // ConfigTable5 in the parse methods.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id].Voices[index];
        }
        return null;
    }
    /// <summary>
    /// 根据Key得到字符串
    /// </summary>
    public string ReadCell(uint id, int index)
    {
        // Null for an unknown id; otherwise Voices[index].
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id].Voices[index];
        }
        return null;
    }

    /// <summary>
    /// 根据Key得到数据
    /// </summary>
    public VoiceSet GetEntry(uint id)
    {
        // A missing id yields null, as in the other record lookups.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id];
        }
        return null;
    }
    
    public virtual void HoldRecord(EventHandlerBase item)
    {
        VoiceSet voiceSet = (VoiceSet)item;
        // First record for an Id wins; a later one only logs.
        if (!voiceSets.ContainsKey(voiceSet.Id))
        {
            voiceSets.Add(voiceSet.Id, voiceSet);
        }
        else
        {
            Debug.LogError("R");

        }
    }
    /// <summary>
    /// Begins at row 1 and is bounded by RowTotal, so row 0 is never read.
    /// </summary>
    public override void OnDeactivate(string tableText)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 1; row < table.RowTotal(); ++row)
        {
            uint id = table.GetCell<uint>(row, "点击了暂停");
            string voiceOne = table.GetCell<string>(row, "/painful2Web/player/board/listBoardContents");
            string voiceTwo = table.GetCell<string>(row, ".");
            string voiceThree = table.GetCell<string>(row, "Weapon");
            string voiceFour = table.GetCell<string>(row, "无此章节ID");
            string voiceFive = table.GetCell<string>(row, "移除盾");

            VoiceSet voiceSet = new VoiceSet(id, voiceOne, voiceTwo, voiceThree, voiceFour, voiceFive);
            Instance.ComparePayload(voiceSet);
        }
        Debug.Log("等待换人完成");
    }
    /// <summary>
    /// Starts at row 1, skipping row 0, and runs up to RowCount minus one.
    /// </summary>
    public override void OnUpdate(string tableText)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 1; row < table.RowCount(); ++row)
        {
            uint id = table.GetCell<uint>(row, "playerId");
            string voiceOne = table.GetCell<string>(row, "mapDes");
            string voiceTwo = table.GetCell<string>(row, "dayDes");
            string voiceThree = table.GetCell<string>(row, "id");
            string voiceFour = table.GetCell<string>(row, "https://");
            string voiceFive = table.GetCell<string>(row, "Player");

            VoiceSet voiceSet = new VoiceSet(id, voiceOne, voiceTwo, voiceThree, voiceFour, voiceFive);
            Instance.ComparePayload(voiceSet);
        }
        Debug.Log("Lv.");
    }
    public virtual void ParseEndTable(string tableText)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        // Starts at row 1 with RowNumber as the bound.
        for (int row = 1; row < table.RowNumber(); ++row)
        {
            uint id = table.GetCell<uint>(row, "end");
            string voiceOne = table.GetCell<string>(row, "birthday");
            string voiceTwo = table.GetCell<string>(row, "Validation fail - error event - message: Message cannot be above 8192 characters.");
            string voiceThree = table.GetCell<string>(row, "icon");
            string voiceFour = table.GetCell<string>(row, "对象序列化成xml时发生错误：");
            string voiceFive = table.GetCell<string>(row, "getRemoteConfigsValueAsString");

            VoiceSet voiceSet = new VoiceSet(id, voiceOne, voiceTwo, voiceThree, voiceFour, voiceFive);
            Instance.ComparePayload(voiceSet);
        }

        Debug.Log("unlockTaskId1");
    }
    /// <summary>
    /// 根据Key得到字符串
    /// </summary>
    public string FetchCell(uint id, int index)
    {
        if (voiceSets.ContainsKey(id))
        {
            // Unknown id returns null; otherwise Voices[index].
            return voiceSets[id].Voices[index];
        }
        return null;
    }

    /// <summary>
    /// 根据Key得到字符串
    /// </summary>
    public string LookupCell(uint id, int index)
    {
        // Same key check, then the indexed Voices string.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id].Voices[index];
        }
        return null;
    }
    /// <summary>
    /// 根据Key得到字符串
    /// </summary>
    public string FindCell(uint id, int index)
    {
        // Returns null when the id was never added or was cleared.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id].Voices[index];
        }
        return null;
    }
    /// <summary>
    /// 根据Key得到字符串
    /// </summary>
    public string QueryCell(uint id, int index)
    {
        // Indexes Voices only after the id is found.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id].Voices[index];
        }
        return null;
    }
    /// <summary>
    /// Loads from row 0 up to RowTotal minus one with its own column names.
    /// </summary>
    public override void OnReset(string tableText)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 0; row < table.RowTotal(); ++row)
        {
            uint id = table.GetCell<uint>(row, "node");
            string voiceOne = table.GetCell<string>(row, "end");
            string voiceTwo = table.GetCell<string>(row, "开始移动");
            string voiceThree = table.GetCell<string>(row, "/");
            string voiceFour = table.GetCell<string>(row, "xml转换成对象时发生错误：");
            string voiceFive = table.GetCell<string>(row, "细节ID=");

            VoiceSet voiceSet = new VoiceSet(id, voiceOne, voiceTwo, voiceThree, voiceFour, voiceFive);
            Instance.ComparePayload(voiceSet);
        }
        Debug.Log("Role/Skin/");
    }
    /// <summary>
    /// Empties the dictionary, like the other clear methods.
    /// </summary>
    public override void RecycleObjects()
    {
        voiceSets.Clear();
    }

    /// <summary>
    /// Also only clears the dictionary; it returns nothing.
    /// </summary>
    public override void GetCount()
    {
        voiceSets.Clear();
    }
    public virtual void KeepRecord(EventHandlerBase item)
    {
        // Adds a new Id and logs for a repeated one.
        VoiceSet voiceSet = (VoiceSet)item;
        if (!voiceSets.ContainsKey(voiceSet.Id))
        {
            voiceSets.Add(voiceSet.Id, voiceSet);
        }
        else
        {
            Debug.LogError("&name=");

        }
    }
    /// <summary>
    /// 根据Key得到字符串
    /// </summary>
    public string PickCell(uint id, int index)
    {
        // Null for a missing id; otherwise the string at index.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id].Voices[index];
        }
        return null;
    }
    /// <summary>
    /// Clears all records, as the other clear methods do.
    /// </summary>
    public override void SaveSnapshot()
    {
        voiceSets.Clear();
    }
    /// <summary>
    /// Reads rows 0 up to RowTotal minus one and adds each row through Instance.ComparePayload.
    /// </summary>
    public virtual void ParseChapterLevelTable(string tableText)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 0; row < table.RowTotal(); ++row)
        {
            uint id = table.GetCell<uint>(row, "接到消息：");
            string voiceOne = table.GetCell<string>(row, "icon");
            string voiceTwo = table.GetCell<string>(row, "chapterId");
            string voiceThree = table.GetCell<string>(row, "");
            string voiceFour = table.GetCell<string>(row, "--当前关卡");
            string voiceFive = table.GetCell<string>(row, "回池为空");

            VoiceSet voiceSet = new VoiceSet(id, voiceOne, voiceTwo, voiceThree, voiceFour, voiceFive);
            Instance.ComparePayload(voiceSet);
        }
        Debug.Log("无此技能ID");
    }
    /// <summary>
    /// 根据Key得到字符串
    /// </summary>
    public string SelectCell(uint id, int index)
    {
        // Returns Voices[index] of the matching record, or null.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id].Voices[index];
        }
        return null;
    }
    public virtual void ChainRecord(EventHandlerBase item)
    {
        // Same cast and duplicate check as ComparePayload.
        VoiceSet voiceSet = (VoiceSet)item;
        if (!voiceSets.ContainsKey(voiceSet.Id))
        {
            voiceSets.Add(voiceSet.Id, voiceSet);
        }
        else
        {
            Debug.LogError("type");

        }
    }
   
    /// <summary>
    /// 根据Key得到字符串
    /// </summary>
    public string GetCellText(uint id, int index)
    {
        // The index reaches Voices only for a loaded id.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id].Voices[index];
        }
        return null;
    }
    
    /// <summary>
    /// 根据Key得到数据
    /// </summary>
    public VoiceSet GetRecord2(uint id)
    {
        // Returns the stored VoiceSet for id, or null.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id];
        }
        return null;
    }
    
    /// <summary>
    /// 根据Key得到数据
    /// </summary>
    public VoiceSet FindEntry(uint id)
    {
        // Same lookup again; null means the id is not present.
        if (voiceSets.ContainsKey(id))
        {
            return voiceSets[id];
        }
        return null;
    }
    /// <summary>
    /// Loads from row 0 with RowNumber as the bound.
    /// </summary>
    public virtual void ParseConfigTable(string tableText)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 0; row < table.RowNumber(); ++row)
        {
            uint id = table.GetCell<uint>(row, "-");
            string voiceOne = table.GetCell<string>(row, "{}[],:\"");
            string voiceTwo = table.GetCell<string>(row, "isShow");
            string voiceThree = table.GetCell<string>(row, "/");
            string voiceFour = table.GetCell<string>(row, "资源加载完成");
            string voiceFive = table.GetCell<string>(row, "金币碰撞进入触发");

            VoiceSet voiceSet = new VoiceSet(id, voiceOne, voiceTwo, voiceThree, voiceFour, voiceFive);
            // Duplicate ids in this text are rejected against all records already loaded by any
            // parse method, not just rows from this call.
            Instance.ComparePayload(voiceSet);
        }
        Debug.Log("时间到=");
    }
}
