/*
 * Holds one node's configuration row: chapter, stage, text ids, icon path, task ids, energy and
 * money rewards, and item rewards. The item rewards are built by pairing two parallel lists index
 * by index.
 */
using System.Collections.Generic;
using UnityEngine;

public class NodeConfig : EventHandlerBase
{
    public int NodeId; // id
    public int ChapterId;
    public int StageId;
    public int DesId;
    public string IconPath = "";
    public int TitleDesId;
    public List<int> TaskList = new List<int>();

    public List<ItemReward> Items = new List<ItemReward>();
    //奖励耐力
    public int EnergyNum;
    //奖励金币
    public int MoneyNum;


    public NodeConfig(int _nodeId, int _chapterId, int _stageId, int _desId, string _iconPath, int _titleDesId,
        List<int> _taskList, int _energyNum, int _moneyNum,
        List<int> _itemIdList, List<int> _itemNumList) {
        NodeId = _nodeId;
        ChapterId = _chapterId;
        StageId = _stageId;
        DesId = _desId;
        IconPath = _iconPath;
        TitleDesId = _titleDesId;
        // The caller's list itself is stored, not a copy, so later changes to it show up here.
        TaskList = _taskList;
        EnergyNum = _energyNum;
        MoneyNum = _moneyNum;

        // The loop runs over the id list's length and reads the count list at the same index, so
        // the count list must be at least as long. For example, ids [5,7] with counts [1,2] give
        // the rewards (5,1) and (7,2); any extra counts are ignored.
        for (int i = 0; i < _itemIdList.Count; i++) {
            ItemReward tempReward = new ItemReward();
            tempReward.ItemId = _itemIdList[i];
            tempReward.ItemNum = _itemNumList[i];
            Items.Add(tempReward);
        }
    }
}

public class ItemReward {
    public int ItemId;
    public int ItemNum;
}
