/// <summary>
/// Control parameters angle, panning and acceleration, followed by NULL at 3.
/// </summary>
public enum ControlParam
{
	angle,
	panning,
	acceleration,
	NULL
}
