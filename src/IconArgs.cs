/// <summary>
/// Carries an item's name and description ids into the item info tip popup.
/// </summary>
public class IconArgs
{
    /// <summary>
    /// PropsIcon fills this with the item's name id.
    /// </summary>
    public int Level;
    /// <summary>
    /// PropsIcon fills this with the item's description id.
    /// </summary>
    public int Count;
}
