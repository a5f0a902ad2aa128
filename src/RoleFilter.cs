/// <summary>
/// Payload of Event_Achieve_JumpRole sent by MainPlayerCtrl: the NPC id and the stage id.
/// </summary>
public class RoleFilter
{
    public int FirstKey;
    public int SecondKey;
}
