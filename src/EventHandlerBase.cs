public class EventHandlerBase
{
	/// <summary>
	/// Shared base with no state; the empty constructor lets subclasses build freely.
	/// </summary>
	public EventHandlerBase()
	{
	}
}
