/// <summary>
/// Audio categories Long, Sound and Bgm. Null is zero and the default.
/// </summary>
public enum AudioType
{
	Null,
	Long,
	Sound,
	Bgm
}
