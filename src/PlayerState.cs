/// <summary>
/// Player states from run to goToNpc. run is zero, and NULL is 6.
/// </summary>
public enum PlayerState
{
	run,
	jump,
	waitDead,
	dead,
	topAfter,
	goToNpc,
	NULL
}
