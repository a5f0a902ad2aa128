/// <summary>
/// ComponentBase subclass whose only state is one public integer counter.
/// </summary>
public class CounterState : ComponentBase
{
    public int Counter;

    public CounterState()
        : base()
    {
    }
}
