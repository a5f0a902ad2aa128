/*
 * Holds store configuration rows in a dictionary keyed by store ID, filled from CSV text. Each
 * loader parses its text with ConfigTable5, reads one ConfigRow2 per row, and passes the row to
 * ComparePayload on Singleton<GameConfigTable2>.Instance, which adds it under its StoreId. The
 * many add methods share one rule: the first row for an ID is kept, and a later duplicate only
 * logs an error. Lookups go through FindStoreById or the getters, all of which read the same
 * storeDict. The reset-style methods only call base.RecycleObjects, so the dictionary keeps its
 * entries between loads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Table object used as a singleton; rows reach the table through
/// Singleton&lt;GameConfigTable2&gt;.Instance, so loading only fills this object's dictionary when
/// it is that instance.
/// </summary>
public class GameConfigTable2 : Singleton<GameConfigTable2>
{
    /// <summary>
    /// Private, so base methods such as RecycleObjects cannot clear it; entries stay until this
    /// object is gone, and loading the same data again logs one duplicate error per row.
    /// </summary>
    Dictionary<int, ConfigRow2> storeDict = new Dictionary<int, ConfigRow2>();
    /// <summary>
    /// Same insert-if-absent pattern as ComparePayload, apart from the log text, except that it
    /// calls base.ComparePayload directly, so the row is added here only once.
    /// </summary>
    public override void AttachChild(EventHandlerBase item)
    {
        // The base hook runs before the cast, so a non-ConfigRow2 item reaches the base class and
        // then throws InvalidCastException on the next line.
        base.ComparePayload(item);
        ConfigRow2 data = (ConfigRow2)item;
        // Insert-if-absent: with two rows for StoreId 3, the first is stored and the second only
        // logs, so lookups of 3 return the first row.
        if (!storeDict.ContainsKey(data.StoreId))
        {
            storeDict.Add(data.StoreId, data);
        }
        else
        {
            // A duplicate is reported and then dropped; nothing is overwritten and nothing is
            // thrown.
            Debug.LogError("iconPath");
        }
    }
    /// <summary>
    /// Returns the live dictionary, not a copy; anything a caller adds or removes changes the table
    /// itself.
    /// </summary>
    public Dictionary<int, ConfigRow2> GetItems()
    {
        return storeDict;
    }
    /// <summary>
    /// Another entry point with the same duplicate rule and first-row-wins result as AttachChild.
    /// </summary>
    public override void SetState(EventHandlerBase item)
    {
        base.ComparePayload(item);
        ConfigRow2 data = (ConfigRow2)item;
        if (!storeDict.ContainsKey(data.StoreId))
        {
            storeDict.Add(data.StoreId, data);
        }
        else
        {
            Debug.LogError("item");
        }
    }



    /// <summary>
    /// Like the other reset-style methods, it only forwards to base.RecycleObjects and leaves
    /// storeDict as it is.
    /// </summary>
    public virtual void ResetState3()
    {
        base.RecycleObjects();
    }

    public virtual void ClearState()
    {
        base.RecycleObjects();
    }

    /// <summary>
    /// Same insert-if-absent body as AttachChild; only the logged message differs.
    /// </summary>
    public virtual void AddNode(EventHandlerBase item)
    {
        base.ComparePayload(item);
        ConfigRow2 data = (ConfigRow2)item;
        if (!storeDict.ContainsKey(data.StoreId))
        {
            storeDict.Add(data.StoreId, data);
        }
        else
        {
            Debug.LogError("nodeId");
        }
    }
    /// <summary>
    /// Same dictionary object that GetItems, GetNodeMap and GetStoreMap return.
    /// </summary>
    public Dictionary<int, ConfigRow2> GetNodes()
    {
        return storeDict;
    }

    /// <summary>
    /// Only forwards to base.RecycleObjects; it does not parse anything.
    /// </summary>
    public override void DecodeHeader()
    {
        base.RecycleObjects();
    }

    public Dictionary<int, ConfigRow2> GetNodeMap()
    {
        return storeDict;
    }

    /// <summary>
    /// Does not clear storeDict before a load, so rows from an earlier load keep their IDs.
    /// </summary>
    public virtual void PrepareLoad()
    {
        base.RecycleObjects();
    }

    /// <summary>
    /// Same insert-if-absent body as AttachChild.
    /// </summary>
    public virtual void AddNodeEntry(EventHandlerBase item)
    {
        base.ComparePayload(item);
        ConfigRow2 data = (ConfigRow2)item;
        if (!storeDict.ContainsKey(data.StoreId))
        {
            storeDict.Add(data.StoreId, data);
        }
        else
        {
            Debug.LogError("node");
        }
    }

    /// <summary>
    /// Central insert that every loader in this class calls for each parsed row; the base call runs
    /// first and the row is added only when its StoreId is new.
    /// </summary>
    public override void ComparePayload(EventHandlerBase item)
    {
        // Calls the base version, not this override, so there is no recursion and no second
        // insert.
        base.ComparePayload(item);
        ConfigRow2 data = (ConfigRow2)item;
        if (!storeDict.ContainsKey(data.StoreId))
        {
            storeDict.Add(data.StoreId, data);
        }
        else
        {
            Debug.LogError("读表有问题，已有id");
        }
    }

    public override void WarmUp()
    {
        base.RecycleObjects();
    }

    /// <summary>
    /// Loader that starts the row loop at index 1, so row 0 of the parsed table is never read.
    /// </summary>
    public override void OnEnter(String data)
    {
        // The base hook receives the raw text before any parsing here.
        base.OnConnect(data);

        ConfigTable5 jsonData = new ConfigTable5();
        // Parsing happens into a new local ConfigTable5 on each call, so nothing from a previous
        // load is reused.
        jsonData.LoadCsvRowTable(data);

        // With a count of 4 the loop reads rows 1, 2 and 3: three rows.
        for (int i = 1; i < jsonData.GEOFCMOOOCB(); i++)
        {
            int storeId = jsonData.GetCell<int>(i, "com.album.downloadandinstallapk.Downloadandinstallapk");
            int name = jsonData.GetCell<int>(i, "readImei");
            int type = jsonData.GetCell<int>(i, "无此好友能力ID");
            int typeName = jsonData.GetCell<int>(i, "interimList");
            string resName = jsonData.GetCell<string>(i, "异常");

            List<String> backPath = jsonData.GetListCell<String>(i, "Initializing with custom id: ");
            List<String> backAnPath = jsonData.GetListCell<String>(i, "</color>");
            List<int> abilityList = jsonData.GetListCell<int>(i, "/Assetbundle/Assets/");
            List<int> costList = jsonData.GetListCell<int>(i, "此场景未添加遮罩");
            List<int> costItemList = jsonData.GetListCell<int>(i, "local");
            List<int> costItemNumList = jsonData.GetListCell<int>(i, "ability");
            List<int> clothList = jsonData.GetListCell<int> (i, "iconPath");
            int itemId = jsonData.GetCell<int>(i, "读表有问题，已有id");
            int itemNum = jsonData.GetCell<int>(i, "resName");
            int timeHang = jsonData.GetCell<int>(i, " validation failed: array cannot exceed ");
            List<string> brandList = jsonData.GetListCell<string>(i, "Error getting Settings in InitAPI: ");

            // Argument order matters: the third and fourth ints become Kind and KindName, and
            // every list is stored as the same reference the parser returned.
            ConfigRow2 config = new ConfigRow2(storeId, name, type, typeName, resName, backPath, backAnPath, abilityList, costList, costItemList, costItemNumList, clothList, itemId, itemNum, timeHang, brandList);
            // Goes through the singleton instance, so rows land in that instance's dictionary and
            // duplicates there are only logged.
            Singleton<GameConfigTable2>.Instance.ComparePayload(config);
        }
        Debug.Log("todayTotal");
    }

    public virtual void UnloadTable()
    {
        base.RecycleObjects();
    }

    /// <summary>
    /// Loader whose loop starts at 0, so unlike most loaders here it also reads row 0.
    /// </summary>
    public override void OnInit(string data)
    {
        // Runs the base OnInit with the same text before this class parses it.
        base.OnInit(data);

        ConfigTable5 jsonData = new ConfigTable5();
        jsonData.LoadCsvRowTable(data);

        // With a count of 4 this reads rows 0 to 3, one row more than the loaders that start at 1.
        for (int i = 0; i < jsonData.GEOFCMOOOCB(); i++)
        {
            int id = jsonData.GetCell<int>(i, "storeId");
            int name = jsonData.GetCell<int>(i, "name");
            int type = jsonData.GetCell<int>(i, "type");
            int typeName = jsonData.GetCell<int>(i, "typeName");
            string resName = jsonData.GetCell<string>(i, "resName");

            List<String> backPath = jsonData.GetListCell<String>(i, "backPath");
            List<String> backAnPath = jsonData.GetListCell<String>(i, "backAnPath");
            List<int> abilityList = jsonData.GetListCell<int>(i, "ability");
            List<int> costList = jsonData.GetListCell<int>(i, "costMoney");
            List<int> costItemList = jsonData.GetListCell<int>(i, "costItem");
            List<int> costItemNumList = jsonData.GetListCell<int>(i, "costItemNum");
            List<int> clothList = jsonData.GetListCell<int>(i, "clothIdList");
            int itemId = jsonData.GetCell<int>(i, "itemId");
            int itemNum = jsonData.GetCell<int>(i, "itemNum");
            int timeHang = jsonData.GetCell<int>(i, "timeHang");
            List<string> brandList = jsonData.GetListCell<string>(i, "storeBrand");
            // Column storeId becomes StoreId, the key in storeDict; rows that repeat an earlier ID
            // are dropped by ComparePayload.
            ConfigRow2 config = new ConfigRow2(id, name, type, typeName, resName, backPath, backAnPath, abilityList, costList, costItemList, costItemNumList, clothList, itemId, itemNum, timeHang, brandList);
            Singleton<GameConfigTable2>.Instance.ComparePayload(config);
        }
        // Logged once the loop ends, whether or not any rows were dropped as duplicates.
        Debug.Log("服装店读表完成");
    }
    /// <summary>
    /// Same live dictionary as the other getters.
    /// </summary>
    public Dictionary<int, ConfigRow2> GetStoreMap()
    {
        return storeDict;
    }
    /// <summary>
    /// Only forwards to base.RecycleObjects.
    /// </summary>
    public override void MeasureLatency()
    {
        base.RecycleObjects();
    }

    /// <summary>
    /// Same insert-if-absent body as AttachChild.
    /// </summary>
    public virtual void AddLayerEntry(EventHandlerBase item)
    {
        base.ComparePayload(item);
        ConfigRow2 data = (ConfigRow2)item;
        if (!storeDict.ContainsKey(data.StoreId))
        {
            storeDict.Add(data.StoreId, data);
        }
        else
        {
            Debug.LogError("x4");
        }
    }

    /// <summary>
    /// Adds nothing to the base behaviour; every reset-style method in this class ends up here.
    /// </summary>
    public override void RecycleObjects()
    {
        base.RecycleObjects();
    }
    /// <summary>
    /// Same parse-and-insert pattern as OnEnter, but the row count comes from RowCount and the base
    /// hook is OnDisconnect.
    /// </summary>
    public override void OnLoad(string data)
    {
        base.OnDisconnect(data);

        ConfigTable5 jsonData = new ConfigTable5();
        jsonData.LoadCsvRowTable(data);

        // Starts at 1, so row 0 is left out.
        for (int i = 1; i < jsonData.RowCount(); i++)
        {
            int id = jsonData.GetCell<int>(i, "UILayer/GetRoleShowPanel");
            int name = jsonData.GetCell<int>(i, "已关闭");
            int type = jsonData.GetCell<int>(i, "freedSkillId==");
            int typeName = jsonData.GetCell<int>(i, "声音读表完成");
            string resName = jsonData.GetCell<string>(i, "icon");
            List<String> backPath = jsonData.GetListCell<String>(i,"Role/Skin/");
            List<String> backAnPath = jsonData.GetListCell<String>(i, "xingxingpaobu");
            List<int> abilityList = jsonData.GetListCell<int>(i, "此场景未添加遮罩");
            List<int> costList = jsonData.GetListCell<int>(i, "UILayer/SeleTipPanel");
            List<int> costItemList = jsonData.GetListCell<int>(i, "GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW");
            List<int> costItemNumList = jsonData.GetListCell<int>(i, "addProgressionEvent");
            List<int> clothList = jsonData.GetListCell<int>(i, "细节ID=");
            int itemId = jsonData.GetCell<int>(i, "CallAndroidDownloadAndInstallApkForced");
            int itemNum = jsonData.GetCell<int>(i, "UILayer/StoreGetPanel");
            int timeHang = jsonData.GetCell<int>(i, "region");
            List<string> brandList = jsonData.GetListCell<string>(i, "DelayEffect");
            ConfigRow2 config = new ConfigRow2(id, name, type, typeName, resName, backPath, backAnPath, abilityList, costList, costItemList, costItemNumList, clothList, itemId, itemNum, timeHang, brandList);
            Singleton<GameConfigTable2>.Instance.ComparePayload(config);
        }
        Debug.Log("\"}");
    }

    /// <summary>
    /// Same pattern again, with the base hook OnTick and the row count from RowQuantity.
    /// </summary>
    public override void OnStop(string data)
    {
        base.OnTick(data);

        ConfigTable5 jsonData = new ConfigTable5();
        jsonData.LoadCsvRowTable(data);

        // Starts at 1, so row 0 is left out.
        for (int i = 1; i < jsonData.RowQuantity(); i++)
        {
            int id = jsonData.GetCell<int>(i, "isUnder");
            int name = jsonData.GetCell<int>(i, "addAdEvent");
            int type = jsonData.GetCell<int>(i, "clothIdList");
            int typeName = jsonData.GetCell<int>(i, "skillDes");
            string resName = jsonData.GetCell<string>(i, "连接建立成功。。。......");

            // This call and the brandList call below pass the same empty column name, so both
            // lists come from the same lookup.
            List<String> backPath = jsonData.GetListCell<String>(i, "");
            List<String> backAnPath = jsonData.GetListCell<String>(i, "x4");
            List<int> abilityList = jsonData.GetListCell<int>(i, "UI");
            List<int> costList = jsonData.GetListCell<int>(i, "人物丢了");
            List<int> costItemList = jsonData.GetListCell<int>(i, "limitSpeed");
            List<int> costItemNumList = jsonData.GetListCell<int>(i, "加载页面提示读表完成");
            List<int> clothList = jsonData.GetListCell<int>(i, "     ");
            int itemId = jsonData.GetCell<int>(i, "SLGRoleCtrl");
            int itemNum = jsonData.GetCell<int>(i, "\"}");
            int timeHang = jsonData.GetCell<int>(i, "https://eid.shumaidata.com/eid/check");
            List<string> brandList = jsonData.GetListCell<string>(i, "");
            ConfigRow2 config = new ConfigRow2(id, name, type, typeName, resName, backPath, backAnPath, abilityList, costList, costItemList, costItemNumList, clothList, itemId, itemNum, timeHang, brandList);
            Singleton<GameConfigTable2>.Instance.ComparePayload(config);
        }
        Debug.Log("boxRatio");
    }





    /// <summary>
    /// Same insert-if-absent body as AttachChild.
    /// </summary>
    public override void RetryHandler(EventHandlerBase item)
    {
        base.ComparePayload(item);
        ConfigRow2 data = (ConfigRow2)item;
        if (!storeDict.ContainsKey(data.StoreId))
        {
            storeDict.Add(data.StoreId, data);
        }
        else
        {
            Debug.LogError("h");
        }
    }

    /// <summary>
    /// Only forwards to base.RecycleObjects.
    /// </summary>
    public virtual void FlushPending()
    {
        base.RecycleObjects();
    }
    /// <summary>
    /// Looks up one store; callers must handle the null it returns for unknown IDs.
    /// </summary>
    public ConfigRow2 FindStoreById(int storeId)
    {
        // The ContainsKey check comes first so the indexer never throws KeyNotFoundException.
        if (storeDict.ContainsKey(storeId))
        {
            return storeDict[storeId];
        }
        else
        {
            // A missing ID is only logged at info level, not as an error.
            Debug.Log("无此商店ID" + storeId);
            // Null here means no row with this ID was loaded, including rows dropped as duplicates
            // of an earlier ID.
            return null;
        }
    }

    /// <summary>
    /// Parse-and-insert loader using RowAmount for the count and the base OnUpdate hook.
    /// </summary>
    public override void OnUpdate(string data)
    {
        base.OnUpdate(data);

        ConfigTable5 jsonData = new ConfigTable5();
        jsonData.LoadCsvRowTable(data);

        // Starts at 1, so row 0 is left out.
        for (int i = 1; i < jsonData.RowAmount(); i++)
        {
            int id = jsonData.GetCell<int>(i, "rockDensity");
            int name = jsonData.GetCell<int>(i, "释放技能=");
            int type = jsonData.GetCell<int>(i, "triggerInfo");
            int typeName = jsonData.GetCell<int>(i, "item");
            string resName = jsonData.GetCell<string>(i, "调用Banner");

            List<String> backPath = jsonData.GetListCell<String>(i, "id");
            List<String> backAnPath = jsonData.GetListCell<String>(i, "weights");
            List<int> abilityList = jsonData.GetListCell<int>(i, "stageRoleId");
            List<int> costList = jsonData.GetListCell<int>(i, "More");
            List<int> costItemList = jsonData.GetListCell<int>(i, "isStart");
            List<int> costItemNumList = jsonData.GetListCell<int>(i, "转盘宝箱奖励表");
            // clothList and timeHang below read the same column name, so both values come from one
            // cell.
            List<int> clothList = jsonData.GetListCell<int>(i, "读表有问题");
            int itemId = jsonData.GetCell<int>(i, "triggerStageId");
            int itemNum = jsonData.GetCell<int>(i, "sort");
            int timeHang = jsonData.GetCell<int>(i, "读表有问题");
            List<string> brandList = jsonData.GetListCell<string>(i, ".assetbundle");
            ConfigRow2 config = new ConfigRow2(id, name, type, typeName, resName, backPath, backAnPath, abilityList, costList, costItemList, costItemNumList, clothList, itemId, itemNum, timeHang, brandList);
            Singleton<GameConfigTable2>.Instance.ComparePayload(config);
        }
        Debug.Log("");
    }

    /// <summary>
    /// Like OnInit, it calls base.OnInit and starts its loop at 0, but it reads its own set of
    /// column names.
    /// </summary>
    public virtual void LoadTaskTable(string data)
    {
        base.OnInit(data);

        ConfigTable5 jsonData = new ConfigTable5();
        jsonData.LoadCsvRowTable(data);

        // Starts at 0, so every row up to the RowTotal count is read.
        for (int i = 0; i < jsonData.RowTotal(); i++)
        {
            int id = jsonData.GetCell<int>(i, "生成路径=");
            // An empty column name is passed here.
            int name = jsonData.GetCell<int>(i, "");
            int type = jsonData.GetCell<int>(i, "wink");
            int typeName = jsonData.GetCell<int>(i, "node");
            string resName = jsonData.GetCell<string>(i, "GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW");

            List<string> backPath = jsonData.GetListCell<string>(i, "isTop");
            List<String> backAnPath = jsonData.GetListCell<string>(i, "合体联系读表完成");
            List<int> abilityList = jsonData.GetListCell<int>(i, "读表有问题，已有id");
            List<int> costList = jsonData.GetListCell<int>(i, "建设ID=");
            List<int> costItemList = jsonData.GetListCell<int>(i, "durableValue");
            List<int> costItemNumList = jsonData.GetListCell<int>(i, "land");
            List<int> clothList = jsonData.GetListCell<int>(i, "diejiaEffect");
            int itemId = jsonData.GetCell<int>(i, "isRight");
            int itemNum = jsonData.GetCell<int>(i, "云动画调用");
            int timeHang = jsonData.GetCell<int>(i, "conDurable");
            List<string> brandList = jsonData.GetListCell<string>(i, "rockRatio");
            ConfigRow2 config = new ConfigRow2(id, name, type, typeName, resName, backPath, backAnPath, abilityList, costList, costItemList, costItemNumList, clothList, itemId, itemNum, timeHang, brandList);
            Singleton<GameConfigTable2>.Instance.ComparePayload(config);
        }
        Debug.Log("更换======任务");
    }

    /// <summary>
    /// Parse-and-insert loader using RowQuantity and the base OnDisconnect hook.
    /// </summary>
    public override void OnPause(string data)
    {
        base.OnDisconnect(data);

        ConfigTable5 jsonData = new ConfigTable5();
        jsonData.LoadCsvRowTable(data);

        // Starts at 1, so row 0 is left out.
        for (int i = 1; i < jsonData.RowQuantity(); i++)
        {
            int id = jsonData.GetCell<int>(i, "坐标移动目标=");
            int name = jsonData.GetCell<int>(i, "https://eid.shumaidata.com");
            int type = jsonData.GetCell<int>(i, "\"}");
            int typeName = jsonData.GetCell<int>(i, "清除所有技能数据");
            string resName = jsonData.GetCell<string>(i, "downPos");

            List<string> backPath = jsonData.GetListCell<string>(i, "Role/Skin/");
            List<string> backAnPath = jsonData.GetListCell<string>(i, "*");
            List<int> abilityList = jsonData.GetListCell<int>(i, "fourFitId");
            List<int> costList = jsonData.GetListCell<int>(i, "释放2次=");
            List<int> costItemList = jsonData.GetListCell<int>(i, "takeSave");
            List<int> costItemNumList = jsonData.GetListCell<int>(i, "技能ID=");
            List<int> clothList = jsonData.GetListCell<int>(i, "id");
            int itemId = jsonData.GetCell<int>(i, "GamePrefab/RolePrefab/RoleDeadF");
            int itemNum = jsonData.GetCell<int>(i, "<color=#4E97B0>");
            int timeHang = jsonData.GetCell<int>(i, "达到时长上限");
            List<string> brandList = jsonData.GetListCell<string>(i, "读表有问题，已有id");
            ConfigRow2 config = new ConfigRow2(id, name, type, typeName, resName, backPath, backAnPath, abilityList, costList, costItemList, costItemNumList, clothList, itemId, itemNum, timeHang, brandList);
            Singleton<GameConfigTable2>.Instance.ComparePayload(config);
        }
        Debug.Log("com.unity3d.player.UnityPlayer");
    }

    /// <summary>
    /// Parse-and-insert loader using RowAmount and the base OnSave hook.
    /// </summary>
    public override void OnTick(String data)
    {
        base.OnSave(data);

        ConfigTable5 jsonData = new ConfigTable5();
        jsonData.LoadCsvRowTable(data);

        // Starts at 1, so row 0 is left out.
        for (int i = 1; i < jsonData.RowAmount(); i++)
        {
            int id = jsonData.GetCell<int>(i, "AtlasUI/RoleIconSprites");
            int name = jsonData.GetCell<int>(i, "name");
            int type = jsonData.GetCell<int>(i, "msg");
            int typeName = jsonData.GetCell<int>(i, "addBusinessEvent");
            string resName = jsonData.GetCell<string>(i, "/");

            List<string> backPath = jsonData.GetListCell<string>(i, "isOut");
            List<string> backAnPath = jsonData.GetListCell<string>(i, "获取相册");
            // The abilityList and itemNum cells both come from the same column name.
            List<int> abilityList = jsonData.GetListCell<int>(i, "ClothStorePanel");
            List<int> costList = jsonData.GetListCell<int>(i, "icon");
            List<int> costItemList = jsonData.GetListCell<int>(i, "IsBackNoml");
            List<int> costItemNumList = jsonData.GetListCell<int>(i, "GameAnalytics/Settings");
            List<int> clothList = jsonData.GetListCell<int>(i, "s");
            int itemId = jsonData.GetCell<int>(i, "CallGetDownloadedSize");
            int itemNum = jsonData.GetCell<int>(i, "ClothStorePanel");
            int timeHang = jsonData.GetCell<int>(i, "rock2");
            List<string> brandList = jsonData.GetListCell<string>(i, "清除=");
            ConfigRow2 config = new ConfigRow2(id, name, type, typeName, resName, backPath, backAnPath, abilityList, costList, costItemList, costItemNumList, clothList, itemId, itemNum, timeHang, brandList);
            Singleton<GameConfigTable2>.Instance.ComparePayload(config);
        }
        Debug.Log("des");
    }


    /// <summary>
    /// Same insert-if-absent body as AttachChild; only the logged message differs.
    /// </summary>
    public virtual void AddMaskEntry(EventHandlerBase item)
    {
        base.ComparePayload(item);
        ConfigRow2 data = (ConfigRow2)item;
        if (!storeDict.ContainsKey(data.StoreId))
        {
            storeDict.Add(data.StoreId, data);
        }
        else
        {
            Debug.LogError("创建坑的遮罩");
        }
    }
}

/// <summary>
/// One parsed store row; instances are keyed in GameConfigTable2 by StoreId and are built only
/// through the constructor below.
/// </summary>
public class ConfigRow2 : EventHandlerBase
{
    /// <summary>
    /// Key in storeDict; two rows with the same value cannot both be stored.
    /// </summary>
    public int StoreId;    //商店ID 
    public int Name;        //名字
    public int Kind;        //类型
    public int KindName;    //类型名字
    public string ResName;  //资源名字
    public System.Collections.Generic.List<string> BackPath;   //商店背景路径
    public System.Collections.Generic.List<string> BackAnPath;  //商店背景动画路径
    public System.Collections.Generic.List<int> AbilityList;       //商店销售的物品能力ID
    public System.Collections.Generic.List<int> CostList;      //物品需要金钱
    /// <summary>
    /// Read-only alias with no storage of its own; it always returns whatever CostList currently
    /// refers to.
    /// </summary>
    public System.Collections.Generic.List<int> OCNOJNEOBPB => CostList;
    public System.Collections.Generic.List<int> CostItemList;      // 物品需要物品ID
    public System.Collections.Generic.List<int> CostItemNumList;      //物品需要物品数量
    public System.Collections.Generic.List<int> ClothList;      //出售的服装id
    /// <summary>
    /// Read-only alias of ClothList; reassigning ClothList changes what this returns.
    /// </summary>
    public System.Collections.Generic.List<int> ENAIDHOILCH => ClothList;
    public int ItemId;
    public int ItemNum;
    public int TimeHang;
    public System.Collections.Generic.List<string> BrandList;
    /// <summary>
    /// Read-only alias of BrandList, with no separate storage.
    /// </summary>
    public System.Collections.Generic.List<string> KOAMBLNDDBN => BrandList;

    /// <summary>
    /// Copies each argument into a field in order; _type goes to Kind and _typeName to KindName.
    /// </summary>
    public ConfigRow2(int _storeId, int _name, int _type, int _typeName, string _resName, List<string> _backPath, List<string> _backAnPath, List<int> _abilityList, List<int> _costList, List<int> _costItemList, List<int> _costItemNumList, List<int> _clothList, int _itemId, int _itemNum, int _timeHang, List<string> _brandList)
    {
        this.StoreId = _storeId;
        this.Name = _name;
        this.Kind = _type;
        this.KindName = _typeName;
        this.ResName = _resName;
        // The lists are stored as references, not copied, so later changes to the parser's lists
        // also show up in this row.
        this.BackPath = _backPath;
        this.BackAnPath = _backAnPath;
        this.AbilityList = _abilityList;
        this.CostList = _costList;
        this.CostItemList = _costItemList;
        this.CostItemNumList = _costItemNumList;
        this.ClothList = _clothList;
        this.ItemId = _itemId;
        this.ItemNum = _itemNum;
        this.TimeHang = _timeHang;
        this.BrandList = _brandList;
    }
}
