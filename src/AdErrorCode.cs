/// <summary>
/// Ad failure reasons, with Undefined as zero and so the default.
/// </summary>
public enum AdErrorCode
{
	Undefined,
	Unknown,
	Offline,
	NoFill,
	InternalError,
	InvalidRequest,
	UnableToPrecache
}
