/// <summary>
/// Holds two public integer fields, with no behavior or validation.
/// </summary>
public class IntPair2
{
    public int FirstValue;
    public int SecondValue;
}
