/// <summary>
/// Rarity tiers White through Red. White is zero, the default, and Null is 5.
/// </summary>
public enum Rarity
{
	White,
	Blue,
	Purple,
	Orange,
	Red,
	Null
}
