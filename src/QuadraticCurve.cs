/*
 * Gives RangeInterpolator a quadratic ease-in. Each method, whether an override or a new virtual,
 * returns (EndValue - StartValue) times the square of elapsed/Duration, truncated to int. The
 * result is the change from StartValue, not an absolute value, so a caller who wants the position
 * has to add StartValue itself. All the methods share one formula, so any of them gives the same
 * number for the same inputs, and none keeps state between calls.
 */
using UnityEngine;

public class  QuadraticCurve: RangeInterpolator {
    
    public override int ComputeRate(float elapsed){
        
        // With StartValue 0, EndValue 100, Duration 2 and elapsed 1, the fraction is 0.5 and its
        // square is 0.25, giving 25; at elapsed 2 it gives the full 100.
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public override int ComputeProgress(float elapsed){
        
        // Squaring keeps the start slow: with the same range, elapsed 0.5 gives 100 * 0.0625 =
        // 6.25, which the int cast truncates to 6.
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public virtual int QuadraticSwell(float elapsed){
        
        // The cast truncates toward zero, so a falling range (StartValue 100, EndValue 0) at
        // elapsed 0.5 of Duration 2 gives -6.25 and returns -6, not -7.
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public override int ComputeAttenuation(float elapsed){
        
        // Elapsed is not clamped: elapsed 4 with Duration 2 gives a fraction of 2, which squares
        // to 4, so the result is four times the range.
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public virtual int QuadraticClimb(float elapsed){
        
        // A negative elapsed returns the same value as its positive counterpart, because the
        // fraction is squared.
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public virtual int QuadraticGlide(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public virtual int QuadraticSettle(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public virtual int QuadraticDrift(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public virtual int QuadraticEbb(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public virtual int QuadraticFlow(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public virtual int QuadraticTaper(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public virtual int QuadraticRamp(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public override int ComputeAlpha(float elapsed){
        
        // Elapsed 0 returns 0 for any non-zero Duration, so the curve starts at an offset of zero
        // from StartValue.
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public override int ComputeFalloff(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public virtual int QuadraticArc(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public virtual int QuadraticSlope(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public override int ComputeWeight(float elapsed){
        
        // A Duration of 0 makes the fraction infinite or NaN, and C# leaves the unchecked int
        // conversion of such a value unspecified, so Duration must be positive for a meaningful
        // result.
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public override int ComputeSmoothing(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public override int ComputeTilt(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public virtual int QuadraticSurge(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public override int ComputeYield(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public virtual int QuadraticRipple(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public virtual int QuadraticShimmer(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public override int ComputeDelta(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public override int ComputeLevel(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public override int ComputeBlend(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public override int ComputeMix(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public virtual int QuadraticHover(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    
/// <summary>
/// The empty constructor adds no setup, so StartValue, EndValue and Duration keep whatever the base
/// class gives them until they are set.
/// </summary>
public QuadraticCurve(){}public override int ComputeWidth(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public virtual int QuadraticEase(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public override int ComputeDivision(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public override int ComputeSpread(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
    public override int ComputeOffset(float elapsed){
        
        // As in every method here, the whole product is computed before the single int cast, so
        // the fraction is rounded away only once, at the end.
        return (int)((this.EndValue- this.StartValue)* (elapsed/this.Duration)*(elapsed/this.Duration));
        
    }
}
