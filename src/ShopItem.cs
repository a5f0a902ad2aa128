/// <summary>
/// Holds the data for one shop entry. The constructor copies its six arguments unchanged into
/// public fields, with no validation, and callers can overwrite those fields afterwards.
/// </summary>
public class ShopItem : EventHandlerBase
{
    // Fields
    public int Id;
    public int Description;
    public string Icon;
    public int Weight;
    public int Kind;
    public int GoldCost;

    // Constructor
    public ShopItem(int _id, int _des, string _icon, 
        int _weight, int _type, int _goldNum)
    {
        this.Id = _id;
        this.Description = _des;
        this.Icon = _icon;
        this.Weight = _weight;
        this.Kind = _type; 
        this.GoldCost = _goldNum;
    }
}
