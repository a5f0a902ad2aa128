/// <summary>
/// Holds one level, serving as both configured target and event payload.
/// </summary>
public class UpRoleData
{
    public int Level;
}
