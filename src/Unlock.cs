/// <summary>
/// Pairs an unlock type with an id, each stored as passed.
/// </summary>
public class Unlock
{
	public int UnlockType;

	public int UnlockId;

	public Unlock(int _type, int _id)
	{
		this.UnlockType = _type;
		this.UnlockId = _id;
	}
}
