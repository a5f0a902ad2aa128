/// <summary>
/// default(AdResult) is Complete (0), so an unset result reads as success.
/// </summary>
public enum AdResult
{
    Complete = 0,
    VideoError = 1,
    AdClose = 2,
    AdShow = 3,
}
