/// <summary>
/// Values run 0 to 2, so an unset GuideType reads as UI.
/// </summary>
public enum GuideType
{
    UI = 0,
    Finger = 1,
    NULL = 2,
}
