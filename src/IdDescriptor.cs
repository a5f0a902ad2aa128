/// <summary>
/// Pairs an integer id with an integer description as public fields.
/// </summary>
public class IdDescriptor : EventHandlerBase {
    public int Id;
    public int Description;
    public IdDescriptor(int _id, int _des) {
        Id = _id;
        Description = _des;
    }
}
