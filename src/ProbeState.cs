/// <summary>
/// ComponentBase subclass with no members beyond a default constructor.
/// </summary>
public class ProbeState : ComponentBase
{
    public ProbeState()
        : base()
    {
    }
}
