/// <summary>
/// Stage kinds heavenly and normal. heavenly is zero and the default, and NULL is 2.
/// </summary>
public enum StageKind
{
	heavenly,
	normal,
	NULL
}
