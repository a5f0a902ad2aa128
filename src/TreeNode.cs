/*
 * Holds one node's id, close type and the father id list it was given.
 */
using System.Collections.Generic;
public  class TreeNode :EventHandlerBase {//node节点信息
	public int NodeId;
	public int CloseType;
	public List<int> FatherList;

	public TreeNode (int _nodeId, int _closeType, List<int> _fatherList) {
		NodeId = _nodeId;
		CloseType = _closeType;
		FatherList = _fatherList;
	}
}
