/// <summary>
/// Boost kinds numbered from 1, so zero matches no member. NULL is 7.
/// </summary>
public enum BoostType
{
	freeNewTask = 1,
	freeReviva,
	rareNpcRise,
	goldMultiple,
	moveSpeed,
	loveTime,
	NULL
}
