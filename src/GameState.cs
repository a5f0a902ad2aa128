/// <summary>
/// Four states with values starting at 2, so default zero matches none.
/// </summary>
public enum GameState
{
    LogoState = 2,
    StartGameState = 3,
    SLGState = 4,
    Null = 5,
}
