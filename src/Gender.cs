/// <summary>
/// Values Man and Nv, with Null as the trailing value 2.
/// </summary>
public enum Gender
{
	Man,
	Nv,
	Null
}
