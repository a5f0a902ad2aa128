/// <summary>
/// Pairs a target PanelType with an arbitrary payload object for a panel request.
/// </summary>
public class PanelRequest
{
	public PanelType Target;

	public object Payload;
}
