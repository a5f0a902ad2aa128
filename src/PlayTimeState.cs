/// <summary>
/// Play-time states normal and under, with Null as the value 2.
/// </summary>
public enum PlayTimeState
{
	normal,
	under,
	Null
}
