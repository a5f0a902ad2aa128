/*
 * Holds user state for a data module: one current PersonRecord, a dictionary of PersonSummary
 * entries keyed by Id, and account id, name and token fields. Every Set* method writes one of two
 * shared fields and every Get* reads it back, so the differently named accessors are
 * interchangeable. The Load*Entries methods parse a LitJson array into entries, keep those whose
 * Remark equals Application.version, fall back to a fixed remark when none match, store the result
 * and ask the UI manager to show a panel if entries remain. The prompt methods store a record and
 * copy its Name and IdCardNumber into PlayerPrefs, and the message handlers parse JSON into the
 * account fields before raising an event. Attach must come first, because it registers OnUserLogin
 * and restores the saved name card; Run removes that handler.
 */
using System.Collections.Generic;
using UnityEngine;

public class UserDataController : ModuleBase {
    //账号ID
    private uint accountId;
    /// <summary>
    /// The single current record. LoadNameCard sets it to null when no saved "name" key exists, so
    /// readers of IdCardNumber fail until a record is set.
    /// </summary>
    private PersonRecord currentInfo;
    /// <summary>
    /// Null until a loader or setter assigns it, so every Get*Entries call returns null before the
    /// first load.
    /// </summary>
    private Dictionary<int, PersonSummary> entries;
    //账号名字
    private string accountName = "";
    private string token = "";
    /// <summary>
    /// Overwritten by each Load*Version method just before it requests the bulletin.
    /// </summary>
    private string versionCode = "";

    public UserDataController() {
    }

    /// <summary>
    /// Returns the stored reference, so adding to the returned dictionary changes the module's
    /// entries directly; the loaders depend on this when they fill the dictionary through a getter.
    /// </summary>
    public Dictionary<int, PersonSummary> Entries { get => entries; set => entries = value; }

    public PersonRecord CurrentInfo { get => currentInfo; set => currentInfo = value; }

    /// <summary>
    /// This and the next four setters all assign the same field. A loader that creates the
    /// dictionary with one of them and fills it through any getter is still working on that one
    /// dictionary.
    /// </summary>
    public void SetEntriesFromCache(Dictionary<int, PersonSummary> value) {
        entries = value;
    }
    public void SetFilteredEntries(Dictionary<int, PersonSummary> value) {
        entries = value;
    }
    public void ReplaceEntries(Dictionary<int, PersonSummary> value) {
        entries = value;
    }
    public void ResetEntries(Dictionary<int, PersonSummary> value) {
        entries = value;
    }
    public void SetEntries(Dictionary<int, PersonSummary> value) {
        entries = value;
    }
    /// <summary>
    /// These three getters return the same reference as Entries, never a copy or a filtered view.
    /// </summary>
    public Dictionary<int, PersonSummary> GetPendingEntries() {
        return entries;
    }
    public Dictionary<int, PersonSummary> GetFilteredEntries() {
        return entries;
    }
    public Dictionary<int, PersonSummary> GetAllEntries() {
        return entries;
    }

    /// <summary>
    /// These seven setters and the three getters below all share currentInfo, so any one of them
    /// replaces what every getter returns.
    /// </summary>
    public void SetCurrentInfo(PersonRecord value) {
        currentInfo = value;
    }
    public void SetSelectedInfoFromCache(PersonRecord value) {
        currentInfo = value;
    }
    public void SetSelectedInfo(PersonRecord value) {
        currentInfo = value;
    }
    public void SetActionInfo(PersonRecord value) {
        currentInfo = value;
    }
    public void SetPromptInfo(PersonRecord value) {
        currentInfo = value;
    }
    public void SetDataInfo(PersonRecord value) {
        currentInfo = value;
    }
    public void SetActiveInfo(PersonRecord value) {
        currentInfo = value;
    }
    public PersonRecord GetCurrentInfo() {
        return currentInfo;
    }
    public PersonRecord GetSelectedInfo() {
        return currentInfo;
    }
    public PersonRecord GetActiveInfo() {
        return currentInfo;
    }

    /// <summary>
    /// The record is stored first and then read back through a getter, so a null record throws on
    /// .Name. PlayerPrefs.SetString only changes Unity's preference store; it is written to disk on
    /// PlayerPrefs.Save or on a normal quit.
    /// </summary>
    public void SavePromptPrefs(PersonRecord record) {
        SetActiveInfo(record);
        PlayerPrefs.SetString("des", GetSelectedInfo().Name);
        PlayerPrefs.SetString("点击建筑=", GetSelectedInfo().IdCardNumber);
    }
    public void SelectMovePrompt(PersonRecord record) {
        // Writes under "name", the key LoadNameCard checks, so this call also decides whether the
        // next Attach restores a record.
        CurrentInfo = record;
        PlayerPrefs.SetString("name", GetActiveInfo().Name);
        PlayerPrefs.SetString("左右移动向量===", GetSelectedInfo().IdCardNumber);
    }
    public void SelectLeavePrompt(PersonRecord record) {
        SetActiveInfo(record);
        PlayerPrefs.SetString("离开触发", GetCurrentInfo().Name);
        PlayerPrefs.SetString("iconPath", GetCurrentInfo().IdCardNumber);
    }
    public void SelectRolePrompt(PersonRecord record) {
        SetPromptInfo(record);
        PlayerPrefs.SetString("被处理角色=", GetCurrentInfo().Name);
        PlayerPrefs.SetString("conditionNum", GetCurrentInfo().IdCardNumber);
    }
    public void SelectWinPrompt(PersonRecord record) {
        SetDataInfo(record);
        PlayerPrefs.SetString("w", GetCurrentInfo().Name);
        PlayerPrefs.SetString("spine", GetCurrentInfo().IdCardNumber);
    }
    public void SelectOpenPrompt(PersonRecord record) {
        SetActiveInfo(record);
        PlayerPrefs.SetString("open", GetCurrentInfo().Name);
        PlayerPrefs.SetString("", CurrentInfo.IdCardNumber);
    }
    public void SelectRemovePrompt(PersonRecord record) {
        SetActiveInfo(record);
        PlayerPrefs.SetString("移除细节技能=", GetActiveInfo().Name);
        PlayerPrefs.SetString("+{0}", GetActiveInfo().IdCardNumber);
    }
    /// <summary>
    /// Pairs with LoadNameCard: the "name" and "idcard" keys written here are the ones read back on
    /// Attach, which restores the same record.
    /// </summary>
    public void SaveNameCard(PersonRecord record) {
        CurrentInfo = record;
        PlayerPrefs.SetString("name", CurrentInfo.Name);
        PlayerPrefs.SetString("idcard", CurrentInfo.IdCardNumber);
    }

    /// <summary>
    /// The presence of "name" alone decides the outcome. "idcard" is read with GetString, which
    /// returns its default when the key is absent instead of throwing.
    /// </summary>
    private void LoadNameCard() {
        if (PlayerPrefs.HasKey("name")) {
            CurrentInfo = new PersonRecord { Name = PlayerPrefs.GetString("name"), IdCardNumber = PlayerPrefs.GetString("idcard") };
        } else {
            CurrentInfo = null;
        }
    }
    /// <summary>
    /// Same shape as LoadNameCard: one key is tested for presence and two other keys supply Name
    /// and IdCardNumber; when the tested key is absent the current record becomes null.
    /// </summary>
    private void LoadSpawnInfo() {
        if (PlayerPrefs.HasKey("--当前关卡")) {
            SetActiveInfo(new PersonRecord { Name = PlayerPrefs.GetString("isRemoteConfigsReady"), IdCardNumber = PlayerPrefs.GetString("调用Banner") });
        } else {
            SetSelectedInfo(null);
        }
    }
    private void LoadDimensionInfo() {
        if (PlayerPrefs.HasKey("")) {
            SetCurrentInfo(new PersonRecord { Name = PlayerPrefs.GetString("UILayer/NullPanel"), IdCardNumber = PlayerPrefs.GetString("") });
        } else {
            SetPromptInfo(null);
        }
    }

    /// <summary>
    /// data must be a JSON array whose elements carry id, name, content, order_index and version,
    /// mapped to Id, Name, Title, Age and Remark. int.Parse throws on non-integer id or
    /// order_index, and Dictionary.Add throws when two elements share an id.
    /// </summary>
    public void LoadBulletinEntries(LitJson.JsonData data) {
        Entries = new Dictionary<int, PersonSummary>();
        for (int i = 0; i < data.Count; i++) {
            PersonSummary info = new PersonSummary();
            info.Id = int.Parse(data[i]["id"].ToString());
            info.Name = data[i]["name"].ToString();
            info.Title = data[i]["content"].ToString();
            info.Age = int.Parse(data[i]["order_index"].ToString());
            info.Remark = data[i]["version"].ToString();
            Entries.Add(info.Id, info);
        }
        // Filtering by app version, for example: with Application.version "1.2.0" and remarks
        // {1:"1.2.0", 2:"1.0.0"}, only entry 1 is kept. With "1.3.0" nothing matches, so the
        // fallback below keeps entry 2.
        Dictionary<int, PersonSummary> abilitysTypeInfoDic = new Dictionary<int, PersonSummary>();
        foreach (var item in Entries) {
            if (item.Value.Remark == Application.version) {
                abilitysTypeInfoDic.Add(item.Key, item.Value);
            }
        }

        //没匹配到版本时 默认
        if (abilitysTypeInfoDic.Count == 0) {
            foreach (var item in Entries) {
                if (item.Value.Remark == "1.0.0") {
                    abilitysTypeInfoDic.Add(item.Key, item.Value);
                }

            }
        }
        // The unfiltered dictionary is dropped here; only the version-filtered entries remain
        // stored.
        Entries = abilitysTypeInfoDic;
        if (Entries.Count > 0) {
            // The panel opens only when at least one entry survives filtering. Otherwise Entries
            // is left as an empty dictionary, not null, and nothing is shown.
            MineNix.ManagerBase<MineNix.UIManager>.Instance().ShowUI(PanelType.BulletinPanel, null);
        }

    }

    /// <summary>
    /// Follows the bulletin pipeline with different element keys and a different fallback remark.
    /// It starts at index 0 and shows its panel when the filtered set is not empty.
    /// </summary>
    public void LoadRoleShowEntries(LitJson.JsonData data) {
        SetEntries(new Dictionary<int, PersonSummary>());

        for (int i = 0; i < data.Count; i++) {
            PersonSummary info = new PersonSummary();
            info.Id = int.Parse(data[i]["掉坑完成"].ToString());
            info.Name = data[i]["One"].ToString();
            info.Title = data[i]["UILayer/NullPanel"].ToString();
            info.Age = int.Parse(data[i]["GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW"].ToString());
            info.Remark = data[i]["\\n"].ToString();
            GetAllEntries().Add(info.Id, info);
        }
        Dictionary<int, PersonSummary> abilitysTypeInfoDic = new Dictionary<int, PersonSummary>();
        foreach (var item in Entries) {
            if (item.Value.Remark == Application.version) {
                abilitysTypeInfoDic.Add(item.Key, item.Value);
            }
        }

        //没匹配到版本时 默认
        if (abilitysTypeInfoDic.Count == 0) {
            foreach (var item in Entries) {
                if (item.Value.Remark == "fly") {
                    abilitysTypeInfoDic.Add(item.Key, item.Value);
                }

            }
        }
        SetEntries(abilitysTypeInfoDic);
        if (GetFilteredEntries().Count > 0) {
            MineNix.ManagerBase<MineNix.UIManager>.Instance().ShowUI(PanelType.GetRoleShowPanel, null);
        }

    }

    /// <summary>
    /// Same parse-filter-store pipeline, except the loop starts at index 1, so the first array
    /// element is never parsed; an array of one element leaves the dictionary empty and shows no
    /// panel.
    /// </summary>
    public void LoadDateEntries(LitJson.JsonData data) {

        SetEntries(new Dictionary<int, PersonSummary>());

        for (int i = 1; i < data.Count; i++) {
            PersonSummary petInfoJson = new PersonSummary();
            petInfoJson.Id = int.Parse(data[i]["1900-01-01"].ToString());
            petInfoJson.Name = data[i]["name"].ToString();
            petInfoJson.Title = data[i][" values. It has "].ToString();
            petInfoJson.Age = int.Parse(data[i][""].ToString());
            petInfoJson.Remark = data[i]["读表有问题"].ToString();
            GetAllEntries().Add(petInfoJson.Id, petInfoJson);
        }
        Dictionary<int, PersonSummary> abilitysTypeInfoDic = new Dictionary<int, PersonSummary>();
        // GetFilteredEntries returns the dictionary just filled through GetAllEntries, since both
        // read the same field.
        foreach (var item in GetFilteredEntries()) {
            if (item.Value.Remark == Application.version) {
                abilitysTypeInfoDic.Add(item.Key, item.Value);
            }
        }
        if (abilitysTypeInfoDic.Count == 0) {
            foreach (var item in GetFilteredEntries()) {
                if (item.Value.Remark == "bgm==") {
                    abilitysTypeInfoDic.Add(item.Key, item.Value);
                }

            }
        }

        SetFilteredEntries(abilitysTypeInfoDic);
        if (GetPendingEntries().Count > 0) {
            MineNix.ManagerBase<MineNix.UIManager>.Instance().ShowUI(PanelType.DayVideoPanel, null);
        }

    }

    /// <summary>
    /// Also skips element 0. The dictionary is created with SetEntriesFromCache and filled through
    /// Entries, both on the shared field.
    /// </summary>
    public void LoadHeroEntries(LitJson.JsonData data) {
        SetEntriesFromCache(new Dictionary<int, PersonSummary>());
        for (int i = 1; i < data.Count; i++) {
            PersonSummary petInfoJson = new PersonSummary();
            petInfoJson.Id = int.Parse(data[i]["item"].ToString());
            petInfoJson.Name = data[i]["GamePrefab/RolePrefab/RoleDeadF4"].ToString();
            petInfoJson.Title = data[i]["rockRatio"].ToString();
            petInfoJson.Age = int.Parse(data[i]["unity "].ToString());
            petInfoJson.Remark = data[i]["getRemoteConfigsContentAsString"].ToString();
            Entries.Add(petInfoJson.Id, petInfoJson);
        }
        Dictionary<int, PersonSummary> abilitysTypeInfoDic = new Dictionary<int, PersonSummary>();
        foreach (var item in GetFilteredEntries()) {
            if (item.Value.Remark == Application.version) {
                abilitysTypeInfoDic.Add(item.Key, item.Value);
            }
        }

        if (abilitysTypeInfoDic.Count == 0) {
            foreach (var item in GetFilteredEntries()) {
                if (item.Value.Remark == "limitSpeed") {
                    abilitysTypeInfoDic.Add(item.Key, item.Value);
                }

            }
        }
        SetFilteredEntries(abilitysTypeInfoDic);
        // This check runs after SetFilteredEntries, so it counts the filtered result.
        if (GetAllEntries().Count > 0) {
            MineNix.ManagerBase<MineNix.UIManager>.Instance().ShowUI(PanelType.Null, null);
        }

    }

    /// <summary>
    /// Also skips element 0. The new dictionary is created and filled through differently named
    /// accessors that all read and write the same field.
    /// </summary>
    public void LoadAbilityEntries(LitJson.JsonData data) {
        SetFilteredEntries(new Dictionary<int, PersonSummary>());

        for (int i = 1; i < data.Count; i++) {
            PersonSummary petInfoJson = new PersonSummary();
            petInfoJson.Id = int.Parse(data[i]["abilityNum"].ToString());
            petInfoJson.Name = data[i]["gotcoinEffect"].ToString();
            petInfoJson.Title = data[i]["land"].ToString();
            petInfoJson.Age = int.Parse(data[i]["name"].ToString());
            petInfoJson.Remark = data[i]["AtlasUI/ResUISprites"].ToString();
            GetFilteredEntries().Add(petInfoJson.Id, petInfoJson);
        }
        Dictionary<int, PersonSummary> abilitysTypeInfoDic = new Dictionary<int, PersonSummary>();
        foreach (var item in GetFilteredEntries()) {
            if (item.Value.Remark == Application.version) {
                abilitysTypeInfoDic.Add(item.Key, item.Value);
            }
        }
        if (abilitysTypeInfoDic.Count == 0) {
            // The fallback reads GetPendingEntries, which here is still the unfiltered dictionary
            // filled above.
            foreach (var item in GetPendingEntries()) {
                if (item.Value.Remark == "") {
                    abilitysTypeInfoDic.Add(item.Key, item.Value);
                }

            }
        }

        ReplaceEntries(abilitysTypeInfoDic);
        if (GetPendingEntries().Count > 0) {
            MineNix.ManagerBase<MineNix.UIManager>.Instance().ShowUI(PanelType.SkillPanel, null);
        }

    }

    /// <summary>
    /// Skips element 0 like the others, but the panel condition below requires more than one
    /// surviving entry.
    /// </summary>
    public void LoadNextEntries(LitJson.JsonData data) {
        ResetEntries(new Dictionary<int, PersonSummary>());

        for (int i = 1; i < data.Count; i++) {
            PersonSummary petInfoJson = new PersonSummary();
            petInfoJson.Id = int.Parse(data[i]["true"].ToString());
            petInfoJson.Name = data[i]["此UI已被加载过:"].ToString();
            petInfoJson.Title = data[i]["GamePrefab/Build/brand"].ToString();
            petInfoJson.Age = int.Parse(data[i]["typeName"].ToString());
            petInfoJson.Remark = data[i]["spendTime"].ToString();
            GetPendingEntries().Add(petInfoJson.Id, petInfoJson);
        }
        Dictionary<int, PersonSummary> abilitysTypeInfoDic = new Dictionary<int, PersonSummary>();
        foreach (var item in GetAllEntries()) {
            if (item.Value.Remark == Application.version) {
                abilitysTypeInfoDic.Add(item.Key, item.Value);
            }
        }
        if (abilitysTypeInfoDic.Count == 0) {
            foreach (var item in GetAllEntries()) {
                if (item.Value.Remark == "获得下一个") {
                    abilitysTypeInfoDic.Add(item.Key, item.Value);
                }

            }
        }
        Entries = abilitysTypeInfoDic;
        // Needs at least two entries: with exactly one filtered entry the data is stored but
        // GetProp is not shown.
        if (Entries.Count > 1) {
            MineNix.ManagerBase<MineNix.UIManager>.Instance().ShowUI(PanelType.GetProp, null);
        }

    }

    /// <summary>
    /// 请求公告
    /// </summary>
    public void LoadLastVersion(LitJson.JsonData data) {
        // Reads one field from the response, keeps it in versionCode, then asks the HttpTools
        // component on the game manager for the bulletin.
        string pi = data["lastVersion"].ToString();
        versionCode = pi;
        MineNix.ManagerBase<MineNix.GameManager>.Instance().GetComponent<MineNix.HttpTools>().GetBulletin();
    }
    /// <summary>
    /// This and the next three loaders repeat LoadLastVersion with a different JSON key; each one
    /// overwrites versionCode and requests the bulletin again.
    /// </summary>
    public void LoadFriendAbilityVersion(LitJson.JsonData data) {
        string pi = data["无此好友能力ID"].ToString();
        versionCode = pi;
        MineNix.ManagerBase<MineNix.GameManager>.Instance().GetComponent<MineNix.HttpTools>().GetBulletin();
    }
    public void LoadChangeVersion(LitJson.JsonData data) {
        string pi = data["changeNum"].ToString();
        versionCode = pi;
        MineNix.ManagerBase<MineNix.GameManager>.Instance().GetComponent<MineNix.HttpTools>().GetBulletin();
    }
    public void LoadNameVersion(LitJson.JsonData data) {
        string pi = data["name"].ToString();
        versionCode = pi;
        MineNix.ManagerBase<MineNix.GameManager>.Instance().GetComponent<MineNix.HttpTools>().GetBulletin();
    }
    public void LoadHttpVersion(LitJson.JsonData data) {
        string pi = data["读表有问题，已有id"].ToString();
        versionCode = pi;
        MineNix.ManagerBase<MineNix.GameManager>.Instance().GetComponent<MineNix.HttpTools>().GetBulletin();
    }

    /// <summary>
    /// Passes the current record's IdCardNumber to AdultVerification.StartAddTime on the active
    /// game manager. CurrentInfo must already be set by LoadNameCard, SaveNameCard or a setter, or
    /// this throws.
    /// </summary>
    public void ShowAdultCheck() {
        ManagerLocator.ActiveGameManager.GetComponent<AdultVerification>().StartAddTime(CurrentInfo.IdCardNumber);
    }
    /// <summary>
    /// Same call, but it looks up the game manager through GetGameManager instead of the
    /// ActiveGameManager property.
    /// </summary>
    public void ShowAdultCheckOnMain() {
        ManagerLocator.GetGameManager().GetComponent<AdultVerification>().StartAddTime(CurrentInfo.IdCardNumber);
    }
    public void ShowAdultCheckForSelected() {
        ManagerLocator.GetGameManager().GetComponent<AdultVerification>().StartAddTime(CurrentInfo.IdCardNumber);
    }
    public void ShowAdultCheckForActive() {
        ManagerLocator.ActiveGameManager.GetComponent<AdultVerification>().StartAddTime(CurrentInfo.IdCardNumber);
    }
    public void StartAdultTimer() {
        ManagerLocator.ActiveGameManager.GetComponent<AdultVerification>().StartAddTime(CurrentInfo.IdCardNumber);
    }

    /// <summary>
    /// Each handler below follows one pattern: it parses data.ToString() as JSON, assigns
    /// accountId, accountName and token, and only then raises an event. This one uses
    /// BroadcastMessage, while the others use TriggerMessage or SendMessage.
    /// </summary>
    private void OnGoldData(object data) {
        LitJson.JsonData jsonObj = LitJson.JsonMapper.ToObject(data.ToString());
        accountId = uint.Parse(jsonObj["goldNum"].ToString());
        accountName = jsonObj["land"].ToString();
        token = jsonObj["chapterId"].ToString();
        MineNix.MessageManager.Instance().BroadcastMessage(GameEventId.Event_Data_UserUpdate);
        Debug.Log("AtlasUI/RoleIconSprites");
    }
    private void OnAdData(object data) {
        LitJson.JsonData jsonObj = LitJson.JsonMapper.ToObject(data.ToString());
        accountId = uint.Parse(jsonObj["Validation fail - ad event - adType: Ad type was unsupported value."].ToString());
        accountName = jsonObj["([a-z0-9A-Z_]+?).assetbundle"].ToString();
        token = jsonObj["order_index"].ToString();
        MineNix.MessageManager.Instance().TriggerMessage(GameEventId.Event_Data_UserUpdate);
        Debug.Log("name");
    }
    /// <summary>
    /// Sends Net_UserLogin after updating the fields, the same event OnUserLogin is registered for
    /// in Attach.
    /// </summary>
    private void OnDataUpdate(object data) {
        LitJson.JsonData jsonObj = LitJson.JsonMapper.ToObject(data.ToString());
        accountId = uint.Parse(jsonObj["fatigueNum"].ToString());
        accountName = jsonObj["addResourceEvent"].ToString();
        token = jsonObj["loading"].ToString();
        MineNix.MessageManager.Instance().SendMessage(GameEventId.Net_UserLogin);
        Debug.Log("释放2次=");
    }
    private void OnAdUpdate(object data) {
        LitJson.JsonData jsonObj = LitJson.JsonMapper.ToObject(data.ToString());
        accountId = uint.Parse(jsonObj["voiceOne"].ToString());
        accountName = jsonObj["satgeIcon"].ToString();
        token = jsonObj["e"].ToString();
        MineNix.MessageManager.Instance().TriggerMessage(GameEventId.Net_UserLogin);
        Debug.Log("\n");
    }
    private void OnBuildUpdate(object data) {
        LitJson.JsonData jsonObj = LitJson.JsonMapper.ToObject(data.ToString());
        accountId = uint.Parse(jsonObj["读表有问题，已有id"].ToString());
        accountName = jsonObj[" "].ToString();
        token = jsonObj["name"].ToString();
        MineNix.MessageManager.Instance().TriggerMessage(GameEventId.Event_Data_UserUpdate);
        Debug.Log("GamePrefab/Build/buildObj/");
    }
    private void OnDimensionUpdate(object data) {
        LitJson.JsonData jsonObj = LitJson.JsonMapper.ToObject(data.ToString());
        accountId = uint.Parse(jsonObj["1900-01-01"].ToString());
        accountName = jsonObj["Validation failed - custom dimension01 - value cannot be empty."].ToString();
        token = jsonObj["1.0.0"].ToString();
        MineNix.MessageManager.Instance().TriggerMessage(GameEventId.Event_Data_UserUpdate);
        Debug.Log("triggerType");
    }
    private void OnSpawnData(object data) {
        LitJson.JsonData jsonObj = LitJson.JsonMapper.ToObject(data.ToString());
        accountId = uint.Parse(jsonObj["null"].ToString());
        accountName = jsonObj["GamePrefab/ScenesItem/"].ToString();
        token = jsonObj["readImei"].ToString();
        MineNix.MessageManager.Instance().SendMessage(GameEventId.Event_Data_UserUpdate);
        Debug.Log("isOn");
    }
    /// <summary>
    /// Expects "accountId", "accountName" and "token" in the payload. A failing uint.Parse throws
    /// before any field changes, so no update event is sent and no field is half-written.
    /// </summary>
    private void OnUserLogin(object data) {
        LitJson.JsonData jsonObj = LitJson.JsonMapper.ToObject(data.ToString());
        accountId = uint.Parse(jsonObj["accountId"].ToString());
        accountName = jsonObj["accountName"].ToString();
        token = jsonObj["token"].ToString();
        // Sent only after all three fields are assigned, so handlers of the update event run
        // against the new values.
        MineNix.MessageManager.Instance().SendMessage(GameEventId.Event_Data_UserUpdate);
        Debug.Log("账户信息更新");
    }

    /// <summary>
    /// base.Attach runs first, then OnUserLogin is registered, then the saved name card is loaded
    /// so CurrentInfo reflects the stored preferences once attaching is done.
    /// </summary>
    public override void Attach(MineNix.DataManager dataManager) {
        base.Attach(dataManager);
        MineNix.MessageManager.Instance().Register(GameEventId.Net_UserLogin, OnUserLogin);
        LoadNameCard();
    }
    /// <summary>
    /// Undoes the registration from Attach; login messages received later no longer reach
    /// OnUserLogin.
    /// </summary>
    public override void Run() {
        MineNix.MessageManager.Instance().Remove(GameEventId.Net_UserLogin, OnUserLogin);
    }
    /// <summary>
    /// 注册消息事件。
    /// </summary>
    public virtual void RegisterLoginHandler(MineNix.DataManager dataManager) {
        base.Attach(dataManager);
        MineNix.MessageManager.Instance().Register(GameEventId.Net_UserLogin, OnGoldData);
        LoadNameCard();
    }
    /// <summary>
    /// 移除消息事件。
    /// </summary>
    public virtual void UnregisterGoldHandler() {
        MineNix.MessageManager.Instance().Remove(GameEventId.Net_UserLogin, OnGoldData);
    }
    public virtual void RegisterDataUpdate() {
        // Calls RemoveClientListenerWhenShared for OnDataUpdate on the user update event; nothing
        // is registered here.
        MineNix.MessageManager.Instance().RemoveClientListenerWhenShared(GameEventId.Event_Data_UserUpdate, OnDataUpdate);
    }
    public virtual void UnregisterLoginDataHandler() {
        // Removes OnUserLogin exactly as Run does.
        MineNix.MessageManager.Instance().Remove(GameEventId.Net_UserLogin, OnUserLogin);
    }
    public virtual void UnregisterBuildHandler() {
        MineNix.MessageManager.Instance().Remove(GameEventId.Event_Data_UserUpdate, OnBuildUpdate);
    }
    /// <summary>
    /// Registers through AddClientCallback instead of Register, then restores the record with
    /// LoadSpawnInfo instead of LoadNameCard.
    /// </summary>
    public virtual void RegisterSpawnHandler(MineNix.DataManager dataManager) {
        base.Attach(dataManager);
        MineNix.MessageManager.Instance().AddClientCallback(GameEventId.Net_UserLogin, OnSpawnData);
        LoadSpawnInfo();
    }
    /// <summary>
    /// Attaches, registers OnDimensionUpdate for the login event and loads the record.
    /// OnDimensionUpdate raises the update event itself.
    /// </summary>
    public virtual void RegisterDimensionHandler(MineNix.DataManager dataManager) {
        base.Attach(dataManager);
        MineNix.MessageManager.Instance().Register(GameEventId.Net_UserLogin, OnDimensionUpdate);
        LoadDimensionInfo();
    }
    public virtual void RegisterAdHandler() {
        // Calls RemoveClientListenerWhenShared for OnAdUpdate, the same pattern as
        // RegisterDataUpdate.
        MineNix.MessageManager.Instance().RemoveClientListenerWhenShared(GameEventId.Event_Data_UserUpdate, OnAdUpdate);
    }
    public virtual void UnregisterAdHandler() {
        // Removes OnAdUpdate from the user update event with a plain Remove.
        MineNix.MessageManager.Instance().Remove(GameEventId.Event_Data_UserUpdate, OnAdUpdate);
    }
    public virtual void UnregisterAdDataHandler() {
        MineNix.MessageManager.Instance().Remove(GameEventId.Event_Data_UserUpdate, OnAdData);
    }
}
