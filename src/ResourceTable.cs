/*
 * Builds an in-memory table of VoiceClip rows keyed by VoiceId and serves lookups from it. Each
 * Load method and the OnStart, OnRefresh, OnInit, OnDispose and OnStop overrides parse CSV text
 * with a fresh ConfigTable5. For every row they read two int cells and one string cell by column
 * name, build a VoiceClip and pass it to ComparePayload on the singleton instance, which adds it
 * only if its id is new. Many other add methods repeat that add-if-absent rule, the lookup methods
 * return the stored clip or null, and the clear methods empty the one shared dictionary. Clear
 * before loading a table again, or every id already present is logged as an error and its old clip
 * is kept.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Derives from Singleton&lt;ResourceTable&gt;. The loaders write through
/// Singleton&lt;ResourceTable&gt;.Instance rather than this, so a loader called on any other
/// ResourceTable object fills the singleton's dictionary, not its own.
/// </summary>
public class ResourceTable : Singleton<ResourceTable>
{
    /// <summary>
    /// The only state in the class, mapping VoiceId to the first VoiceClip added with that id. It
    /// starts empty, so every lookup returns null until a loader or add method has run, and every
    /// clear method resets it to that empty state.
    /// </summary>
    Dictionary<int, VoiceClip> voiceClips = new Dictionary<int, VoiceClip>();
    /// <summary>
    /// Casts the row to VoiceClip, so any other EventHandlerBase subtype throws
    /// InvalidCastException. A null row passes the cast but then throws NullReferenceException when
    /// VoiceId is read.
    /// </summary>
    public virtual void FileRow(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        // Dictionary.Add throws ArgumentException on a repeated key, so this check turns a
        // duplicate into a logged error and lets the first clip win. Example: adding ids 4, 9 and
        // 4 leaves two entries, the first 4 is kept, and one error is logged.
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            // The existing entry is left as it was and the incoming clip is dropped; nothing is
            // returned to tell the caller.
            Debug.LogError("isOn");
        }
    }

    /// <summary>
    /// Empties the shared dictionary, so all lookups return null until rows are added again.
    /// Reloading a table without this step logs one error per id that is already stored.
    /// </summary>
    public virtual void ClearStore()
    {
        voiceClips.Clear();
    }

    /// <summary>
    /// Same add-if-absent rule as FileRow; only the message logged on a duplicate differs.
    /// </summary>
    public virtual void RecordRow(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("subTags");
        }
    }

    /// <summary>
    /// Parses the CSV text into a new ConfigTable5, then turns each row into a VoiceClip built from
    /// two int cells and one string cell, passed to the constructor in the order id, value, text.
    /// </summary>
    public virtual void LoadCombineTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        // Starts at row index 0, so the first row ConfigTable5 yields is read as data; some
        // loaders here start at 1 instead. With a bound of 3, rows 0, 1 and 2 are read.
        for (int i = 0; i < table.RowCount(); i++)
        {
            int id = table.GetCell<int>(i, "name");
            int value = table.GetCell<int>(i, "判断合体出错");
            string text = table.GetCell<string>(i, "GA:CriticalFPS");
            VoiceClip clip = new VoiceClip(id, value, text);
            // Routing through the singleton's ComparePayload means an id repeated inside this
            // table, or one already loaded by any other loader, is logged and skipped rather than
            // replacing the earlier clip.
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        // Runs once per call after the loop, even when the loop body runs zero times.
        Debug.Log("end");
    }

    /// <summary>
    /// Checks the key first because the Dictionary indexer throws KeyNotFoundException on a missing
    /// key. A miss returns null, so callers must null-check; before any load, GetRowOrNull(1)
    /// returns null.
    /// </summary>
    public VoiceClip GetRowOrNull(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Same parse, build and store loop as LoadCombineTable, with its own column names and bound
    /// method.
    /// </summary>
    public virtual void LoadChapterTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        // Begins at index 1, so index 0 is never converted. If RowTotal returns 1 or less, nothing
        // is stored and only the final log runs.
        for (int i = 1; i < table.RowTotal(); i ++)
        {
            int id = table.GetCell<int>(i, "chapter");
            int value = table.GetCell<int>(i, "");
            string text = table.GetCell<string>(i, "data");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("content");
    }

    /// <summary>
    /// Same null-on-miss lookup against the shared dictionary as GetRowOrNull.
    /// </summary>
    public VoiceClip FindRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Overrides a base member with the add-if-absent behaviour, so a call through the base type
    /// adds a VoiceClip here; an argument of another type throws at the cast.
    /// </summary>
    public override void InvokeHandler(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("code");
        }
    }

    /// <summary>
    /// Loops from index 0 up to the bound from RowQuantity; the body is the same three-cell build
    /// and store.
    /// </summary>
    public virtual void LoadFriendTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowQuantity(); i++)
        {
            int id = table.GetCell<int>(i, "friendTime");
            int value = table.GetCell<int>(i, "conditionNum");
            string text = table.GetCell<string>(i, "hurtThrowNum");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("configureAvailableResourceCurrencies");
    }

    /// <summary>
    /// Stores the clip at once under its VoiceId when the id is new; nothing is deferred or held
    /// for later.
    /// </summary>
    public override void QueueCommand(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("hashCode");
        }
    }

    /// <summary>
    /// Returns the stored VoiceClip reference itself, so any change made through it is seen by
    /// every later lookup of that id.
    /// </summary>
    public VoiceClip GetRowById(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Has the same effect as ClearStore: after it runs the dictionary is empty.
    /// </summary>
    public virtual void ClearRows()
    {
        voiceClips.Clear();
    }

    /// <summary>
    /// Reads from index 0. N rows give at most N new entries, and fewer when ids repeat or are
    /// already present.
    /// </summary>
    public virtual void LoadLevelTaskTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowCount(); i ++)
        {
            int id = table.GetCell<int>(i, "GamePrefab/ResBuff/XiShou");
            int value = table.GetCell<int>(i, "Manual session handling is not enabled. \nPlease check the \"Use manual session handling\" option in the \"Advanced\" section of the Settings object.");
            string text = table.GetCell<string>(i, "levelTaskId");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("掉落死亡");
    }

    /// <summary>
    /// The duplicate check runs against everything already in the dictionary, including rows from
    /// other Load methods, since all loaders share one dictionary.
    /// </summary>
    public virtual void LoadTaskRatioTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowCount(); i++)
        {
            int id = table.GetCell<int>(i, "name");
            int value = table.GetCell<int>(i, "taskRatio");
            string text = table.GetCell<string>(i, "读表有问题，已有id");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("kongbai");
    }

    /// <summary>
    /// Another clear of the shared dictionary; it removes rows stored by every loader, not only one
    /// table's.
    /// </summary>
    public virtual void ClearEntries()
    {
        voiceClips.Clear();
    }

    /// <summary>
    /// Same add-if-absent rule: the first clip for an id is kept and later ones are logged and
    /// dropped.
    /// </summary>
    public virtual void StoreRow(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("goldNum");
        }
    }

    /// <summary>
    /// Same add-if-absent rule as StoreRow, with its own duplicate message.
    /// </summary>
    public virtual void RegisterRow(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("addResourceEvent");
        }
    }

    /// <summary>
    /// Starts at index 1 with RowAmount as the bound, so with a bound of 4 only rows 1, 2 and 3 are
    /// stored.
    /// </summary>
    public virtual void LoadMoveVectorTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.RowAmount(); i++)
        {
            int id = table.GetCell<int>(i, "LeftUp");
            int value = table.GetCell<int>(i, "isBack");
            string text = table.GetCell<string>(i, "左右移动向量===");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("data");
    }

    /// <summary>
    /// Index 0 is included here; the loop ends before the value RowQuantity returns.
    /// </summary>
    public virtual void LoadSpeedTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowQuantity(); i++)
        {
            int id = table.GetCell<int>(i, "speedBase");
            int value = table.GetCell<int>(i, "AtlasUI/RoleIconSprites");
            string text = table.GetCell<string>(i, "动画读表完成");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("hashCode=");
    }

    /// <summary>
    /// Empties the shared dictionary, the same as the other clear methods.
    /// </summary>
    public virtual void ClearRecords()
    {
        voiceClips.Clear();
    }

    /// <summary>
    /// Like the other add methods, this override inserts the clip when its id is new; it removes
    /// nothing from the dictionary.
    /// </summary>
    public override void UntrackHandler(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("GamePrefab/RolePrefab/RoleDeadF3");
        }
    }

    /// <summary>
    /// Adds the clip when its id is absent and takes no entry out of the dictionary.
    /// </summary>
    public override void DequeueItem(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("加载等级对应");
        }
    }

    /// <summary>
    /// Reads from index 0 up to RowAmount and stores each row through the singleton.
    /// </summary>
    public virtual void LoadOrderTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowAmount(); i++)
        {
            int id = table.GetCell<int>(i, "no type : {0}");
            int value = table.GetCell<int>(i, "order");
            string text = table.GetCell<string>(i, "发送移动技能停止");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("登陆成功");
    }

    /// <summary>
    /// Starts at index 1 with RowLength as the bound, so row 0 is not turned into a clip.
    /// </summary>
    public virtual void LoadEnergyTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.RowLength(); i++)
        {
            int id = table.GetCell<int>(i, " ");
            int value = table.GetCell<int>(i, "SystemTimeObj");
            string text = table.GetCell<string>(i, "playerEnergy");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("AtlasUI/RoleIconSprites");
    }

    /// <summary>
    /// Null-on-miss lookup identical to GetRowOrNull.
    /// </summary>
    public VoiceClip TryGetRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Same lookup: returns the clip stored for id, or null when none is stored.
    /// </summary>
    public VoiceClip LookUpRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Same lookup; a present id returns the first clip added under it, since later duplicates are
    /// never stored.
    /// </summary>
    public VoiceClip FetchRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Same lookup over the shared dictionary.
    /// </summary>
    public VoiceClip RowById(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Loop bound comes from GEOFCMOOOCB and starts at index 1.
    /// </summary>
    public virtual void LoadVersionTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.GEOFCMOOOCB(); i ++)
        {
            int id = table.GetCell<int>(i, "version");
            int value = table.GetCell<int>(i, "无此合体ID=");
            string text = table.GetCell<string>(i, "type");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("DelayEffect");
    }

    /// <summary>
    /// This override only clears the dictionary and reads no table, so a Load method must run
    /// afterwards to fill it again.
    /// </summary>
    public override void ReloadConfig()
    {
        voiceClips.Clear();
    }

    /// <summary>
    /// Starts at index 1 and stores each row through the singleton, like the other loaders.
    /// </summary>
    public virtual void LoadEffectTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.RowAmount(); i++)
        {
            int id = table.GetCell<int>(i, "开始接触");
            int value = table.GetCell<int>(i, "GamePrefab/ResEffect/");
            string text = table.GetCell<string>(i, "data");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW");
    }

    /// <summary>
    /// Same null-on-miss lookup.
    /// </summary>
    public VoiceClip PeekRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Same null-on-miss lookup.
    /// </summary>
    public VoiceClip ObtainRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Same null-on-miss lookup.
    /// </summary>
    public VoiceClip QueryRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Add-if-absent; a null row fails at VoiceId before the dictionary is touched.
    /// </summary>
    public virtual void ApplyRow(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("http://files.example/Test/game.apk");
        }
    }

    /// <summary>
    /// Adds the clip when its id is new; only a duplicate produces a log entry.
    /// </summary>
    public override void LogEvent(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("TakePhoto");
        }
    }

    /// <summary>
    /// Same null-on-miss lookup.
    /// </summary>
    public VoiceClip ResolveRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Same null-on-miss lookup.
    /// </summary>
    public VoiceClip RetrieveRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Clears the shared dictionary.
    /// </summary>
    public virtual void ClearTable()
    {
        voiceClips.Clear();
    }

    /// <summary>
    /// Same null-on-miss lookup.
    /// </summary>
    public VoiceClip SelectRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Adds rather than appends: there is no order kept, only one slot per VoiceId.
    /// </summary>
    public virtual void PushRow(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("--当前关卡");
        }
    }

    /// <summary>
    /// Clears the shared dictionary.
    /// </summary>
    public virtual void ClearMap()
    {
        voiceClips.Clear();
    }

    /// <summary>
    /// Override with the same add-if-absent logic; a repeated id only logs an error.
    /// </summary>
    public override void AddHandler(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("+");
        }
    }

    /// <summary>
    /// Same null-on-miss lookup.
    /// </summary>
    public VoiceClip MatchRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Reads from index 0 with GEOFCMOOOCB as the bound.
    /// </summary>
    public virtual void LoadNpcDensityTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.GEOFCMOOOCB(); i ++)
        {
            int id = table.GetCell<int>(i, "无此成就ID=");
            int value = table.GetCell<int>(i, "Validation fail - resource event - itemType: Cannot be (null)");
            string text = table.GetCell<string>(i, " ");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("npcDensity");
    }

    /// <summary>
    /// Same null-on-miss lookup; id is a dictionary key here, not a row position.
    /// </summary>
    public VoiceClip IndexRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// This override reads nothing; it empties the dictionary.
    /// </summary>
    public override void ReadRecord()
    {
        voiceClips.Clear();
    }

    /// <summary>
    /// id is looked up as a VoiceId key, not as a row position; a miss returns null.
    /// </summary>
    public VoiceClip RowAt(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Same null-on-miss lookup.
    /// </summary>
    public VoiceClip GetRowForKey(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Starts at index 1 with RowAmount as the bound.
    /// </summary>
    public virtual void LoadShowTypeTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.RowAmount(); i ++)
        {
            int id = table.GetCell<int>(i, "setEnabledVerboseLog");
            int value = table.GetCell<int>(i, "/TempAndroidXml.xml");
            string text = table.GetCell<string>(i, "end");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("showType");
    }

    /// <summary>
    /// Same add-if-absent rule.
    /// </summary>
    public virtual void JoinRow(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("/Assetbundle/Assets");
        }
    }

    /// <summary>
    /// Clears the shared dictionary.
    /// </summary>
    public virtual void ClearBuffer()
    {
        voiceClips.Clear();
    }

    /// <summary>
    /// Override that takes CSV text and behaves like the Load methods, starting at index 1 with
    /// GEOFCMOOOCB as the bound.
    /// </summary>
    public override void OnStart(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.GEOFCMOOOCB(); i++)
        {
            int id = table.GetCell<int>(i, "获取相册");
            int value = table.GetCell<int>(i, "生成路径=");
            string text = table.GetCell<string>(i, "随机添加任务");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("Error getting Settings in InitAPI: ");
    }

    /// <summary>
    /// Same add-if-absent rule.
    /// </summary>
    public virtual void LinkRow(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("CallGetTotalSize");
        }
    }

    /// <summary>
    /// Adds at most once per id; calling it again with the same clip only logs an error.
    /// </summary>
    public override void RetryHandler(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("\\\"");
        }
    }

    /// <summary>
    /// This override only clears the dictionary.
    /// </summary>
    public override void StopTimer()
    {
        voiceClips.Clear();
    }

    /// <summary>
    /// Same add-if-absent rule.
    /// </summary>
    public virtual void SaveRow(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("Animation event with object parameter had no object");
        }
    }

    /// <summary>
    /// Starts at index 1 with RowAmount as the bound.
    /// </summary>
    public virtual void LoadSkinTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.RowAmount(); i ++)
        {
            int id = table.GetCell<int>(i, "md5");
            int value = table.GetCell<int>(i, "Role/Skin/");
            string text = table.GetCell<string>(i, "  ");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log(",frames=");
    }

    /// <summary>
    /// Reads from index 0 with GEOFCMOOOCB as the bound.
    /// </summary>
    public virtual void LoadAchievementTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.GEOFCMOOOCB(); i ++)
        {
            int id = table.GetCell<int>(i, "946232549");
            int value = table.GetCell<int>(i, "accountName");
            string text = table.GetCell<string>(i, "无此成就ID=");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("terrainName");
    }

    /// <summary>
    /// Same null-on-miss lookup.
    /// </summary>
    public VoiceClip ReadRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Same null-on-miss lookup.
    /// </summary>
    public VoiceClip SeekRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Reads from index 0 with RowQuantity as the bound.
    /// </summary>
    public virtual void LoadVerboseLogTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowQuantity(); i++)
        {
            int id = table.GetCell<int>(i, "value");
            int value = table.GetCell<int>(i, "lastVersion");
            string text = table.GetCell<string>(i, "setEnabledVerboseLog");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("voiceOne");
    }

    /// <summary>
    /// Starts at index 1 with RowLength as the bound.
    /// </summary>
    public virtual void LoadBoxRatioTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.RowLength(); i ++)
        {
            int id = table.GetCell<int>(i, "Role/FitSkin/");
            int value = table.GetCell<int>(i, "boxRatio");
            string text = table.GetCell<string>(i, "init duplicate type dictionary {0}");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("startTimer");
    }

    /// <summary>
    /// Same add-if-absent rule.
    /// </summary>
    public virtual void WriteRow(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("statisticsId");
        }
    }

    /// <summary>
    /// Override that stores the clip if its id is new.
    /// </summary>
    public override void HandleIncoming(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("key");
        }
    }

    /// <summary>
    /// Same null-on-miss lookup.
    /// </summary>
    public VoiceClip PickRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Returns the clip without removing it from the dictionary.
    /// </summary>
    public VoiceClip ExtractRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Invokes nothing; it only stores the clip when its VoiceId is new.
    /// </summary>
    public override void NotifyListeners(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("点击了暂停");
        }
    }

    /// <summary>
    /// Same add-if-absent rule.
    /// </summary>
    public virtual void EnrollRow(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("gotcoinEffect");
        }
    }

    /// <summary>
    /// Returns the clip and leaves it in the dictionary; a miss returns null.
    /// </summary>
    public VoiceClip TakeRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// This override only clears the dictionary.
    /// </summary>
    public override void UnlockResource()
    {
        voiceClips.Clear();
    }

    /// <summary>
    /// Starts at index 1 with RowNumber as the bound.
    /// </summary>
    public virtual void LoadResourceItemTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.RowNumber(); i++)
        {
            int id = table.GetCell<int>(i, "idcard");
            int value = table.GetCell<int>(i, "resource item types validation failed: a resource item type cannot contain other characters than A-z, 0-9, -_., ()!?. String was: ");
            string text = table.GetCell<string>(i, "name");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("AtlasUI/ResUISprites");
    }

    /// <summary>
    /// Same add-if-absent rule.
    /// </summary>
    public virtual void IncludeRow(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("terrainName");
        }
    }

    /// <summary>
    /// Starts at index 1 with RowMax as the bound.
    /// </summary>
    public virtual void LoadLocalTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.RowMax(); i ++)
        {
            int id = table.GetCell<int>(i, "xml转换成对象时发生错误：");
            int value = table.GetCell<int>(i, "downPos");
            string text = table.GetCell<string>(i, "local");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("场景道具读表完成");
    }

    /// <summary>
    /// The add used by every loader in this class, always reached through the singleton. Only
    /// VoiceId is compared, so two clips with the same id but a different value or text still count
    /// as duplicates and the second is dropped.
    /// </summary>
    public override void ComparePayload(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("读表有问题，已有id");
        }
    }

    /// <summary>
    /// This override only clears the dictionary.
    /// </summary>
    public override void RecycleObjects()
    {
        voiceClips.Clear();
    }

    /// <summary>
    /// Reads from index 0 and does not clear first, so ids that are already loaded are logged and
    /// keep their old clips.
    /// </summary>
    public override void OnRefresh(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowLength(); i ++)
        {
            int id = table.GetCell<int>(i, "isTop");
            int value = table.GetCell<int>(i, "configureAvailableCustomDimensions03");
            string text = table.GetCell<string>(i, "/AndroidXml.xml");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("normalSkill");
    }

    /// <summary>
    /// Override that stores the clip if its id is new; a duplicate is logged.
    /// </summary>
    public override void HandleError(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("技能细节读表完成");
        }
    }

    /// <summary>
    /// Same add-if-absent rule.
    /// </summary>
    public virtual void PlaceRow(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("GamePrefab/Build/buildAn/");
        }
    }

    /// <summary>
    /// Clears the shared dictionary.
    /// </summary>
    public virtual void ClearLookup()
    {
        voiceClips.Clear();
    }

    /// <summary>
    /// Starts at index 1 with RowNumber as the bound.
    /// </summary>
    public virtual void LoadDetailTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.RowNumber(); i ++)
        {
            int id = table.GetCell<int>(i, "accountName");
            int value = table.GetCell<int>(i, "掉坑完成");
            string text = table.GetCell<string>(i, "细节ID=");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("");
    }

    /// <summary>
    /// Reads from index 0 with GEOFCMOOOCB as the bound, and stores each row through the singleton.
    /// </summary>
    public override void OnInit(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.GEOFCMOOOCB(); i ++)
        {
            int id = table.GetCell<int>(i, "id");
            int value = table.GetCell<int>(i, "isLoop");
            string text = table.GetCell<string>(i, "voiceOne");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("音效读表完成");
    }

    /// <summary>
    /// Clears the shared dictionary.
    /// </summary>
    public virtual void ClearValues()
    {
        voiceClips.Clear();
    }

    /// <summary>
    /// Same null-on-miss lookup.
    /// </summary>
    public VoiceClip GrabRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Parses and stores rows like the other loaders; it neither clears nor releases anything.
    /// </summary>
    public override void OnDispose(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.GEOFCMOOOCB(); i++)
        {
            int id = table.GetCell<int>(i, "isBuild");
            int value = table.GetCell<int>(i, "chinese");
            string text = table.GetCell<string>(i, "/Assetbundle/Assets/");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("获得下一个");
    }

    /// <summary>
    /// Same null-on-miss lookup.
    /// </summary>
    public VoiceClip AccessRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// This override only clears the dictionary.
    /// </summary>
    public override void ReportStatus()
    {
        voiceClips.Clear();
    }

    /// <summary>
    /// Starts at index 1 with RowAmount as the bound.
    /// </summary>
    public virtual void LoadLanguageTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.RowAmount(); i++)
        {
            int id = table.GetCell<int>(i, "token");
            int value = table.GetCell<int>(i, "读表有问题，已有id");
            string text = table.GetCell<string>(i, "redDot读表完成");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("语言读表完成");
    }

    /// <summary>
    /// Override that stores the clip if its id is new.
    /// </summary>
    public override void ExportData(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("广告播放完成=");
        }
    }

    /// <summary>
    /// This override only clears the dictionary.
    /// </summary>
    public override void CoolDown()
    {
        voiceClips.Clear();
    }

    /// <summary>
    /// Reads from index 0 with RowTotal as the bound.
    /// </summary>
    public virtual void LoadChangeNumTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowTotal(); i++)
        {
            int id = table.GetCell<int>(i, "");
            int value = table.GetCell<int>(i, "rewardItem2Num");
            string text = table.GetCell<string>(i, "读表有问题，已有id");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("changeNum");
    }

    /// <summary>
    /// Despite the parameter's use elsewhere, id is matched as a VoiceId key; a miss returns null.
    /// </summary>
    public VoiceClip GetRowByIndex(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Reads from index 0 with GEOFCMOOOCB as the bound.
    /// </summary>
    public override void OnStop(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.GEOFCMOOOCB(); i ++)
        {
            int id = table.GetCell<int>(i, "startSkill");
            int value = table.GetCell<int>(i, "");
            string text = table.GetCell<string>(i, "TianTangMaskObj");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("timeOnline");
    }

    /// <summary>
    /// This override only clears the dictionary; nothing is saved.
    /// </summary>
    public override void SaveSnapshot()
    {
        voiceClips.Clear();
    }

    /// <summary>
    /// Same null-on-miss lookup.
    /// </summary>
    public VoiceClip FetchRowByKey(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }

    /// <summary>
    /// Reads from index 0 with RowTotal as the bound.
    /// </summary>
    public virtual void LoadClothesTable(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowTotal(); i++)
        {
            int id = table.GetCell<int>(i, "md5");
            int value = table.GetCell<int>(i, "<color=#B85959>");
            string text = table.GetCell<string>(i, "播放完成");
            VoiceClip clip = new VoiceClip(id, value, text);
            Singleton<ResourceTable>.Instance.ComparePayload(clip);
        }
        Debug.Log("clothesId");
    }

    /// <summary>
    /// Override that stores the clip if its id is new.
    /// </summary>
    public override void TransitionTo(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError(".assetbundle");
        }
    }

    /// <summary>
    /// This override only clears the dictionary.
    /// </summary>
    public override void MarkDirty()
    {
        voiceClips.Clear();
    }

}
