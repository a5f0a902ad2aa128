/// <summary>
/// Component record that adds an integer Amount to the inherited Id.
/// </summary>
public class ComponentData : ComponentBase
{
    public int Amount;

    public ComponentData()
        : base()
    {
    }
}
