/// <summary>
/// Payload of Event_Task_JumpRole: the role id in Value and the stage id. The sender
/// (MainPlayerCtrl) sets the stage as SecondKey; the receiving task (JumpRoleTask) reads it as Id.
/// </summary>
public class ExtendedRecord
{
    public int Id;
    public int Value;

    public int SecondKey
    {
        get { return Id; }
        set { Id = value; }
    }
}
