/// <summary>
/// Loads TreeNode entries from a CSV table and looks them up by node id. OnInit builds one TreeNode
/// per row from its nodeId, closeType and fatherList cells, then hands it to
/// Instance.ComparePayload, which adds it to the id-keyed dictionary. FindEntry returns the stored
/// node, or null for an unknown id.
/// </summary>
public class GameDataTable3 : Singleton<GameDataTable3> {
    public override void ImportData() {
        base.RecycleObjects();
    }

    public TreeNode FindEntry(int id) {
        if (nodes.ContainsKey(id)) {
            return nodes[id];
        }

        return null;
    }

    public override void OnInit(string path) {
        base.OnInit(path);
        ConfigTable5 helper = new ConfigTable5();
        helper.LoadCsvRowTable(path);
        for (int i = 0; i < helper.RowSize(); i++) {
            int m_NodeId = helper.GetCell<System.Int32>(i, "nodeId");
            int m_CloseType = helper.GetCell<System.Int32>(i, "closeType");
            System.Collections.Generic.List<int> m_FatherList = helper.GetListCell<System.Int32>(i, "fatherList");
            TreeNode t_Data = new TreeNode(m_NodeId, m_CloseType, m_FatherList);
            Instance.ComparePayload(t_Data);
        }

        UnityEngine.Debug.Log("redDot读表完成");
    }

    public override void ComparePayload(EventHandlerBase data) {
        base.ComparePayload(data);
        TreeNode _zBaseData = (TreeNode)data;
        // If a node id repeats, the first row's node is kept, the later one is dropped, and only
        // an error is logged.
        if (!nodes.ContainsKey(_zBaseData.NodeId)) {
            nodes.Add(_zBaseData.NodeId, _zBaseData);
        } else {
            UnityEngine.Debug.LogError("读表有问题");
        }
    }

    private System.Collections.Generic.Dictionary<int, TreeNode> nodes = new System.Collections.Generic.Dictionary<int, TreeNode>();
}
