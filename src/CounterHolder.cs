/// <summary>
/// Holds one mutable integer, which starts at zero, in a public field.
/// </summary>
public class CounterHolder
{
	public int Amount;
}
