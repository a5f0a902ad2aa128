/// <summary>
/// Ad events from Request to RewardReceived. Undefined is zero, the default.
/// </summary>
public enum AdEventState
{
	Undefined,
	Clicked,
	Show,
	FailedShow,
	RewardReceived,
	Request,
	Loaded
}
