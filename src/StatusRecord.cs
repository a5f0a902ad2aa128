/// <summary>
/// Plain mutable holder of an integer code, a label and an integer value.
/// </summary>
public class StatusRecord
{
	public int Code;

	public string Label;

	public int Value;
	public StatusRecord()
	{
	}
}
