/// <summary>
/// Base record holding only a public integer Id, inherited by ComponentData.
/// </summary>
public class ComponentBase
{
    public int Id;

    public ComponentBase()
        : base()
    {
    }
}
