/// <summary>
/// Holds two public integers, FirstValue and SecondValue, and has no behavior.
/// </summary>
public class CounterPair
{
    public int FirstValue;
    public int SecondValue;
}
