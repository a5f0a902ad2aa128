/// <summary>
/// Holds four public integer ids, which the constructor assigns by argument position.
/// </summary>
public class QuadIdRecord : EventHandlerBase
{
	public int FirstId;

	public int SecondId;

	public int ThirdId;

	public int FourthId;

	public QuadIdRecord(int _id, int _threeId, int _fourId, int _fiveId)
	{
		FirstId = _id;
		// Parameter names don't match field names, so position alone decides each mapping.
		SecondId = _threeId;
		ThirdId = _fourId;
		FourthId = _fiveId;
	}
}
