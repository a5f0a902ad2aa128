/// <summary>
/// Carries a single TargetId, used both as the configured filter and as event payload.
/// </summary>
public class TriggerFilter
{
    public int TargetId;
}
