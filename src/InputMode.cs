/// <summary>
/// Input modes sliding and click, with NULL as the value 2.
/// </summary>
public enum InputMode
{
	sliding,
	click,
	NULL
}
