/*
 * Builds an in-memory lookup of AbilityConfig records keyed by integer id, filled from CSV text.
 * The table-loading methods parse the text with ConfigTable5, turn each row into an AbilityConfig
 * and pass it to Instance.ComparePayload, so rows land in the shared singleton's two dictionaries.
 * Registration keeps the first record seen for an id in configMap and, when that record's equip
 * list passes a per-method check, also stores the list in equipListMap under the same id. The
 * FindEntry methods read configMap, logging and returning null on a miss, while each Get...ListMap
 * method returns the same live equipListMap. Tables must be loaded before lookups, since nothing
 * here fills the maps on demand.
 */
using System.Collections.Generic;

public class EntryTable2 : Singleton<EntryTable2>
{
    /// <summary>
    /// Primary store holding one AbilityConfig per id. The first record for an id wins; later
    /// records with the same id are logged and dropped, so an entry is never replaced once added.
    /// </summary>
    private Dictionary<int, AbilityConfig> configMap = new Dictionary<int, AbilityConfig>();
    /// <summary>
    /// Secondary index from id to that record's EquipList. A key is added only right after the same
    /// id enters configMap, so its keys are a subset of configMap's keys and the Add here cannot
    /// meet an existing key.
    /// </summary>
    private Dictionary<int, List<int>> equipListMap = new Dictionary<int, List<int>>();
    /// <summary>
    /// Returns the equipListMap field itself rather than a copy, so a caller's additions or
    /// removals show up through every other getter in this class, all of which return this same
    /// field.
    /// </summary>
    public Dictionary<int, List<int>> GetStageListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// Same dictionary as GetStageListMap; the name does not select a different set of ids.
    /// </summary>
    public Dictionary<int, List<int>> GetAbilityListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// Parses CSV text into AbilityConfig rows and registers each one. Calls base.OnResume with the
    /// raw text first, then builds a fresh ConfigTable5, so no parsed state carries over between
    /// loads. Row indices run from 0 up to RowNumber() minus one.
    /// </summary>
    public virtual void LoadStageTable(string content)
    {
        base.OnResume(content);
        ConfigTable5 table = new ConfigTable5();
        // Parsing must come before the loop, because RowNumber() and GetCell read from what
        // LoadCsvRowTable stored.
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowNumber(); i++)
        {
            // Cells are looked up by header name. This value becomes the first constructor
            // argument, and the registration methods key both maps by config.AbilityId.
            int id = table.GetCell<int>(i, "node");
            float value1 = table.GetCell<float>(i, "stageId");
            float value2 = table.GetCell<float>(i, "com.unity3d.player.UnityPlayer");
            float value3 = table.GetCell<float>(i, "m_MoveNum===");
            float value4 = table.GetCell<float>(i, "isEnd");
            float value5 = table.GetCell<float>(i, "FFFE58");
            float value6 = table.GetCell<float>(i, "加载等级对应");
            int intValue = table.GetCell<int>(i, "resName");
            float value7 = table.GetCell<float>(i, "configureAvailableCustomDimensions03");
            // Reads the same column name as value3, so these two constructor arguments receive
            // equal values on every row.
            float value8 = table.GetCell<float>(i, "m_MoveNum===");
            List<int> equipList = table.GetListCell<int>(i, "初始化完成");
            // Argument order is id, six floats, one int, two floats, then the integer list; OnInit
            // uses the same order with descriptive local names.
            AbilityConfig config = new AbilityConfig(id, value1, value2, value3, value4, value5, value6, intValue, value7, value8, equipList);
            // Goes through the singleton Instance rather than this object, so rows fill the shared
            // table's maps even when another EntryTable2 runs the load. ComparePayload is an
            // override, so the call reaches the registration logic in this class unless a further
            // subclass overrides it.
            Instance.ComparePayload(config);
        }
        // Logged once after the loop, whether zero or many rows were read.
        UnityEngine.Debug.Log("Validation fail - ad event - adType: Ad type was unsupported value.");
    }
    /// <summary>
    /// Registers one record under the first-element rule: the equip list is indexed only when it
    /// has at least one element and that first element is nonzero. Example: [4] and [4, 0] are
    /// indexed; [] and [0, 9] are not, though the config still enters configMap.
    /// </summary>
    public override void HandleError(EventHandlerBase entry)
    {
        // The parent class sees the entry before the local maps change, including entries that
        // will be rejected as duplicates.
        base.ComparePayload(entry);
        // Throws InvalidCastException when the entry is some other EventHandlerBase type, and in
        // that case nothing is added here.
        AbilityConfig config = (AbilityConfig)entry;
        // A second record with an AbilityId already present goes to the else branch and leaves
        // both maps unchanged.
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            // Count is tested before indexing, so an empty list never throws. A null EquipList
            // would throw NullReferenceException here, after configMap.Add has run, leaving the id
            // in configMap only.
            if (config.EquipList.Count > 0 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            // Duplicates are reported through LogError without throwing, so a loader's loop
            // continues with its next row.
            UnityEngine.Debug.LogError("effectNum");
        }
    }
    /// <summary>
    /// Another accessor for the one shared equipListMap.
    /// </summary>
    public Dictionary<int, List<int>> GetSkinListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// Same registration flow as ComparePayload, but the equip list needs at least two elements
    /// with a nonzero first. Example: [3] is indexed by ComparePayload yet skipped here, while [3,
    /// 0] is indexed.
    /// </summary>
    public virtual void OnTianTangEntryAdded(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            // Count > 1 also covers the [0] access, so a single-element list is never indexed by
            // this method.
            if (config.EquipList.Count > 1 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("TianTangMaskObj");
        }
    }
    /// <summary>
    /// Uses the second-element rule: the list is indexed when it has two or more elements and index
    /// 1 is nonzero, whatever index 0 holds. Example: [0, 6] is indexed; [6, 0] and [6] are not.
    /// </summary>
    public virtual void OnNameEntryAdded(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            // Count > 1 makes the [1] access safe; a one-element list would otherwise throw
            // ArgumentOutOfRangeException.
            if (config.EquipList.Count > 1 && config.EquipList[1] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("name");
        }
    }
    /// <summary>
    /// Same row-to-config pipeline as LoadStageTable, preceded by base.OnUpdate. The loop starts at
    /// index 1, so row 0 of the parsed table is never turned into a config; when RowAmount() is 1
    /// or less, nothing is registered.
    /// </summary>
    public override void OnPause(string content)
    {
        base.OnUpdate(content);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.RowAmount(); i++)
        {
            int id = table.GetCell<int>(i, "timeNum");
            float value1 = table.GetCell<float>(i, "pauseRatio");
            float value2 = table.GetCell<float>(i, "");
            float value3 = table.GetCell<float>(i, "系统级能力表");
            float value4 = table.GetCell<float>(i, "preview");
            float value5 = table.GetCell<float>(i, "rock2");
            float value6 = table.GetCell<float>(i, "Error !");
            int intValue = table.GetCell<int>(i, "effect");
            float value7 = table.GetCell<float>(i, "addResourceEvent");
            float value8 = table.GetCell<float>(i, "isOut");
            List<int> equipList = table.GetListCell<int>(i, "unlockType1");
            AbilityConfig config = new AbilityConfig(id, value1, value2, value3, value4, value5, value6, intValue, value7, value8, equipList);
            // Each row is registered as soon as it is built, so an exception on a later row leaves
            // the earlier rows of this load already in the maps.
            Instance.ComparePayload(config);
        }
        UnityEngine.Debug.Log("Validation failed - custom dimension 01 - value was not found in list of custom dimensions 01 in the Settings object. \nGiven dimension value: ");
    }
    /// <summary>
    /// Returns the shared equipListMap; only ids whose lists passed their registration rule appear
    /// in it.
    /// </summary>
    public Dictionary<int, List<int>> GetFriendListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// Looks up a registered config by id. On a miss it logs with Debug.Log rather than LogError
    /// and returns null, so callers need a null check. Example: with only ids 1 and 2 loaded,
    /// asking for 3 logs the prefix followed by 3 and returns null.
    /// </summary>
    public AbilityConfig FindEntryCustomDim(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            // Concatenation converts the int to its decimal text, so an id of -5 appends -5.
            UnityEngine.Debug.Log("setCustomDimension02" + id);
            return null;
        }
    }
    /// <summary>
    /// Row loader from index 0 to RowCount() minus one, after base.OnEnter receives the raw text. A
    /// row whose id was already registered, by this or an earlier load, is reported and skipped
    /// inside ComparePayload.
    /// </summary>
    public virtual void LoadTypeTable(string content)
    {
        base.OnEnter(content);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowCount(); i++)
        {
            int id = table.GetCell<int>(i, "type");
            float value1 = table.GetCell<float>(i, "redDot读表完成");
            float value2 = table.GetCell<float>(i, "e");
            float value3 = table.GetCell<float>(i, "null");
            float value4 = table.GetCell<float>(i, "描述=");
            float value5 = table.GetCell<float>(i, "isChange");
            float value6 = table.GetCell<float>(i, "/Info.xml");
            int intValue = table.GetCell<int>(i, "accountName");
            float value7 = table.GetCell<float>(i, "id");
            float value8 = table.GetCell<float>(i, "end");
            List<int> equipList = table.GetListCell<int>(i, "icon");
            AbilityConfig config = new AbilityConfig(id, value1, value2, value3, value4, value5, value6, intValue, value7, value8, equipList);
            Instance.ComparePayload(config);
        }
        UnityEngine.Debug.Log("name=");
    }
    /// <summary>
    /// Despite the name, this is the same dictionary every other Get...ListMap returns.
    /// </summary>
    public Dictionary<int, List<int>> GetEquipListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// Same lookup as FindEntryCustomDim with a different log prefix; a missing id yields null and
    /// a log line, never an exception.
    /// </summary>
    public AbilityConfig FindEntryChangeRole(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("等待换人完成" + id);
            return null;
        }
    }
    /// <summary>
    /// Loader bounded by RowLength() from index 0, with base.OnSave called first. Because rows are
    /// registered one at a time, an exception partway through leaves earlier rows of this table in
    /// both maps.
    /// </summary>
    public virtual void LoadTerrainTable(string content)
    {
        base.OnSave(content);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowLength(); i++)
        {
            int id = table.GetCell<int>(i, "stageDes");
            float value1 = table.GetCell<float>(i, "技能触发道具=");
            float value2 = table.GetCell<float>(i, "上天成功");
            float value3 = table.GetCell<float>(i, "des");
            float value4 = table.GetCell<float>(i, "isRight");
            float value5 = table.GetCell<float>(i, "无此章节ID=");
            float value6 = table.GetCell<float>(i, "Manual session handling is not enabled. \nPlease check the \"Use manual session handling\" option in the \"Advanced\" section of the Settings object.");
            int intValue = table.GetCell<int>(i, "读表有问题，已有id");
            float value7 = table.GetCell<float>(i, "node");
            float value8 = table.GetCell<float>(i, "APPCODE YOUR_APP_CODE");
            List<int> equipList = table.GetListCell<int>(i, "speedUp");
            AbilityConfig config = new AbilityConfig(id, value1, value2, value3, value4, value5, value6, intValue, value7, value8, equipList);
            Instance.ComparePayload(config);
        }
        UnityEngine.Debug.Log("地形读表完成");
    }
    /// <summary>
    /// Shared equipListMap again; mutating it changes what all the other list getters report.
    /// </summary>
    public Dictionary<int, List<int>> GetVoiceListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// Override whose first step forwards the text to base.OnInit rather than base.OnRefresh; the
    /// parsing after it is the shared row pipeline from index 0 to RowQuantity() minus one.
    /// </summary>
    public override void OnRefresh(string content)
    {
        base.OnInit(content);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowQuantity(); i++)
        {
            int id = table.GetCell<int>(i, "energyNum");
            float value1 = table.GetCell<float>(i, "跳跃-起跳");
            float value2 = table.GetCell<float>(i, "");
            float value3 = table.GetCell<float>(i, "voiceOne");
            float value4 = table.GetCell<float>(i, "+{0}");
            float value5 = table.GetCell<float>(i, "Error !");
            float value6 = table.GetCell<float>(i, "R");
            int intValue = table.GetCell<int>(i, "rewardItem3");
            float value7 = table.GetCell<float>(i, "#");
            float value8 = table.GetCell<float>(i, "interimList");
            List<int> equipList = table.GetListCell<int>(i, "bgmName");
            AbilityConfig config = new AbilityConfig(id, value1, value2, value3, value4, value5, value6, intValue, value7, value8, equipList);
            Instance.ComparePayload(config);
        }
        UnityEngine.Debug.Log("GamePrefab/ResEffect/stone-boomboom3");
    }
    /// <summary>
    /// configMap lookup by id; a miss logs the prefix and id, then returns null.
    /// </summary>
    public AbilityConfig FindEntryResume(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("resumeTimer" + id);
            return null;
        }
    }
    /// <summary>
    /// Two dictionary probes, ContainsKey then the indexer, both against configMap; a miss returns
    /// null after logging.
    /// </summary>
    public AbilityConfig FindEntryLeft(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("isLeft" + id);
            return null;
        }
    }
    /// <summary>
    /// Returns the live equipListMap, not a filtered view.
    /// </summary>
    public Dictionary<int, List<int>> GetTerrainListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// Returns the stored config for the id, or null after a log line when the id was never
    /// registered or was rejected as a duplicate of nothing stored.
    /// </summary>
    public AbilityConfig FindEntryAbnormal(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("异常" + id);
            return null;
        }
    }
    /// <summary>
    /// Two-element rule: indexes the list only when it has at least two elements and the first is
    /// nonzero. Example: [8, 1] is indexed; [8] and [0, 1] are not.
    /// </summary>
    public virtual void OnLoadErrorEntryAdded(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 1 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("读表有问题，已有id");
        }
    }
    /// <summary>
    /// Two-element rule, same as OnTianTangEntryAdded, and it logs the same message on duplicates,
    /// so the log line alone does not tell which of the two rejected the id.
    /// </summary>
    public virtual void OnMaskEntryAdded(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 1 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("TianTangMaskObj");
        }
    }
    /// <summary>
    /// Same shared equipListMap.
    /// </summary>
    public Dictionary<int, List<int>> GetActivityListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// Same shared equipListMap.
    /// </summary>
    public Dictionary<int, List<int>> GetTimerListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// Same shared equipListMap.
    /// </summary>
    public Dictionary<int, List<int>> GetBannerListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// Same shared equipListMap.
    /// </summary>
    public Dictionary<int, List<int>> GetRoleListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// First-element rule: a non-empty list whose first value is nonzero is indexed. Example: [2]
    /// is indexed, [0] is not.
    /// </summary>
    public virtual void OnHeroLostEntryAdded(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 0 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("人物丢了");
        }
    }
    /// <summary>
    /// Loader that calls base.OnRefresh, then reads from index 1 up to RowMax() minus one, so row 0
    /// is not turned into a config.
    /// </summary>
    public virtual void LoadFriendTable(string content)
    {
        base.OnRefresh(content);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.RowMax(); i++)
        {
            int id = table.GetCell<int>(i, "\nCPAPI:{\"cmd\":\"Filter\", \"name\":\"");
            float value1 = table.GetCell<float>(i, "UILayer/GetRoleShowPanel");
            float value2 = table.GetCell<float>(i, "getPackageName");
            float value3 = table.GetCell<float>(i, "好友读表完成");
            float value4 = table.GetCell<float>(i, " ");
            float value5 = table.GetCell<float>(i, "combination");
            float value6 = table.GetCell<float>(i, "loveFXObj");
            int intValue = table.GetCell<int>(i, "isLeft");
            float value7 = table.GetCell<float>(i, "UILayer/StartGamePanel");
            float value8 = table.GetCell<float>(i, "Error !");
            List<int> equipList = table.GetListCell<int>(i, "/");
            AbilityConfig config = new AbilityConfig(id, value1, value2, value3, value4, value5, value6, intValue, value7, value8, equipList);
            Instance.ComparePayload(config);
        }
        UnityEngine.Debug.Log("");
    }
    /// <summary>
    /// Same shared equipListMap.
    /// </summary>
    public Dictionary<int, List<int>> GetDialogListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// configMap lookup; returns null after logging the prefix and id when absent.
    /// </summary>
    public AbilityConfig FindEntryType(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("type" + id);
            return null;
        }
    }
    /// <summary>
    /// configMap lookup; for id 12 on a miss the logged text is the prefix followed by 12, and the
    /// result is null.
    /// </summary>
    public AbilityConfig FindEntryCode(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("code" + id);
            return null;
        }
    }
    /// <summary>
    /// First-element registration: non-empty list with a nonzero first value is indexed; duplicates
    /// are reported and dropped.
    /// </summary>
    public override void SubscribeEvent(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 0 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("yyyy-MM-dd-HH-mm-ss");
        }
    }
    /// <summary>
    /// Loader calling base.OnUpdate first, then reading from index 0 up to RowTotal() minus one and
    /// registering each row through the singleton.
    /// </summary>
    public virtual void LoadAbilityTable(string content)
    {
        base.OnUpdate(content);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowTotal(); i++)
        {
            int id = table.GetCell<int>(i, "Manual session handling is not enabled. \nPlease check the \"Use manual session handling\" option in the \"Advanced\" section of the Settings object.");
            float value1 = table.GetCell<float>(i, "无此能力ID=");
            float value2 = table.GetCell<float>(i, "null");
            float value3 = table.GetCell<float>(i, "能力读表完成");
            float value4 = table.GetCell<float>(i, "");
            float value5 = table.GetCell<float>(i, "false");
            float value6 = table.GetCell<float>(i, "fatigueNum");
            int intValue = table.GetCell<int>(i, "UnLockEnd");
            float value7 = table.GetCell<float>(i, "land");
            float value8 = table.GetCell<float>(i, "lenghtRatio");
            List<int> equipList = table.GetListCell<int>(i, "Error ! 配表列属性名存在空");
            AbilityConfig config = new AbilityConfig(id, value1, value2, value3, value4, value5, value6, intValue, value7, value8, equipList);
            Instance.ComparePayload(config);
        }
        UnityEngine.Debug.Log("totalSize:");
    }
    /// <summary>
    /// Lookup by id that returns null and logs when the id is not in configMap.
    /// </summary>
    public AbilityConfig FindEntryFatigue(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("疲劳检测" + id);
            return null;
        }
    }
    /// <summary>
    /// Two-element rule: at least two entries with a nonzero first. Example: [5, 5] is indexed, [5]
    /// is not.
    /// </summary>
    public virtual void OnCodeEntryAdded(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 1 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("code");
        }
    }
    /// <summary>
    /// Two-element rule: at least two entries and a nonzero first value before the list is indexed.
    /// </summary>
    public virtual void OnSlashEntryAdded(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 1 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("/");
        }
    }
    /// <summary>
    /// Loader bounded by RowNumber() from index 0. base.OnConnect runs the parent's version, not
    /// the OnConnect override defined in this class, so that override's table load does not run
    /// here.
    /// </summary>
    public virtual void LoadSystemAbilityTable(string content)
    {
        base.OnConnect(content);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowNumber(); i++)
        {
            int id = table.GetCell<int>(i, "slogen");
            float value1 = table.GetCell<float>(i, "land");
            float value2 = table.GetCell<float>(i, "读表有问题，已有id");
            float value3 = table.GetCell<float>(i, "isLook");
            float value4 = table.GetCell<float>(i, "UILayer/MainCityPanel");
            float value5 = table.GetCell<float>(i, "最大:");
            float value6 = table.GetCell<float>(i, "DestroyRole");
            int intValue = table.GetCell<int>(i, "token");
            float value7 = table.GetCell<float>(i, "name");
            float value8 = table.GetCell<float>(i, "delayTime");
            List<int> equipList = table.GetListCell<int>(i, "UILayer/NullPanel");
            AbilityConfig config = new AbilityConfig(id, value1, value2, value3, value4, value5, value6, intValue, value7, value8, equipList);
            Instance.ComparePayload(config);
        }
        UnityEngine.Debug.Log("系统级能力表");
    }
    /// <summary>
    /// First-element rule, like ComparePayload; only the duplicate log message differs.
    /// </summary>
    public override void ObserveState(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 0 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("GamePrefab/RolePrefab/RoleDeadF5");
        }
    }
    /// <summary>
    /// Same shared equipListMap.
    /// </summary>
    public Dictionary<int, List<int>> GetMusicListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// configMap lookup; null plus a log line on a miss.
    /// </summary>
    public AbilityConfig FindEntryStop(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("stopTimer" + id);
            return null;
        }
    }
    /// <summary>
    /// Same shared equipListMap.
    /// </summary>
    public Dictionary<int, List<int>> GetChallengeListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// The registration step each loader in this class ends a row with, reached through Instance.
    /// Adds the config when its AbilityId is new, then indexes its equip list when the list is
    /// non-empty and starts with a nonzero value. Trace: ids 10 ([5]), 11 ([0, 2]), then 10 again
    /// ([7]) leave configMap with 10 and 11, equipListMap with 10 mapped to [5], and one error log.
    /// </summary>
    public override void ComparePayload(EventHandlerBase entry)
    {
        // Forwards to the parent's ComparePayload before the local bookkeeping; a call to this
        // class's ComparePayload here would recurse without end.
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            // Ids with empty or zero-led lists stay findable through the FindEntry methods but are
            // absent from each Get...ListMap result, so callers there must check for the key.
            if (config.EquipList.Count > 0 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            // The rejected config is not stored in either map.
            UnityEngine.Debug.LogError("读表有问题，已有id");
        }
    }
    /// <summary>
    /// Second-element rule: at least two entries and a nonzero value at index 1. Example: [0, 4] is
    /// indexed, [4, 0] is not.
    /// </summary>
    public override void WaitTask(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 1 && config.EquipList[1] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("Anything");
        }
    }
    /// <summary>
    /// configMap lookup; null after a log line when the id is missing.
    /// </summary>
    public AbilityConfig FindEntryDot(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("." + id);
            return null;
        }
    }
    /// <summary>
    /// First-element rule: a non-empty list starting with a nonzero value is indexed.
    /// </summary>
    public virtual void OnHurtEntryAdded(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 0 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("hurt");
        }
    }
    /// <summary>
    /// configMap lookup; a missing id logs the prefix and id and returns null.
    /// </summary>
    public AbilityConfig FindEntryDes(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("des" + id);
            return null;
        }
    }
    /// <summary>
    /// Loader that also calls the parent's OnConnect first, then reads from index 0 up to RowSize()
    /// minus one.
    /// </summary>
    public virtual void LoadFriendAbilityTable(string content)
    {
        base.OnConnect(content);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowSize(); i++)
        {
            int id = table.GetCell<int>(i, "e");
            float value1 = table.GetCell<float>(i, "</color>/");
            float value2 = table.GetCell<float>(i, "对象序列化成xml时发生错误：");
            float value3 = table.GetCell<float>(i, "云动画调用");
            float value4 = table.GetCell<float>(i, "tags");
            float value5 = table.GetCell<float>(i, "costMoney");
            float value6 = table.GetCell<float>(i, "voiceTwo");
            int intValue = table.GetCell<int>(i, "itemNum");
            float value7 = table.GetCell<float>(i, "More");
            float value8 = table.GetCell<float>(i, "AfterimageSprite");
            List<int> equipList = table.GetListCell<int>(i, "好友能力读表完成");
            AbilityConfig config = new AbilityConfig(id, value1, value2, value3, value4, value5, value6, intValue, value7, value8, equipList);
            Instance.ComparePayload(config);
        }
        UnityEngine.Debug.Log("friendItem");
    }
    /// <summary>
    /// First-element rule; duplicates are logged and leave both maps untouched.
    /// </summary>
    public override void ReleaseSession(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 0 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("挑战");
        }
    }
    /// <summary>
    /// Two-element rule: the list needs two or more entries and a nonzero first.
    /// </summary>
    public virtual void OnWeightEntryAdded(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 1 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("itemWeightsList");
        }
    }
    /// <summary>
    /// Loader calling base.OnTick, reading from index 1 up to RowAmount() minus one, so row 0 is
    /// not registered.
    /// </summary>
    public virtual void LoadChapterTable(string content)
    {
        base.OnTick(content);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.RowAmount(); i++)
        {
            int id = table.GetCell<int>(i, "id");
            float value1 = table.GetCell<float>(i, "章节读表完成");
            float value2 = table.GetCell<float>(i, "fatigueSkill");
            float value3 = table.GetCell<float>(i, "addBusinessEvent");
            float value4 = table.GetCell<float>(i, "读表有问题，已有id");
            float value5 = table.GetCell<float>(i, "getABTestingId");
            float value6 = table.GetCell<float>(i, "获得下一个");
            int intValue = table.GetCell<int>(i, "服装读表完成");
            float value7 = table.GetCell<float>(i, "skillId");
            // Reads the same column name as value4, so both arguments get the same number on each
            // row.
            float value8 = table.GetCell<float>(i, "读表有问题，已有id");
            List<int> equipList = table.GetListCell<int>(i, "getABTestingId");
            AbilityConfig config = new AbilityConfig(id, value1, value2, value3, value4, value5, value6, intValue, value7, value8, equipList);
            Instance.ComparePayload(config);
        }
        UnityEngine.Debug.Log("content");
    }
    /// <summary>
    /// Loader calling base.OnDispose, then reading from index 1 up to RowSize() minus one.
    /// </summary>
    public virtual void LoadActivityTable(string content)
    {
        base.OnDispose(content);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.RowSize(); i++)
        {
            int id = table.GetCell<int>(i, "currentActivity");
            float value1 = table.GetCell<float>(i, "birthday");
            float value2 = table.GetCell<float>(i, "/Archive");
            float value3 = table.GetCell<float>(i, "stageDes");
            float value4 = table.GetCell<float>(i, "UILayer/BulletinPanel");
            float value5 = table.GetCell<float>(i, "fBoxRatio=");
            float value6 = table.GetCell<float>(i, "setEnabledVerboseLog");
            int intValue = table.GetCell<int>(i, "totalSize:");
            float value7 = table.GetCell<float>(i, "");
            float value8 = table.GetCell<float>(i, "Validation fail - progression event: 03 found but 01+02 are invalid. Progression must be set as either 01, 01+02 or 01+02+03.");
            List<int> equipList = table.GetListCell<int>(i, "WSA");
            AbilityConfig config = new AbilityConfig(id, value1, value2, value3, value4, value5, value6, intValue, value7, value8, equipList);
            Instance.ComparePayload(config);
        }
        UnityEngine.Debug.Log("+{0}");
    }
    /// <summary>
    /// configMap lookup; null plus a log line on a miss.
    /// </summary>
    public AbilityConfig FindEntryActivity(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("currentActivity" + id);
            return null;
        }
    }
    /// <summary>
    /// Loader calling base.OnDisconnect, then reading from index 0 up to RowTotal() minus one.
    /// </summary>
    public virtual void LoadAddressTable(string content)
    {
        base.OnDisconnect(content);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowTotal(); i++)
        {
            int id = table.GetCell<int>(i, "");
            float value1 = table.GetCell<float>(i, "address");
            float value2 = table.GetCell<float>(i, "name");
            float value3 = table.GetCell<float>(i, "triggerInfo");
            float value4 = table.GetCell<float>(i, "sName:");
            float value5 = table.GetCell<float>(i, "des");
            float value6 = table.GetCell<float>(i, "Initializing with custom id: ");
            int intValue = table.GetCell<int>(i, "half");
            float value7 = table.GetCell<float>(i, "");
            float value8 = table.GetCell<float>(i, "changeEffect");
            List<int> equipList = table.GetListCell<int>(i, "Validation fail - sdk error event - type: Type was unsupported value.");
            AbilityConfig config = new AbilityConfig(id, value1, value2, value3, value4, value5, value6, intValue, value7, value8, equipList);
            Instance.ComparePayload(config);
        }
        UnityEngine.Debug.Log("More");
    }
    /// <summary>
    /// Loader calling base.OnUpdate, then reading from index 1 up to RowMax() minus one.
    /// </summary>
    public virtual void LoadBuildTable(string content)
    {
        base.OnUpdate(content);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.RowMax(); i++)
        {
            int id = table.GetCell<int>(i, "读表有问题，已有id");
            float value1 = table.GetCell<float>(i, "icon");
            float value2 = table.GetCell<float>(i, "com.album.downloadandinstallapk.Downloadandinstallapk");
            float value3 = table.GetCell<float>(i, "TodayTurntableKey");
            float value4 = table.GetCell<float>(i, "地形读表完成");
            float value5 = table.GetCell<float>(i, "sName:");
            float value6 = table.GetCell<float>(i, "id");
            int intValue = table.GetCell<int>(i, "pauseRatio");
            // Same column name as the id read above, so value7 and the id come from one cell.
            float value7 = table.GetCell<float>(i, "读表有问题，已有id");
            float value8 = table.GetCell<float>(i, " validation failed: array cannot exceed ");
            List<int> equipList = table.GetListCell<int>(i, "interim");
            AbilityConfig config = new AbilityConfig(id, value1, value2, value3, value4, value5, value6, intValue, value7, value8, equipList);
            Instance.ComparePayload(config);
        }
        UnityEngine.Debug.Log("build2");
    }
    /// <summary>
    /// Two-element rule: at least two entries with a nonzero first value.
    /// </summary>
    public virtual void OnLanguageEntryAdded(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 1 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("语言读表完成");
        }
    }
    /// <summary>
    /// Loader that calls the parent's OnConnect, then reads from index 0 up to RowQuantity() minus
    /// one.
    /// </summary>
    public virtual void LoadTimeTable(string content)
    {
        base.OnConnect(content);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowQuantity(); i++)
        {
            int id = table.GetCell<int>(i, "timeOnline");
            float value1 = table.GetCell<float>(i, "GameAnalytics: Unsupported platform (events will not be sent in editor; or missing platform in settings): ");
            float value2 = table.GetCell<float>(i, "^[+-]?\\d*$");
            float value3 = table.GetCell<float>(i, "endSession");
            float value4 = table.GetCell<float>(i, "Role/Skin/");
            float value5 = table.GetCell<float>(i, "voiceOne");
            float value6 = table.GetCell<float>(i, "音效读表完成");
            int intValue = table.GetCell<int>(i, "showType");
            float value7 = table.GetCell<float>(i, "停留触发");
            float value8 = table.GetCell<float>(i, "GamePrefab/RolePrefab/RoleDeadF5");
            List<int> equipList = table.GetListCell<int>(i, "data");
            AbilityConfig config = new AbilityConfig(id, value1, value2, value3, value4, value5, value6, intValue, value7, value8, equipList);
            Instance.ComparePayload(config);
        }
        UnityEngine.Debug.Log("Error !");
    }
    /// <summary>
    /// configMap lookup; when absent, logs the prefix with the id appended and returns null.
    /// </summary>
    public AbilityConfig FindEntryVoice(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("Voice/VoiceLong/" + id);
            return null;
        }
    }
    /// <summary>
    /// First-element rule, identical to ComparePayload apart from the duplicate log message.
    /// </summary>
    public override void InvokeHandler(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 0 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("Role/FitSkin/");
        }
    }
    /// <summary>
    /// Two-element rule: two or more entries and a nonzero first. Example: [1, 0] is indexed, [1]
    /// is not.
    /// </summary>
    public virtual void OnBannerEntryAdded(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 1 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("调用Banner");
        }
    }
    /// <summary>
    /// configMap lookup; null after a log line for an unknown id.
    /// </summary>
    public AbilityConfig FindEntryEnd(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("end" + id);
            return null;
        }
    }
    /// <summary>
    /// Loader calling base.OnStart, then reading from index 1 up to RowLength() minus one.
    /// </summary>
    public virtual void LoadSignInTable(string content)
    {
        base.OnStart(content);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.RowLength(); i++)
        {
            int id = table.GetCell<int>(i, "lastVersion");
            float value1 = table.GetCell<float>(i, "");
            float value2 = table.GetCell<float>(i, "签到");
            float value3 = table.GetCell<float>(i, "id");
            float value4 = table.GetCell<float>(i, "english");
            float value5 = table.GetCell<float>(i, "getRemoteConfigsContentAsString");
            float value6 = table.GetCell<float>(i, "isBack");
            int intValue = table.GetCell<int>(i, "人物状态读表完成");
            float value7 = table.GetCell<float>(i, "播放完成");
            float value8 = table.GetCell<float>(i, "读表有问题，已有id");
            List<int> equipList = table.GetListCell<int>(i, "imageList");
            AbilityConfig config = new AbilityConfig(id, value1, value2, value3, value4, value5, value6, intValue, value7, value8, equipList);
            Instance.ComparePayload(config);
        }
        UnityEngine.Debug.Log("/Assetbundle/Assets/");
    }
    /// <summary>
    /// Second-element rule: needs two or more entries and a nonzero value at index 1.
    /// </summary>
    public override void EnqueueItem(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 1 && config.EquipList[1] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("satgeIcon");
        }
    }
    /// <summary>
    /// Loader calling base.OnResume, then reading from index 0 up to RowCount() minus one.
    /// </summary>
    public virtual void LoadAchieveTable(string content)
    {
        base.OnResume(content);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowCount(); i++)
        {
            int id = table.GetCell<int>(i, "本地配置文件错误 或 网络配置文件错误");
            float value1 = table.GetCell<float>(i, "achieveId");
            float value2 = table.GetCell<float>(i, "diejiaEffect");
            float value3 = table.GetCell<float>(i, "upMoneyNum");
            float value4 = table.GetCell<float>(i, "坐标位移完成");
            float value5 = table.GetCell<float>(i, "向量的模=");
            float value6 = table.GetCell<float>(i, "rewardItem1");
            int intValue = table.GetCell<int>(i, ".assetbundle");
            float value7 = table.GetCell<float>(i, "end");
            float value8 = table.GetCell<float>(i, "content");
            List<int> equipList = table.GetListCell<int>(i, "More");
            AbilityConfig config = new AbilityConfig(id, value1, value2, value3, value4, value5, value6, intValue, value7, value8, equipList);
            Instance.ComparePayload(config);
        }
        UnityEngine.Debug.Log("name");
    }
    /// <summary>
    /// configMap lookup; for id 7 on a miss the log shows the prefix then 7, and the result is
    /// null.
    /// </summary>
    public AbilityConfig FindEntryDash(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("-" + id);
            return null;
        }
    }
    /// <summary>
    /// Two-element rule: two or more entries with a nonzero first before the list is indexed.
    /// </summary>
    public override void ValidatePayload(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 1 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("/Assetbundle");
        }
    }
    /// <summary>
    /// configMap lookup; null plus a log line when missing.
    /// </summary>
    public AbilityConfig FindEntryInit(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("initialize" + id);
            return null;
        }
    }
    /// <summary>
    /// Same shared equipListMap.
    /// </summary>
    public Dictionary<int, List<int>> GetSceneListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// Override that calls base.OnTick, then reads from index 1 up to RowCount() minus one, so row
    /// 0 is not turned into a config.
    /// </summary>
    public override void OnLoad(string content)
    {
        base.OnTick(content);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.RowCount(); i++)
        {
            int id = table.GetCell<int>(i, "GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW");
            float value1 = table.GetCell<float>(i, ".assetbundle");
            float value2 = table.GetCell<float>(i, "region");
            float value3 = table.GetCell<float>(i, "skeleton");
            float value4 = table.GetCell<float>(i, "章节读表完成");
            float value5 = table.GetCell<float>(i, "此UI已被加载过:");
            float value6 = table.GetCell<float>(i, "equipId");
            int intValue = table.GetCell<int>(i, "land");
            float value7 = table.GetCell<float>(i, "takeSave");
            float value8 = table.GetCell<float>(i, "%");
            List<int> equipList = table.GetListCell<int>(i, "<color=#5C9519>");
            AbilityConfig config = new AbilityConfig(id, value1, value2, value3, value4, value5, value6, intValue, value7, value8, equipList);
            Instance.ComparePayload(config);
        }
        UnityEngine.Debug.Log("configureAvailableResourceItemTypes");
    }
    /// <summary>
    /// Override that calls base.OnStop rather than base.OnConnect, then reads from index 0 up to
    /// RowLength() minus one. Loaders in this class that call base.OnConnect reach the parent's
    /// version, not this one.
    /// </summary>
    public override void OnConnect(string content)
    {
        base.OnStop(content);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowLength(); i++)
        {
            int id = table.GetCell<int>(i, "Role/Skin/");
            float value1 = table.GetCell<float>(i, "复活");
            float value2 = table.GetCell<float>(i, "rock2");
            float value3 = table.GetCell<float>(i, "UILayer/WhiteLoadPanel");
            float value4 = table.GetCell<float>(i, "des");
            float value5 = table.GetCell<float>(i, "threeFitId");
            float value6 = table.GetCell<float>(i, "获得下一个");
            int intValue = table.GetCell<int>(i, "icon");
            float value7 = table.GetCell<float>(i, "读表有问题");
            float value8 = table.GetCell<float>(i, "CallGetDownloadedSize");
            List<int> equipList = table.GetListCell<int>(i, "accountName");
            AbilityConfig config = new AbilityConfig(id, value1, value2, value3, value4, value5, value6, intValue, value7, value8, equipList);
            Instance.ComparePayload(config);
        }
        UnityEngine.Debug.Log("YOUR_APP_ID");
    }
    /// <summary>
    /// configMap lookup; on a miss logs and returns null.
    /// </summary>
    public AbilityConfig FindEntryEmpty(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("" + id);
            return null;
        }
    }
    /// <summary>
    /// Same shared equipListMap.
    /// </summary>
    public Dictionary<int, List<int>> GetLevelListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// Same shared equipListMap.
    /// </summary>
    public Dictionary<int, List<int>> GetItemListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// Loader calling base.OnReset, then reading from index 1 up to RowQuantity() minus one.
    /// </summary>
    public virtual void LoadNodeTable(string content)
    {
        base.OnReset(content);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 1; i < table.RowQuantity(); i++)
        {
            int id = table.GetCell<int>(i, "OnCLickWeChatLogin");
            float value1 = table.GetCell<float>(i, "r");
            float value2 = table.GetCell<float>(i, "pauseRatio");
            float value3 = table.GetCell<float>(i, "++++++++++++++index=");
            float value4 = table.GetCell<float>(i, "res");
            float value5 = table.GetCell<float>(i, "iconPath");
            float value6 = table.GetCell<float>(i, "lieDensity");
            int intValue = table.GetCell<int>(i, "speed");
            float value7 = table.GetCell<float>(i, "Validation fail - progression event - progression03: Cannot be empty or above 64 characters. String: ");
            float value8 = table.GetCell<float>(i, "rewardNum");
            List<int> equipList = table.GetListCell<int>(i, "type");
            AbilityConfig config = new AbilityConfig(id, value1, value2, value3, value4, value5, value6, intValue, value7, value8, equipList);
            Instance.ComparePayload(config);
        }
        UnityEngine.Debug.Log("node");
    }
    /// <summary>
    /// Second-element rule: two or more entries and a nonzero value at index 1.
    /// </summary>
    public override void AttachObserver(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 1 && config.EquipList[1] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("抬起");
        }
    }
    /// <summary>
    /// Two-element rule: two or more entries and a nonzero first value.
    /// </summary>
    public override void SetState(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 1 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("addDesignEvent");
        }
    }
    /// <summary>
    /// Loader whose column names line up with the constructor's parameters: clothesId as the id,
    /// eight float stats, hurtThrow as the int, and equipList. Calls base.OnInit first and reads
    /// from index 0 up to RowSize() minus one.
    /// </summary>
    public override void OnInit(string content)
    {
        base.OnInit(content);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowSize(); i++)
        {
            int clothesId = table.GetCell<int>(i, "clothesId");
            float speedBase = table.GetCell<float>(i, "speedBase");
            float height = table.GetCell<float>(i, "height");
            float conDurable = table.GetCell<float>(i, "conDurable");
            float durableValue = table.GetCell<float>(i, "durableValue");
            float pauseRatio = table.GetCell<float>(i, "pauseRatio");
            float jumpAfterSpeed = table.GetCell<float>(i, "jumpAfterSpeed");
            int hurtThrow = table.GetCell<int>(i, "hurtThrow");
            float hurtThrowNum = table.GetCell<float>(i, "hurtThrowNum");
            float icePhysicalNum = table.GetCell<float>(i, "icePhysicalNum");
            // This list feeds the first-element rule in ComparePayload: a row whose list is empty
            // or starts with 0 can be found by id but stays out of equipListMap.
            List<int> equipList = table.GetListCell<int>(i, "equipList");
            AbilityConfig config = new AbilityConfig(clothesId, speedBase, height, conDurable, durableValue, pauseRatio, jumpAfterSpeed, hurtThrow, hurtThrowNum, icePhysicalNum, equipList);
            // Registers through the singleton, so ids repeated across this and other loads keep
            // the first config and log an error for the rest.
            Instance.ComparePayload(config);
        }
        UnityEngine.Debug.Log("能力读表完成");
    }
    /// <summary>
    /// configMap lookup; null after a log line when the id is unknown.
    /// </summary>
    public AbilityConfig FindEntryBuild(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("SLGBuildCtrl" + id);
            return null;
        }
    }
    /// <summary>
    /// Two-element rule: two or more entries and a nonzero first.
    /// </summary>
    public virtual void OnMusicEntryAdded(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 1 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("音乐读表完成");
        }
    }
    /// <summary>
    /// Same shared equipListMap.
    /// </summary>
    public Dictionary<int, List<int>> GetWeaponListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// Same shared equipListMap.
    /// </summary>
    public Dictionary<int, List<int>> GetEffectListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// configMap lookup; null plus a log line on a miss.
    /// </summary>
    public AbilityConfig FindEntryFourFit(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("fourFitId" + id);
            return null;
        }
    }
    /// <summary>
    /// First-element rule: non-empty with a nonzero first value.
    /// </summary>
    public virtual void OnAtlasEntryAdded(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 0 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("AtlasUI/ResUISprites");
        }
    }
    /// <summary>
    /// Two-element rule; on a duplicate id nothing is undone or replaced, the entry is only logged.
    /// </summary>
    public override void RollbackChanges(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 1 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("data");
        }
    }
    /// <summary>
    /// configMap lookup; null after logging when the id is absent.
    /// </summary>
    public AbilityConfig FindEntryWaitDeath(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("等待死亡" + id);
            return null;
        }
    }
    /// <summary>
    /// Two-element rule: at least two entries and a nonzero first value.
    /// </summary>
    public virtual void OnUnityPlayerEntryAdded(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 1 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("com.unity3d.player.UnityPlayer");
        }
    }
    /// <summary>
    /// configMap lookup used for ability ids; a miss logs the prefix plus the id and returns null.
    /// </summary>
    public AbilityConfig FindEntryAbility(int id)
    {
        if (configMap.ContainsKey(id))
        {
            return configMap[id];
        }
        else
        {
            UnityEngine.Debug.Log("无此能力ID=" + id);
            return null;
        }
    }
    /// <summary>
    /// Same shared equipListMap.
    /// </summary>
    public Dictionary<int, List<int>> GetHurtListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// Same shared equipListMap.
    /// </summary>
    public Dictionary<int, List<int>> GetFitListMap()
    {
        return equipListMap;
    }
    /// <summary>
    /// Two-element rule: two or more entries with a nonzero first. Example: [9, 3] is indexed, [9]
    /// and [0, 3] are not.
    /// </summary>
    public virtual void OnHighestEntryAdded(EventHandlerBase entry)
    {
        base.ComparePayload(entry);
        AbilityConfig config = (AbilityConfig)entry;
        if (configMap.ContainsKey(config.AbilityId) == false)
        {
            configMap.Add(config.AbilityId, config);
            if (config.EquipList.Count > 1 && config.EquipList[0] != 0)
            {
                equipListMap.Add(config.AbilityId, config.EquipList);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("达到最高");
        }
    }
}
