/*
 * Holds an id, a description and a list of integer elements, all set by the constructor.
 */
using System.Collections.Generic;

public class Combination : EventHandlerBase
{
    public int Id;

    public string Description;

    public List<int> Elements;
    /// <summary>
    /// Returns the same list instance as Elements, so changes made through either are seen by both.
    /// </summary>
    public List<int> CLDJANAFKDJ => Elements;

    public Combination(int _id, string _des, List<int> _combination)
    {
        this.Id = _id;
        this.Description = _des;
        this.Elements = _combination;
    }
}
