/*
 * Holds a node id and its description, both set only by the constructor.
 */
using UnityEngine;

public class DescribedNode: EventHandlerBase
{
	public int NodeId;
	public string Description = "";

	public DescribedNode(int _node, string _des)
	{
		NodeId = _node;
		Description = _des;
	}
}
