/// <summary>
/// Item kinds rock, gold and other. rock is zero, the default.
/// </summary>
public enum ItemKind
{
	rock,
	gold,
	other
}
