/// <summary>
/// Payload of Event_Task_JumpRole: MainPlayerCtrl sends the jumped-to role as Value with the
/// current stage as Id, and JumpRoleTask checks both.
/// </summary>
public class ExtendedRecord
{
    public int Id;
    public int Value;
}
