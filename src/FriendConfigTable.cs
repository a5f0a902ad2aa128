/*
 * Loads friend configuration rows from a CSV table into a dictionary keyed by friend id and
 * answers lookups from it. OnInit reads each row's columns, builds a FriendInfo, and hands it to
 * ComparePayload on the shared singleton Instance, which inserts it unless the id is already
 * present. HasEntry and FindEntryFromPrimaryMap query that map, so they find nothing until OnInit
 * has run.
 */
using UnityEngine;
using System.Collections.Generic;

public class FriendConfigTable : Singleton<FriendConfigTable>
{
    Dictionary<int, FriendInfo> friendMap = new Dictionary<int, FriendInfo>();

    public bool HasEntry(int id)
    {
        return Entries.ContainsKey(id);
    }
    public Dictionary<int, FriendInfo> Entries { get => friendMap; set => friendMap = value; }

    public override void ComparePayload(EventHandlerBase data)
    {
        base.ComparePayload(data);
        // The cast requires data to be a FriendInfo; any other EventHandlerBase subtype throws
        // InvalidCastException here.
        FriendInfo index = (FriendInfo)data;
        // A repeated id keeps the first row and logs an error instead of throwing, so loading
        // continues; two rows with id 3 leave the first one in the map.
        if (!Entries.ContainsKey(index.FriendId))
        {
            Entries.Add(index.FriendId, index);
        }
        else
        {
            Debug.LogError("读表有问题，已有id");
        }
    }

    public override void OnInit(string path)
    {
        base.OnInit(path);
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(path);
        for (int i = 0; i < table.RowCount(); i++)
        {
            // The row's key comes from the "clothId" column and becomes FriendId.
            int id = table.GetCell<int>(i, "clothId");
            int name = table.GetCell<int>(i, "name");
            string iconPath = table.GetCell<string>(i, "iconPath");
            int friendDescribe = table.GetCell<int>(i, "friendDescribe");
            int skillDes = table.GetCell<int>(i, "skillDes");
            int mapDes = table.GetCell<int>(i, "mapDes");
            int friendItem = table.GetCell<int>(i, "friendItem");
            List<int> upItemNums = table.GetListCell<int>(i, "upItemNum");
            List<int> upLoveNums = table.GetListCell<int>(i, "upLoveNum");
            List<int> upMoneyNums = table.GetListCell<int>(i, "upMoneyNum");
            List<int> friendAbilities = table.GetListCell<int>(i, "friendAbilityList");
            int incomeTime = table.GetCell<int>(i, "incomeTime");
            float incomeNum = table.GetCell<float>(i, "incomeNum");
            int fatigueNum = table.GetCell<int>(i, "fatigueNum");
            FriendInfo info = new FriendInfo(id, name, iconPath, friendDescribe, skillDes, mapDes, friendItem, upItemNums, upMoneyNums, upLoveNums, friendAbilities, incomeTime, incomeNum, fatigueNum);
            // Each row is added through the shared Instance's ComparePayload, so a duplicate id is
            // reported there and skipped.
            Singleton<FriendConfigTable>.Instance.ComparePayload(info);
        }
      
        Debug.Log("好友读表完成");
    }

    /// <summary>
    /// Returns null for an unknown id, so callers must check the result before using it.
    /// </summary>
    public FriendInfo FindEntryFromPrimaryMap(int id)
    {
        if (Entries.ContainsKey(id))
        {
            return Entries[id];
        }
        else
        {
            return null;
        }
    }

    public override void RecycleObjects()
    {
        base.RecycleObjects();
    }
}
/// <summary>
/// Holds one row's values; the constructor stores the list references it is given.
/// </summary>
public class FriendInfo : EventHandlerBase
{
    public int FriendId;
    public int Name;
    public string IconPath;
    public int FriendDescribe;
    public int SkillDescription;
    public int MapDescription;
    public int FriendItem;
    public List<int> UpItemNums;
    public List<int> UpMoneyNums;
    public List<int> UpLoveNums;
    public List<int> FriendAbilities;
    /// <summary>
    /// Each of these read-only properties returns the field just above it.
    /// </summary>
    public List<int> PDPMLODPFOC => FriendAbilities;
    public int IncomeTime;
    public int EGNLHFMLADH => IncomeTime;
    public float IncomeNum;
    public float AGGNJDHAAHI => IncomeNum;
    public int FatigueNum;
    public int AMIKLKENBEI => FatigueNum;

    public FriendInfo(int _friendId, int _name, string _iconPath, int _friendDescribe, int _skillDes, int _mapDes, int _friendItem, List<int> _upItemNumList, List<int> _upMoneyNumList, List<int> _upLoveNumList, List<int> _friendAbilityList, int _incomeTime, float _incomeNum, int _fatigueNum)
    {
        FriendId = _friendId;
        Name = _name;
        IconPath = _iconPath;
        FriendDescribe = _friendDescribe;
        SkillDescription = _skillDes;
        MapDescription = _mapDes;
        IncomeTime = _incomeTime;
        IncomeNum = _incomeNum;
        FatigueNum = _fatigueNum;
        UpLoveNums = _upLoveNumList;
        FriendAbilities = _friendAbilityList;
        FriendItem = _friendItem;
        UpItemNums = _upItemNumList;
        UpMoneyNums = _upMoneyNumList;
    }
}
