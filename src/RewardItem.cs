/// <summary>
/// Pairs an item id with its count for one reward entry.
/// </summary>
public class RewardItem
{
    public int ItemId;
    public int ItemNum;
}
