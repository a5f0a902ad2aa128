/// <summary>
/// Holds a node id with its list of ints, both set once by the constructor.
/// </summary>
public class InterimNodeRecord : EventHandlerBase {
    public int NodeId;
    public System.Collections.Generic.List<int> InterimList;

    public InterimNodeRecord(int _node, System.Collections.Generic.List<int> _interimList) {
        NodeId = _node;
        // The caller's list is stored by reference, so its later changes appear here.
        InterimList = _interimList;
    }
}
