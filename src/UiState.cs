/// <summary>
/// UI states Normal, Window, Load and Show. Normal is zero, the default.
/// </summary>
public enum UiState
{
	Normal,
	Window,
	Load,
	Show
}
