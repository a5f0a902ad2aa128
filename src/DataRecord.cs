/// <summary>
/// Empty class with only a public parameterless constructor and no state.
/// </summary>
public class DataRecord
{
	public DataRecord()
	{
	}
}
