/// <summary>
/// Life or Dead. Life is zero and the default, and NULL is 2.
/// </summary>
public enum LifeState
{
	Life,
	Dead,
	NULL
}
