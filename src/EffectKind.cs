/// <summary>
/// Effect kinds numbered from 1, so zero matches no member. NULL is 3.
/// </summary>
public enum EffectKind
{
	fatigue = 1,
	collider,
	NULL
}
