/// <summary>
/// Run states stop through seek. stop is zero, the default, and NULL is 6.
/// </summary>
public enum RunState
{
	stop,
	run,
	leave,
	finish,
	pause,
	seek,
	NULL
}
