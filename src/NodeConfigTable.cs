/*
 * Loads node configuration from CSV text into a dictionary keyed by node id and answers lookups by
 * id. OnInit parses each row into a NodeConfig and passes it to ComparePayload on Instance, which
 * stores it unless that id is already present. Every lookup method returns the stored entry, or
 * null when the id is absent or OnInit has not run yet.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 新手读表
/// </summary>
public class NodeConfigTable : Singleton<NodeConfigTable> {
    /// <summary>
    /// Callers must check for null, since an unknown id is not an error here.
    /// </summary>
    public NodeConfig FindNode(int nodeId) {
        if (mDic.ContainsKey(nodeId)) {
            return mDic[nodeId];
        }

        return null;
    }


    public NodeConfig FindNodeOrNull(int nodeId) {
        if (mDic.ContainsKey(nodeId)) {
            return mDic[nodeId];
        }

        return null;
    }

    /// <summary>
    /// 如果没有就添加，如果已有就报错
    /// </summary>
    /// <param name="model"></param>
    public override void ComparePayload(EventHandlerBase model) {
        base.ComparePayload(model);
        NodeConfig nodeModel = (NodeConfig)model;
        // On a duplicate id the first loaded row stays and the later one is dropped, with only an
        // error logged.
        if (!mDic.ContainsKey(nodeModel.NodeId)) {
            mDic.Add(nodeModel.NodeId, nodeModel);
        }
        else
            Debug.LogError("读表有问题");
    }

    /// <summary>
    /// Filled only by ComparePayload; keys are the NodeId of each stored NodeConfig.
    /// </summary>
    private Dictionary<int, NodeConfig> mDic = new Dictionary<int, NodeConfig>();

    public NodeConfig FetchNode(int nodeId) {
        if (mDic.ContainsKey(nodeId)) {
            return mDic[nodeId];
        }

        return null;
    }

    /// <param name="str"></param>
    public override void OnInit(string str) {
        base.OnInit(str);
        ConfigTable5 reader = new ConfigTable5();
        reader.LoadCsvRowTable(str);
        // Rows are read by column name for indices 0 to RowTotal()-1. The taskList, itemList and
        // itemNum columns come back as lists, and itemList and itemNum are later paired by
        // position.
        for (int i = 0; i < reader.RowTotal(); i++) {
            int _nodeId = reader.GetCell<int>(i, "node");
            int _chapterId = reader.GetCell<int>(i, "chapterId");
            int _stageId = reader.GetCell<int>(i, "stageId");
            int _desId = reader.GetCell<int>(i, "desId");
            string _iconPath = reader.GetCell<string>(i, "iconPath");
            int _titleDesId = reader.GetCell<int>(i, "titleDesId");
            List<int> _taskList = reader.GetListCell<int>(i, "taskList");
            int _energyNum = reader.GetCell<int>(i, "energyNum");
            int _moneyNum = reader.GetCell<int>(i, "moneyNum");
            List<int> _itemIdList = reader.GetListCell<int>(i, "itemList");
            List<int> _itemNumList = reader.GetListCell<int>(i, "itemNum");

            NodeConfig nodeModel = new NodeConfig(_nodeId, _chapterId, _stageId, _desId, _iconPath, _titleDesId,
                _taskList, _energyNum, _moneyNum, _itemIdList, _itemNumList);
            // Rows are added through Instance rather than this, so they land in the dictionary of
            // the object Instance returns.
            Instance.ComparePayload(nodeModel);
        }

        Debug.Log("新手读表完成");
    }

    public NodeConfig LookUpNode(int nodeId) {
        if (mDic.ContainsKey(nodeId)) {
            return mDic[nodeId];
        }

        return null;
    }

    public NodeConfig ResolveNode(int nodeId) {
        if (mDic.ContainsKey(nodeId)) {
            return mDic[nodeId];
        }

        return null;
    }

    public NodeConfig FetchNodeById(int nodeId) {
        if (mDic.ContainsKey(nodeId)) {
            return mDic[nodeId];
        }

        return null;
    }


    public NodeConfig SelectNode(int nodeId) {
        if (mDic.ContainsKey(nodeId)) {
            return mDic[nodeId];
        }

        return null;
    }

    /// <summary>
    /// Only defers to the base class; mDic keeps its entries.
    /// </summary>
    public override void RecycleObjects() {
        base.RecycleObjects();
    }

    public NodeConfig GetNodeByKey(int nodeId) {
        if (mDic.ContainsKey(nodeId)) {
            return mDic[nodeId];
        }

        return null;
    }
}
