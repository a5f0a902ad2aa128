/*
 * Keeps one dictionary of Combination records keyed by integer id, filled from delimited table
 * text and read back by id. Each loader hands the raw text to a base hook, parses it into a
 * ConfigTable5, and walks the rows. For each row it reads an int id, a string and an int list from
 * named columns, wraps them in a Combination, and passes it to ComparePayload on
 * Singleton<ConfigStore>.Instance. ComparePayload and the many add-style overrides share one
 * pattern: call base.ComparePayload, cast to Combination, store it only if the id is new, and
 * otherwise log an error. Getters return the stored record, or log and return null; the
 * reset-style methods only forward to base.RecycleObjects.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every loader, add method and getter works on the single Entries dictionary. Ids therefore share
/// one key space across all tables loaded into the same instance. A row whose id was already stored
/// by any earlier table is rejected, not merged or replaced.
/// </summary>
public class ConfigStore : Singleton<ConfigStore>
{
    public virtual void LoadItemTable(string tableText)
    {
        // The base hook gets the unparsed text before any row is read, so anything it does happens
        // before the first entry is added.
        base.OnActivate(tableText);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        // Starts at row 0, so the first row the table exposes is treated as data. When RowTotal()
        // is 0 the body never runs and nothing is stored, but the log after the loop still fires.
        for (int row = 0; row < table.RowTotal(); row++)
        {
            // The parsed integer becomes the dictionary key. How a missing or non-numeric cell
            // converts is decided inside ConfigTable5.GetCell, not here.
            int id = table.GetCell<int>(row, "itemNum");
            string description = table.GetCell<string>(row, "accountId");
            List<int> values = table.GetListCell<int>(row, "addDesignEvent");
            Combination combination = new Combination(id, description, values);
            // Insertion goes through the Instance property rather than this, so rows land in
            // whichever object that property returns. If a row's id is already present, the first
            // record stays and the later one is only reported through Debug.LogError.
            Singleton<ConfigStore>.Instance.ComparePayload(combination);
        }
        // Runs once after the loop, whether rows were stored, rejected or none existed.
        Debug.Log("japanese");
    }
    /// <summary>
    /// Checks the key, then indexes it. A hit returns the stored reference itself, so changes a
    /// caller makes to it are seen by every later lookup. On a miss it logs the literal with the id
    /// appended and returns null; for example, id 42 logs the text followed by 42. Callers must
    /// null-check.
    /// </summary>
    public Combination GetEntryById(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("x4" + id);
        return null;
    }
    /// <summary>
    /// base.ComparePayload runs before the duplicate check, so its side effects happen even for an
    /// item that is then refused.
    /// </summary>
    public override void ScheduleTask(EventHandlerBase item)
    {
        base.ComparePayload(item);
        // An EventHandlerBase that is not a Combination throws InvalidCastException here, after
        // the base call has already run. A null item gets through the cast and then throws
        // NullReferenceException at entry.Id.
        Combination entry = (Combination)item;
        // Dictionary.Add throws ArgumentException on an existing key. Checking first turns a
        // duplicate into a logged error and keeps the record stored first.
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("isOn");
        }
    }
    /// <summary>
    /// Stores exactly as ScheduleTask does. Which of these methods a caller picks changes only the
    /// text logged when the id is a duplicate.
    /// </summary>
    public override void DispatchCommand(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("*");
        }
    }
    /// <summary>
    /// Declared virtual here rather than overriding a base member, so only callers holding a
    /// ConfigStore, or a subclass, can reach it.
    /// </summary>
    public virtual void AddShowTypeEntry(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("showType");
        }
    }
    public virtual void AddSkyDistanceEntry(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("上天距离=");
        }
    }
    /// <summary>
    /// Bounded by RowLength() and starting at row 0. It forwards the text to base.OnTick before
    /// parsing, so a different base hook runs than for the item loader.
    /// </summary>
    public virtual void LoadAbilityTable(string tableText)
    {
        base.OnTick(tableText);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 0; row < table.RowLength(); row++)
        {
            int id = table.GetCell<int>(row, "Validation fail - ad event - adAction: Ad action was unsupported value.");
            string description = table.GetCell<string>(row, "移除细节技能=");
            List<int> values = table.GetListCell<int>(row, "speedBase");
            Combination combination = new Combination(id, description, values);
            Singleton<ConfigStore>.Instance.ComparePayload(combination);
        }
        Debug.Log("abilityNum");
    }
    /// <summary>
    /// The base. call is non-virtual, so a further subclass that overrides RecycleObjects will not
    /// have that override run from here. Nothing in this method touches Entries.
    /// </summary>
    public virtual void ResetPass01()
    {
        base.RecycleObjects();
    }
    /// <summary>
    /// Reads the same Entries as every other getter, so it returns a record with this id whichever
    /// table or add method stored it.
    /// </summary>
    public Combination GetAccelerationEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("m_NowAcceleraNum===" + id);
        return null;
    }
    public Combination GetSkillDetailEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("技能细节读表完成" + id);
        return null;
    }
    public Combination GetResourceEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("res" + id);
        return null;
    }
    /// <summary>
    /// Despite the name, this stores the item under the same first-wins rule as the other add
    /// overrides.
    /// </summary>
    public override void LogEvent(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("describe");
        }
    }
    public virtual void ResetPass02()
    {
        base.RecycleObjects();
    }
    /// <summary>
    /// Forwards to base.RecycleObjects only. Entries is not cleared here, so getters keep returning
    /// records stored before the call.
    /// </summary>
    public override void ClearCache()
    {
        base.RecycleObjects();
    }
    public Combination GetNameEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("name" + id);
        return null;
    }
    /// <summary>
    /// Every loader funnels its rows through this method. For example, rows with ids 3, 5, 3 leave
    /// Entries holding the first 3 and 5, and the third row only produces an error log.
    /// </summary>
    public override void ComparePayload(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("读表有问题，已有id");
        }
    }
    public Combination GetLandingPointEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("落地坐标============" + id);
        return null;
    }
    /// <summary>
    /// Starts at row 1, so row index 0 is never read as data. If RowCount() is 1 or less, the loop
    /// body never runs.
    /// </summary>
    public virtual void LoadFreeDrawTable(string tableText)
    {
        base.OnReset(tableText);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 1; row < table.RowCount(); row++)
        {
            int id = table.GetCell<int>(row, "Validation fail - ad event - message: Ad placement cannot be above 64 characters.");
            string description = table.GetCell<string>(row, "音乐读表完成");
            List<int> values = table.GetListCell<int>(row, "");
            Combination combination = new Combination(id, description, values);
            Singleton<ConfigStore>.Instance.ComparePayload(combination);
        }
        Debug.Log("免费抽取");
    }
    /// <summary>
    /// Same store-if-new rule; only the logged text on a duplicate differs.
    /// </summary>
    public virtual void AddDateEntry(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("yyyy-MM-dd");
        }
    }
    /// <summary>
    /// Forwards to base.ComparePayload rather than to a base SubscribeEvent, so the base-side
    /// effect matches every other add method.
    /// </summary>
    public override void SubscribeEvent(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("m");
        }
    }
    public override void AddHandler(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("<color=");
        }
    }
    public override void AttachChild(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("clothesId");
        }
    }
    /// <summary>
    /// Another reset-style member that reaches only base.RecycleObjects and leaves the dictionary
    /// intact.
    /// </summary>
    public virtual void ResetPass04()
    {
        base.RecycleObjects();
    }
    public virtual void AddVerificationPanelEntry(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("UILayer/VerificationPanel");
        }
    }
    public Combination GetBuildEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("build1" + id);
        return null;
    }
    /// <summary>
    /// Public and mutable. Code outside this class can add, remove or replace entries directly and
    /// so bypass the duplicate check. The initializer means it is non-null from construction until
    /// something reassigns it.
    /// </summary>
    public Dictionary<int, Combination> Entries = new Dictionary<int, Combination>();
    /// <summary>
    /// No body is needed: C# runs the Entries field initializer before the base constructor, so the
    /// dictionary exists by the time any base constructor code runs.
    /// </summary>
    public ConfigStore() : base()
    {
    }
    public override void BindTarget(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("Time移除倒计时==");
        }
    }
    public override void UntrackHandler(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("sort");
        }
    }
    /// <summary>
    /// Skips row 0 like the free-draw loader, and uses RowMax() as the exclusive upper bound.
    /// </summary>
    public override void OnLoad(string tableText)
    {
        base.OnActivate(tableText);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 1; row < table.RowMax(); row++)
        {
            int id = table.GetCell<int>(row, "rockDensity");
            string description = table.GetCell<string>(row, "GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW");
            List<int> values = table.GetListCell<int>(row, "Role/Skin/");
            Combination combination = new Combination(id, description, values);
            Singleton<ConfigStore>.Instance.ComparePayload(combination);
        }
        Debug.Log("Animation event with object parameter had no object");
    }
    public override void SetState(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("content");
        }
    }
    /// <summary>
    /// Hands the text to base.OnSave, then parses from row 1 up to RowTotal(). The item loader uses
    /// the same bound but begins at row 0.
    /// </summary>
    public virtual void LoadPhotoTable(string tableText)
    {
        base.OnSave(tableText);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 1; row < table.RowTotal(); row++)
        {
            int id = table.GetCell<int>(row, "TakePhoto");
            string description = table.GetCell<string>(row, "转换有问题=");
            List<int> values = table.GetListCell<int>(row, "SharedImg_{0}.png");
            Combination combination = new Combination(id, description, values);
            Singleton<ConfigStore>.Instance.ComparePayload(combination);
        }
        Debug.Log("<color=#5C9519>");
    }
    /// <summary>
    /// On a miss it logs the literal with the id appended and returns null. It never creates an
    /// entry, so repeated misses keep logging.
    /// </summary>
    public Combination GetNpcEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("GamePrefab/Roleprefab/npc" + id);
        return null;
    }
    public Combination GetFriendAbilityEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("好友能力读表完成" + id);
        return null;
    }
    public virtual void AddQualityEntry(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("quality");
        }
    }
    /// <summary>
    /// Same single base.RecycleObjects call as the other reset-style members.
    /// </summary>
    public override void MeasureLatency()
    {
        base.RecycleObjects();
    }
    /// <summary>
    /// base.OnConnect calls the base implementation directly. It does not run the OnConnect
    /// override declared in this class, so calling this loader never triggers that loader's
    /// parsing.
    /// </summary>
    public virtual void LoadSceneTable(string tableText)
    {
        base.OnConnect(tableText);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 1; row < table.RowSize(); row++)
        {
            int id = table.GetCell<int>(row, "{}[],:\"");
            string description = table.GetCell<string>(row, "gameScenesPool");
            List<int> values = table.GetListCell<int>(row, "height");
            Combination combination = new Combination(id, description, values);
            Singleton<ConfigStore>.Instance.ComparePayload(combination);
        }
        Debug.Log("Validation fail - user id: id cannot be (null), empty or above 64 characters.");
    }
    public override void SnapshotState()
    {
        base.RecycleObjects();
    }
    /// <summary>
    /// Each of these numbered reset members has an identical body, so calling one or several in any
    /// order has the same effect as calling base.RecycleObjects that many times.
    /// </summary>
    public virtual void ResetPass06()
    {
        base.RecycleObjects();
    }
    public Combination GetNightTimeEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("22时至次日8时" + id);
        return null;
    }
    public virtual void ResetPass07()
    {
        base.RecycleObjects();
    }
    /// <summary>
    /// Callers that need to tell an absent skill from a stored one can rely only on the null
    /// return, because the log is the sole other signal.
    /// </summary>
    public Combination GetSkillEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("无此技能ID" + id);
        return null;
    }
    /// <summary>
    /// Same cast and first-wins insertion as ComparePayload. An item that is not a Combination
    /// fails at the cast.
    /// </summary>
    public virtual void AddInitHintEntry(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW");
        }
    }
    public override void StopTimer()
    {
        base.RecycleObjects();
    }
    public virtual void ResetPass09()
    {
        base.RecycleObjects();
    }
    /// <summary>
    /// Stores rather than only checking: a previously unseen id is added to Entries as a side
    /// effect of this call.
    /// </summary>
    public override void ValidatePayload(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("motionCoin");
        }
    }
    public Combination GetSpendTimeEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("spendTime" + id);
        return null;
    }
    public override void OpenSession()
    {
        base.RecycleObjects();
    }
    /// <summary>
    /// Forwards to base.OnExit, then parses from row 1 with RowMax() as the bound.
    /// </summary>
    public virtual void LoadFriendTable(string tableText)
    {
        base.OnExit(tableText);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 1; row < table.RowMax(); row++)
        {
            int id = table.GetCell<int>(row, "friendTime");
            string description = table.GetCell<string>(row, "rock");
            List<int> values = table.GetListCell<int>(row, "开始状态，服装ID=");
            Combination combination = new Combination(id, description, values);
            Singleton<ConfigStore>.Instance.ComparePayload(combination);
        }
        Debug.Log("UIPrefab/UIExpression/");
    }
    /// <summary>
    /// Uses RowNumber() starting from row 0. LoadTimeTable uses the same bound but starts at row 1,
    /// so the two read different row ranges of tables with the same layout.
    /// </summary>
    public virtual void LoadWeaponTable(string tableText)
    {
        base.OnSave(tableText);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 0; row < table.RowNumber(); row++)
        {
            int id = table.GetCell<int>(row, "Weapon");
            string description = table.GetCell<string>(row, "des");
            List<int> values = table.GetListCell<int>(row, "sceneItemId");
            Combination combination = new Combination(id, description, values);
            Singleton<ConfigStore>.Instance.ComparePayload(combination);
        }
        Debug.Log("调用Banner");
    }
    public Combination GetStayTriggerEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("停留触发" + id);
        return null;
    }
    /// <summary>
    /// The string column becomes the Combination's description. The list column is read with
    /// GetListCell&lt;int&gt;, so each cell must hold values ConfigTable5 can parse as integers.
    /// </summary>
    public virtual void LoadInfoTable(string tableText)
    {
        base.OnStart(tableText);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 0; row < table.RowTotal(); row++)
        {
            int id = table.GetCell<int>(row, "id");
            string description = table.GetCell<string>(row, "info");
            List<int> values = table.GetListCell<int>(row, "");
            Combination combination = new Combination(id, description, values);
            Singleton<ConfigStore>.Instance.ComparePayload(combination);
        }
        Debug.Log("addErrorEvent");
    }
    public override void ShutdownAll()
    {
        base.RecycleObjects();
    }
    public Combination GetOrderEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("order_index" + id);
        return null;
    }
    /// <summary>
    /// A duplicate id does not update the stored record; the new item is dropped after the error
    /// log.
    /// </summary>
    public virtual void AddClothesListEntry(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("clothesList");
        }
    }
    /// <summary>
    /// Behaves the same as GetNameEntry, including the log prefix, so the two are interchangeable
    /// for callers.
    /// </summary>
    public Combination GetNamedEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("name" + id);
        return null;
    }
    /// <summary>
    /// The base call and the storing step both run for this override, as in the other add methods.
    /// </summary>
    public override void ApplyPatch(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("com.gameanalytics.sdk.GAPlatform");
        }
    }
    public Combination GetDefaultEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("" + id);
        return null;
    }
    /// <summary>
    /// Same pattern; base-side work from base.ComparePayload is not undone when the id turns out to
    /// be taken.
    /// </summary>
    public virtual void AddProgressionEntry(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("Validation fail - progression event - progression03: Cannot be empty or above 64 characters. String: ");
        }
    }
    public Combination GetInitializeEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("initialize" + id);
        return null;
    }
    /// <summary>
    /// Forwards to base.OnDisconnect, reads rows 1 up to RowNumber() minus one, and logs once when
    /// the loop ends.
    /// </summary>
    public virtual void LoadTimeTable(string tableText)
    {
        base.OnDisconnect(tableText);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 1; row < table.RowNumber(); row++)
        {
            int id = table.GetCell<int>(row, "<color=#5C9519>");
            string description = table.GetCell<string>(row, "无此ID");
            List<int> values = table.GetListCell<int>(row, "distance");
            Combination combination = new Combination(id, description, values);
            Singleton<ConfigStore>.Instance.ComparePayload(combination);
        }
        Debug.Log("yyyy-MM-dd-HH-mm-ss");
    }
    public Combination GetUnderEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("isUnder" + id);
        return null;
    }
    /// <summary>
    /// Same lookup-or-null contract; a stored entry is found here regardless of the table it came
    /// from.
    /// </summary>
    public Combination GetNotBuiltEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("NotBuild" + id);
        return null;
    }
    public Combination GetPlusEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("+{0}" + id);
        return null;
    }
    public Combination GetNullEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("null" + id);
        return null;
    }
    public virtual void ResetPass12()
    {
        base.RecycleObjects();
    }
    /// <summary>
    /// Does not reset Entries, so previously stored ids will still be refused as duplicates
    /// afterwards.
    /// </summary>
    public override void ClearDirty()
    {
        base.RecycleObjects();
    }
    public override void WriteRecord(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("GamePrefab/ScenesLand/");
        }
    }
    public Combination GetFriendAbilityListEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("friendAbilityList" + id);
        return null;
    }
    /// <summary>
    /// This override forwards the text to base.OnExit rather than base.OnConnect. It then parses
    /// from row 0 up to RowLength(), so no row is skipped.
    /// </summary>
    public override void OnConnect(string tableText)
    {
        base.OnExit(tableText);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 0; row < table.RowLength(); row++)
        {
            int id = table.GetCell<int>(row, "SystemAbility");
            string description = table.GetCell<string>(row, "type");
            List<int> values = table.GetListCell<int>(row, "base移除类型===");
            Combination combination = new Combination(id, description, values);
            Singleton<ConfigStore>.Instance.ComparePayload(combination);
        }
        Debug.Log("node");
    }
    public virtual void ResetPass14()
    {
        base.RecycleObjects();
    }
    /// <summary>
    /// Same insertion rule, and the same InvalidCastException if given a non-Combination handler.
    /// </summary>
    public override void RegisterListener(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("mapDes");
        }
    }
    public virtual void AddLengthRatioEntry(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("lenghtRatio");
        }
    }
    public virtual void ResetPass15()
    {
        base.RecycleObjects();
    }
    public virtual void ResetPass16()
    {
        base.RecycleObjects();
    }
    /// <summary>
    /// A null result can mean the id never existed or was rejected as a duplicate of another
    /// table's id; the getter cannot distinguish these.
    /// </summary>
    public Combination GetAlbumPhotoEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("取得相册照片" + id);
        return null;
    }
    /// <summary>
    /// Only forwards to the base. The reset-style members call base.RecycleObjects directly, so any
    /// logic added to this override would not run through them.
    /// </summary>
    public override void RecycleObjects()
    {
        base.RecycleObjects();
    }
    /// <summary>
    /// Parses from row 1 with RowMax() as the bound, after forwarding the text to base.OnSave.
    /// </summary>
    public virtual void LoadLevelTable(string tableText)
    {
        base.OnSave(tableText);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 1; row < table.RowMax(); row++)
        {
            int id = table.GetCell<int>(row, "关卡读表完成");
            string description = table.GetCell<string>(row, "md5");
            List<int> values = table.GetListCell<int>(row, "\n");
            Combination combination = new Combination(id, description, values);
            Singleton<ConfigStore>.Instance.ComparePayload(combination);
        }
        Debug.Log("npc");
    }
    public Combination GetStorePanelEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("UILayer/StoreGetPanel" + id);
        return null;
    }
    public override void TransitionTo(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("isUnder");
        }
    }
    public Combination GetChapterRoleEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("UIPrefab/ChapterPre/Role" + id);
        return null;
    }
    /// <summary>
    /// Passes the text to base.OnResume and reads from row 0 up to RowQuantity().
    /// </summary>
    public virtual void LoadAnimationTable(string tableText)
    {
        base.OnResume(tableText);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 0; row < table.RowQuantity(); row++)
        {
            int id = table.GetCell<int>(row, "数据有误");
            string description = table.GetCell<string>(row, "动画读表完成");
            List<int> values = table.GetListCell<int>(row, "读表有问题，已有id");
            Combination combination = new Combination(id, description, values);
            Singleton<ConfigStore>.Instance.ComparePayload(combination);
        }
        Debug.Log("\n");
    }
    /// <summary>
    /// The one loader that forwards to the base method of its own name. It reads every row from 0
    /// up to RowSize().
    /// </summary>
    public override void OnInit(string tableText)
    {
        base.OnInit(tableText);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 0; row < table.RowSize(); row++)
        {
            int id = table.GetCell<int>(row, "skillId");
            string description = table.GetCell<string>(row, "des");
            List<int> values = table.GetListCell<int>(row, "combination");
            Combination combination = new Combination(id, description, values);
            Singleton<ConfigStore>.Instance.ComparePayload(combination);
        }
        Debug.Log("技能读表完成");
    }
    public Combination GetNodeEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("node" + id);
        return null;
    }
    /// <summary>
    /// Also forwards to base.OnResume, then loops from row 0 up to RowAmount(). Rows whose ids
    /// collide with earlier tables are rejected here as well.
    /// </summary>
    public override void OnDeactivate(string tableText)
    {
        base.OnResume(tableText);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 0; row < table.RowAmount(); row++)
        {
            int id = table.GetCell<int>(row, "UnLockEnd");
            string description = table.GetCell<string>(row, ",type=");
            List<int> values = table.GetListCell<int>(row, "Error !");
            Combination combination = new Combination(id, description, values);
            Singleton<ConfigStore>.Instance.ComparePayload(combination);
        }
        Debug.Log("");
    }
    public override void LoadSnapshot(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("name");
        }
    }
    /// <summary>
    /// Same first-wins insertion as the other add-style methods.
    /// </summary>
    public override void RetryHandler(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("data");
        }
    }
    public override void ResetState()
    {
        base.RecycleObjects();
    }
    public Combination GetColorEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("<color=#50B8CC></color>" + id);
        return null;
    }
    public Combination GetLeaveTriggerEntry(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        Debug.Log("离开触发" + id);
        return null;
    }
    /// <summary>
    /// Stores the item under the shared rule; the logged text on a duplicate is the only difference
    /// from ComparePayload.
    /// </summary>
    public override void QueueCommand(EventHandlerBase item)
    {
        base.ComparePayload(item);
        Combination entry = (Combination)item;
        if (!(Entries.ContainsKey(entry.Id)))
        {
            Entries.Add(entry.Id, entry);
        }
        else
        {
            Debug.LogError("Validation fail - resource event - itemId: Cannot be (null), empty or above 64 characters. String: ");
        }
    }
    /// <summary>
    /// Reads from row 0 up to RowMax(). The other RowMax loaders start at row 1, so this one also
    /// treats the first row as data.
    /// </summary>
    public virtual void LoadBusinessTable(string tableText)
    {
        base.OnSave(tableText);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 0; row < table.RowMax(); row++)
        {
            int id = table.GetCell<int>(row, "Validation fail - business event - itemType: Cannot contain other characters than A-z, 0-9, -_., ()!?. String: ");
            string description = table.GetCell<string>(row, "isEnd");
            List<int> values = table.GetListCell<int>(row, "StartAgain");
            Combination combination = new Combination(id, description, values);
            Singleton<ConfigStore>.Instance.ComparePayload(combination);
        }
        Debug.Log("读表有问题，已有id");
    }
    /// <summary>
    /// Forwards to base.OnActivate like the item loader and iterates from row 0 up to
    /// RowQuantity().
    /// </summary>
    public virtual void LoadEnergyTable(string tableText)
    {
        base.OnActivate(tableText);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(tableText);
        for (int row = 0; row < table.RowQuantity(); row++)
        {
            int id = table.GetCell<int>(row, "node");
            string description = table.GetCell<string>(row, "读表有问题，已有id");
            List<int> values = table.GetListCell<int>(row, "q");
            Combination combination = new Combination(id, description, values);
            Singleton<ConfigStore>.Instance.ComparePayload(combination);
        }
        Debug.Log("energyNum");
    }
    /// <summary>
    /// Like the other numbered reset members, this reaches base.RecycleObjects without going
    /// through this class's RecycleObjects override.
    /// </summary>
    public virtual void ResetPass18()
    {
        base.RecycleObjects();
    }
    public virtual void ResetPass19()
    {
        base.RecycleObjects();
    }
}
