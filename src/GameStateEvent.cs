/// <summary>
/// Game and show start and stop events, plus gameOver and gameRun. NULL is 6.
/// </summary>
public enum GameStateEvent
{
	gameStart,
	gameStop,
	gameOver,
	showStart,
	showStop,
	gameRun,
	NULL
}
