/// <summary>
/// Languages chinese through vietnamese. NULL is 5, after the five languages.
/// </summary>
public enum Language
{
	chinese,
	english,
	japanese,
	korean,
	vietnamese,
	NULL
}
