/*
 * Builds an in-memory table of ConfigItem records, keyed by Id, from tabular text. OnInit parses
 * the text with ConfigTable5 and reads each row's cells by column name to build a ConfigItem. It
 * passes each item to ComparePayload on the singleton Instance, which stores it in the shared
 * dictionary. Several getters return that dictionary itself. The others look up one id, returning
 * null and logging when it is absent.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfigTable7 : Singleton<ConfigTable7>
{

    /// <summary>
    /// Keyed by ConfigItem.Id and filled through ComparePayload, which keeps the first entry for
    /// each id.
    /// </summary>
    private Dictionary<int, ConfigItem> id2itemInfoDict = new Dictionary<int, ConfigItem>();

    /// <summary>
    /// Returns the live dictionary, not a copy, so a caller's changes alter the table that every
    /// lookup here reads. GetItemMap, GetItemTable and GetItemLookup return the same object.
    /// </summary>
    public Dictionary<int, ConfigItem> GetItems()
    {
        return id2itemInfoDict;
    }

    public override void OnInit(string text)
    {
        base.OnInit(text);
        ConfigTable5 csv = new ConfigTable5();
        csv.LoadCsvRowTable(text);
        // Each row index from 0 to RowCount()-1 becomes one ConfigItem. An empty table adds
        // nothing but still logs completion.
        for (int i = 0; i < csv.RowCount(); i++)
        {
            int ja  = csv.GetCell<int>(i,"id");
            int c  = csv.GetCell<int>(i,"name");
            int d  = csv.GetCell<int>(i,"slogen");
            string g  = csv.GetCell<string>(i,"icon");
            string o  = csv.GetCell<string>(i,"preview");
            string r  = csv.GetCell<string>(i,"spine");
            string s  = csv.GetCell<string>(i,"half");
            string t  = csv.GetCell<string>(i,"idle");
            string x  = csv.GetCell<string>(i,"stand");
            int y  = csv.GetCell<int>(i,"shopId");
            float z  = csv.GetCell<float>(i,"conditionNum");
            int ad  = csv.GetCell<int>(i,"conditionLv");
            int @as  = csv.GetCell<int>(i,"weights");
            int by  = csv.GetCell<int>(i,"twoWeight");
            // These three columns are read as lists of ints. The rest are read as single cells
            // typed to match the ConfigItem field they feed.
            List<int> @do  = csv.GetListCell<int>(i,"taskType");
            List<int> id  = csv.GetListCell<int>(i,"taskId");
            float @if  = csv.GetCell<float>(i,"friendTime");
            int @in  = csv.GetCell<int>(i,"order");
            List<int> ip  = csv.GetListCell<int>(i,"chapterIdList");
            // Arguments are positional, and the order column is passed in the quality slot, so it
            // ends up in ConfigItem.Quality.
            ConfigItem item = new ConfigItem(ja ,c ,d ,g ,o ,r ,s ,t ,x ,y ,z ,ad ,@as ,by ,@do ,id ,@if ,@in ,ip);
            // Registration goes through the singleton Instance, so rows land in that instance's
            // dictionary even if OnInit runs on another object.
            Instance.ComparePayload(item);
        }
        Debug.Log("服装读表完成");
    }

    /// <summary>
    /// Called for every parsed row. The cast assumes info is a ConfigItem and throws
    /// InvalidCastException otherwise.
    /// </summary>
    public override void ComparePayload(EventHandlerBase info)
    {
        base.ComparePayload(info);
        ConfigItem item = (ConfigItem)info;
        // Duplicate ids keep the first row: if two rows carry id 1001, the first is stored, and
        // the second only logs an error and is dropped.
        if (!id2itemInfoDict.ContainsKey(item.Id))
        {
            id2itemInfoDict.Add(item.Id, item);
        }
        else
        {
            Debug.LogError("读表有问题，已有id");
        }
    }

    /// <summary>
    /// 获取物品字典
    /// </summary>
    /// <returns></returns>
    public Dictionary<int, ConfigItem> GetItemMap()
    {
        return id2itemInfoDict;
    }

    /// <summary>
    /// Returns null for an unknown id after logging, so callers must check for null. GetCostume,
    /// GetInstantItem, GetFallbackItem and GetBuffItem do the same lookup and differ only in the
    /// message they log.
    /// </summary>
    public ConfigItem GetItem(int id)
    {
        if (id2itemInfoDict.ContainsKey(id))
        {
            return id2itemInfoDict[id];
        }
        Debug.Log("+{0}" + id);
        return null;
    }

    public Dictionary<int, ConfigItem> GetItemTable()
    {
        return id2itemInfoDict;
    }

    public Dictionary<int, ConfigItem> GetItemLookup()
    {
        return id2itemInfoDict;
    }

    /// <summary>
    /// 根据物品ID获取ConfigItem
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public ConfigItem GetCostume(int id)
    {
        if (id2itemInfoDict.ContainsKey(id))
        {
            return id2itemInfoDict[id];
        }
        Debug.Log( "无此服装ID=" + id);
        return null;
    }

    public ConfigItem GetInstantItem(int id)
    {
        if (id2itemInfoDict.ContainsKey(id ))
        {
            return id2itemInfoDict[id ];
        }
        Debug.Log("立刻收益" + id );
        return null;
    }

    public ConfigItem GetFallbackItem(int id)
    {
        if (id2itemInfoDict.ContainsKey(id))
        {
            return id2itemInfoDict[id];
        }
        Debug.Log("" + id);
        return null;
    }

    public ConfigItem GetBuffItem(int id)
    {
        if (id2itemInfoDict.ContainsKey(id))
        {
            return id2itemInfoDict[id];
        }
        Debug.Log("GamePrefab/ResBuff/XiShou" + id);
        return null;
    }
}
/// <summary>
/// Holds one row of the table. The constructor copies each argument into the field at the same
/// position and stores the list references as passed.
/// </summary>
public class ConfigItem : EventHandlerBase
{
    public int Id;//ID
    public int Name;//名称
    public int Slogan;//标语
    public string Icon;//icon
    public string Preview;//预览图
    public string Spine;//主界面Spine
    public string Half;//主界面icon
    public string Idle;//战斗界面Spine
    public string Stand;//对战界面Spine
    public int ShopId;//对应商店id
    public float ConditionNum;//解锁条件对应达到值
    public int ConditionLv;//解锁条件对应角色等级
    /// <summary>
    /// Read-only alias that returns ConditionLv.
    /// </summary>
    public int PCIDBKHFKAM => ConditionLv;
    public int Weights;//权重
    public int TwoWeights;//糖果概率权重
    public List<int> TaskTypeList;//任务类型
    public List<int> TaskIdList;//任务id
    public float FriendTime;//好友等级对应时间
    public int Quality;//质量
    public List<int> ChapterIdList;//章节

    public ConfigItem(int _id, int _name, int _slogen, string _icon, string _preview, string _spine
    , string _half, string _idle, string _stand, int _shopId
    , float _conditionNum, int _conditionLv, int _weights, int _twoWeights, List<int> _taskTypeList
    , List<int> _taskIdList, float _friendTime, int _quality, List<int> _chapterIdList)
    {
        this.Id = _id;
        this.Name = _name;
        this.Slogan = _slogen;
        this.Icon = _icon;
        this.Preview = _preview;
        this.Spine = _spine;
        this.Half = _half;
        this.Idle = _idle;
        this.Stand = _stand;
        this.ShopId = _shopId;
        this.ConditionNum = _conditionNum;
        this.ConditionLv = _conditionLv;
        this.Weights = _weights;
        this.TwoWeights = _twoWeights;
        this.TaskTypeList = _taskTypeList;
        this.TaskIdList = _taskIdList;
        this.FriendTime = _friendTime;
        this.Quality = _quality;
        this.ChapterIdList = _chapterIdList;
    }
}
