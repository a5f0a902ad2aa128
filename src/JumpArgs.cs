/// <summary>
/// Message payload holding a jump number compared against the task target.
/// </summary>
public class JumpArgs
{
	public int Number;
}
