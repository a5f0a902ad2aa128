/// <summary>
/// Holds an integer id and three strings; the constructor stores each argument unchecked, with the
/// second to Description, the third to Kind and the fourth to Details, and all four stay publicly
/// writable.
/// </summary>
public class Equipment : EventHandlerBase {
    public int EquipmentId;
    public string Description;
    public string Kind;
    public string Details;

    public Equipment(int _equipId, string _des, string _type, string _info) {
        EquipmentId = _equipId;
        Description = _des;
        Kind = _type;
        Details = _info;
    }
}
