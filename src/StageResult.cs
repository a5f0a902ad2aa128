/// <summary>
/// Stage outcome of stars, score and bonus, delivered through OnComplete callbacks.
/// </summary>
public class StageResult
{
    public int Stars;
    public int Score;

    public int Bonus;

    public StageResult()
        : base()
    {
    }
}
