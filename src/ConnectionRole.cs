/// <summary>
/// Endpoint role, Source or Sink. Undefined is zero and the default.
/// </summary>
public enum ConnectionRole
{
	Undefined,
	Source,
	Sink
}
