/// <summary>
/// Status adult or underage. adult is zero and the default, and NULL is 2.
/// </summary>
public enum MinorStatus
{
	adult,
	underage,
	NULL
}
