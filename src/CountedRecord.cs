/// <summary>
/// Payload of Event_Task_DistanceNum: the stage id and a count (the distance reached).
/// </summary>
public class CountedRecord
{
    public int Id;
    public int Count;
}
