/// <summary>
/// Payload of Event_Achieve_JumpRole sent by MainPlayerCtrl: the jumped-to role and the current
/// stage.
/// </summary>
public class RoleFilter
{
    public int FirstKey;
    public int SecondKey;
}
