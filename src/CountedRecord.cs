/// <summary>
/// Payload of Event_Task_DistanceNum: MainCityPanel sends the best distance as Count with the
/// current stage as Id, and DistanceTriggerTask compares Count with its target.
/// </summary>
public class CountedRecord
{
    public int Id;
    public int Count;
}
