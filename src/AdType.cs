/// <summary>
/// Ad formats. Undefined is zero, so an unset field reads Undefined.
/// </summary>
public enum AdType
{
	Undefined,
	Video,
	RewardedVideo,
	Playable,
	Interstitial,
	OfferWall,
	Banner
}
