public enum EaseType
{
	/// <summary>
	/// Easing curves Linear, Easein and Easeout. Linear is zero, the default.
	/// </summary>
	Linear,
	Easein,
	Easeout
}
