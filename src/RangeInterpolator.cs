/// <summary>
/// Stores a start value, an end value and a duration, and provides a base set of time-based compute
/// methods for subclasses to override. The many Range, Window and Segment setters each write all
/// three fields in the same way, with no checks and no other effect, so whichever setter runs last
/// determines the state. Every compute method here ignores its time argument and the fields, and
/// returns a fixed 0 or 1. A subclass reads the fields in its overrides, so one of the setters has
/// to run before those overrides are called.
/// </summary>
public class RangeInterpolator
{
	/// <summary>
	/// Protected so that subclasses read it directly. It is 0 until a setter runs, and nothing
	/// requires it to be below EndValue, so a reversed range is stored as given.
	/// </summary>
	protected int StartValue;

	/// <summary>
	/// LinearInterpolator uses EndValue - StartValue as the span, which is negative when EndValue
	/// is the smaller value.
	/// </summary>
	protected int EndValue;

	/// <summary>
	/// Stays 0 until a setter runs. No setter rejects a zero or negative duration, and
	/// LinearInterpolator divides by this value, so a zero here reaches that division unchanged.
	/// </summary>
	protected float Duration;

	public virtual int ComputeFraction(float time)
	{
		// Returns 0 for every time. LinearInterpolator does not override it, so it stays 0 on that
		// subclass too.
		return 0;
	}

	public virtual int ComputeBlend(float time)
	{
		// Returns 1 regardless of time. LinearInterpolator replaces it with the scaled span, so
		// the result seen through a RangeInterpolator reference depends on the runtime type.
		return 1;
	}

	public virtual int ComputeWeight(float time)
	{
		return 0;
	}

	/// <summary>
	/// Writes the three fields in order with no validation, so a start greater than the end, a zero
	/// duration and a negative duration are all accepted. Each of the other Range, Window and
	/// Segment setters has this same body, so any one of them can be used, and mixing them has no
	/// extra effect.
	/// </summary>
	public virtual void ConfigureRange(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	/// <summary>
	/// Makes the same assignments as ConfigureRange. It does not restore defaults or clear anything
	/// beyond overwriting the three fields with its arguments.
	/// </summary>
	public virtual void ResetRange(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeShare(float time)
	{
		return 0;
	}

	public virtual int ComputeOffset(float time)
	{
		return 1;
	}

	public virtual int ComputeScale(float time)
	{
		// Returns the constant 1. LinearInterpolator does not override it, so it never reflects
		// the stored range.
		return 1;
	}

	public virtual int ComputeRate(float time)
	{
		return 0;
	}

	public virtual int ComputeLevel(float time)
	{
		return 0;
	}

	/// <summary>
	/// Any setter leaves the object in the same state for the same arguments, so calling this one
	/// first is not needed before the compute methods.
	/// </summary>
	public virtual void InitializeRange(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeAlpha(float time)
	{
		return 1;
	}

	public virtual void RestartRange(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeStride(float time)
	{
		return 0;
	}

	public virtual void PrepareRange(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual void AssignRange(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeMix(float time)
	{
		return 1;
	}

	public virtual int ComputeAmount(float time)
	{
		return 1;
	}

	public virtual void RebindRange(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeDelta(float time)
	{
		return 1;
	}

	public virtual int ComputePortion(float time)
	{
		return 0;
	}

	public virtual int ComputeYield(float time)
	{
		return 0;
	}

	public virtual void UpdateRange(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeMeasure(float time)
	{
		return 0;
	}

	public virtual int ComputeFactor(float time)
	{
		return 0;
	}

	public virtual void StoreRange(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeProgress(float time)
	{
		return 0;
	}

	public virtual void ApplyRange(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeRatio(float time)
	{
		return 1;
	}

	public virtual int ComputeTally(float time)
	{
		return 0;
	}

	public virtual void LoadRange(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual void DefineRange(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeQuota(float time)
	{
		return 1;
	}

	public virtual int ComputeMargin(float time)
	{
		return 0;
	}

	public virtual void EstablishRange(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeBias(float time)
	{
		return 0;
	}

	public virtual void SetupRange(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeSpread(float time)
	{
		return 0;
	}

	public virtual void AdjustRange(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual void RefreshRange(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeDivision(float time)
	{
		return 1;
	}

	public virtual void CommitRange(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual void ReassignRange(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual void RearmRange(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeHeight(float time)
	{
		return 0;
	}

	/// <summary>
	/// Identical to ConfigureRange. The Window setters write the same three fields, not a separate
	/// window state.
	/// </summary>
	public virtual void ConfigureWindow(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual void ResetWindow(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeWidth(float time)
	{
		return 0;
	}

	public virtual void InitializeWindow(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual void RestartWindow(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeInterpolation(float time)
	{
		// Returns 0. LinearInterpolator overrides it with (EndValue - StartValue) * (time /
		// Duration), so it stays fixed only on the base type.
		return 0;
	}

	public virtual int ComputeCurve(float time)
	{
		return 0;
	}

	public virtual void PrepareWindow(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual void AssignWindow(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeSlope(float time)
	{
		// Returns 1 for every time, unlike most of the constant methods here, which return 0. A
		// caller relying on the base value gets 1 unless a subclass overrides it.
		return 1;
	}

	public virtual void RebindWindow(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeTilt(float time)
	{
		return 0;
	}

	public virtual int ComputeSkew(float time)
	{
		return 0;
	}

	public virtual int ComputeWarp(float time)
	{
		return 0;
	}

	public virtual void UpdateWindow(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeEasing(float time)
	{
		return 1;
	}

	public virtual void StoreWindow(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeSmoothing(float time)
	{
		return 0;
	}

	public virtual int ComputeDamping(float time)
	{
		return 0;
	}

	public virtual int ComputeBounce(float time)
	{
		return 0;
	}

	public virtual int ComputeElasticity(float time)
	{
		return 0;
	}

	public virtual int ComputeOvershoot(float time)
	{
		// Returns a fixed 1 and never uses the time argument. LinearInterpolator does not override
		// it.
		return 1;
	}

	public virtual void ApplyWindow(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual void LoadWindow(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual void DefineWindow(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeFalloff(float time)
	{
		return 0;
	}

	public virtual void EstablishWindow(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual void SetupWindow(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual void AdjustWindow(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeAttenuation(float time)
	{
		return 1;
	}

	public virtual void RefreshWindow(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeResonance(float time)
	{
		return 0;
	}

	public virtual void CommitWindow(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual void ReassignWindow(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual void RearmWindow(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	/// <summary>
	/// The Segment setters write the same three fields as the Range and Window setters, so each
	/// instance holds a single stored range whichever setter name is used.
	/// </summary>
	public virtual void ConfigureSegment(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual void ResetSegment(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeTension(float time)
	{
		return 1;
	}

	public virtual int ComputePressure(float time)
	{
		return 1;
	}

	public virtual void InitializeSegment(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual int ComputeInertia(float time)
	{
		// Returns 0 regardless of time or the stored fields, and LinearInterpolator leaves it
		// unchanged.
		return 0;
	}

	public virtual void RestartSegment(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	public virtual void PrepareSegment(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}

	/// <summary>
	/// Like every other setter, this overwrites StartValue, EndValue and Duration together. A
	/// compute call made after it sees all three new values, and a compute call made before it sees
	/// the earlier set.
	/// </summary>
	public virtual void AssignSegment(int startValue, int endValue, float duration)
	{
		this.StartValue = startValue;
		this.EndValue = endValue;
		this.Duration = duration;
	}
}
