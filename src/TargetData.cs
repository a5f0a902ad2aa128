/// <summary>
/// Carries an integer id that the handler compares with its current target.
/// </summary>
public class TargetData
{
    public int Id;
}
