/// <summary>
/// Event categories ordinary, state and scenesItem. ordinary is zero, the default.
/// </summary>
public enum EventCategory
{
	ordinary,
	state,
	scenesItem,
	NULL
}
