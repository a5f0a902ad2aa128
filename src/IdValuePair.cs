/// <summary>
/// Pairs an integer id with a float value in public, mutable fields.
/// </summary>
public class IdValuePair
{
    public int Id;

    public float Value;

	public IdValuePair(int _id, float _num)
	{
		Id = _id;
		Value = _num;
	}

	/// <summary>
	/// Leaves Id and Value at their defaults of zero.
	/// </summary>
	public IdValuePair()
	{
	}
}
