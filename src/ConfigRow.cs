/// <summary>
/// Holds a four-integer table row; the constructor's third and fourth arguments become NameId and
/// Kind.
/// </summary>
public class ConfigRow : EventHandlerBase
{
	public int Id;

	public int MarkId;

	public int NameId;

	public int Kind;

	public ConfigRow(int _id, int _markId, int _name, int _type)
	{
		Id = _id;
		MarkId = _markId;
		NameId = _name;
		Kind = _type;
	}
}
