/// <summary>
/// Turns a time within a duration into an integer share of the span between two stored values,
/// using the start, end and duration fields that the base class setters write. Every method here,
/// override or new virtual, evaluates the same expression: (EndValue - StartValue) scaled by time /
/// Duration, then cast to int. The result is the change from StartValue, not StartValue plus that
/// change, and time is not clamped. A base setter must run first, because Duration stays zero until
/// one does.
/// </summary>
public class LinearInterpolator : RangeInterpolator
{
	public override int ComputeInterpolation(float time)
	{
		// The span is subtracted as int, converted to float, then multiplied by the elapsed
		// fraction, and the cast truncates toward zero. Example: StartValue 10, EndValue 20,
		// Duration 4 and time 1 give 10 * 0.25 = 2.5, returned as 2. With StartValue 20 and
		// EndValue 10 the product is -2.5 and the result is -2, not -3.
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeYield(float time)
	{
		// Times outside 0 to Duration extrapolate. With a span of 10 and Duration 4, time 6 gives
		// 10 * 1.5 = 15, and time -2 gives -5, both beyond the span.
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	/// <summary>
	/// This new virtual has no counterpart in RangeInterpolator, so it can be called only through a
	/// LinearInterpolator reference. Overriding it in a subclass leaves the base-typed overrides
	/// such as ComputeInterpolation unchanged.
	/// </summary>
	public virtual int EvaluateLinearFraction(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearRatio(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearStep(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearSlope(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeWeight(float time)
	{
		// When Duration is zero, its value before any base setter runs, time / Duration is
		// infinite for nonzero time and NaN for time 0. In an unchecked context, casting either of
		// these to int yields an unspecified value rather than throwing.
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearSample(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeStride(float time)
	{
		// Converting the int span to float keeps integers exact only up to 2^24 in magnitude.
		// Larger spans are rounded before scaling, so the result can differ by more than the
		// truncation alone.
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeDivision(float time)
	{
		// Replaces the base version, which returns 1 for every time, so a caller holding a
		// RangeInterpolator reference to this type gets the formula instead.
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearPace(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearAdvance(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearTravel(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeFactor(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeWidth(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputePressure(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeAlpha(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeResonance(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearDrift(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearGlide(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeSmoothing(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearSweep(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearStretch(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeCurve(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearRamp(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeTilt(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearScan(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeSlope(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeRate(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeHeight(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearShift(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeOffset(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputePortion(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearReach(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearSpan(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearTrack(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearTrace(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeSpread(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeDelta(float time)
	{
		// EndValue - StartValue is computed in int before the float conversion. A span outside the
		// int range, such as StartValue int.MinValue and EndValue 1, therefore wraps in an
		// unchecked context before any scaling.
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeProgress(float time)
	{
		// When time equals a finite nonzero Duration, the fraction is exactly 1 and the result is
		// the whole span. At time 0 the result is 0.
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeBlend(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearWander(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeFalloff(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearSkim(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeMix(float time)
	{
		// Reads only the three fields and its argument and changes no state. Repeated calls give
		// the same result until a base setter rewrites the fields.
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeAttenuation(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearCrawl(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeLevel(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearCreep(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public virtual int EvaluateLinearDelta(float time)
	{
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}

	public override int ComputeElasticity(float time)
	{
		// Overrides a base method that returns 0. Base methods not overridden here, such as
		// ComputeFraction, ComputeScale and ComputeEasing, keep their fixed 0 or 1 results on a
		// LinearInterpolator.
		return (int)((float)(this.EndValue - this.StartValue) * (time / this.Duration));
	}
}
