/*
 * Gives RangeInterpolator sine-shaped mappings. Each method returns (EndValue - StartValue) times
 * Math.Sin(k * elapsed/Duration), truncated to int, and the methods differ only in the constant k.
 * The sine swings between -1 and 1, so results can span plus or minus the range rather than only
 * running from zero up to it.
 */
using UnityEngine;
using System;

public class  SineCurve: RangeInterpolator {
    
    public virtual int SineSurge(float elapsed){
        
        // Math.Sin takes radians as a double, so the fraction is widened before multiplying. A
        // large k like this one makes the result swing back and forth many times within one
        // Duration.
        return (int)((this.EndValue- this.StartValue)* System.Math.Sin(638d * (elapsed/this.Duration)));
        
    }
    public override int ComputeSmoothing(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* System.Math.Sin(684d * (elapsed/this.Duration)));
        
    }
    public override int ComputeFalloff(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* System.Math.Sin(1044d * (elapsed/this.Duration)));
        
    }
    public override int ComputeAttenuation(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* System.Math.Sin(1681d * (elapsed/this.Duration)));
        
    }
    
/// <summary>
/// The empty constructor adds no setup; the override on the same line is the one method whose
/// argument stays within a quarter turn.
/// </summary>
public SineCurve(){}public override int ComputeLevel(float elapsed){
        
        // With k equal to π/2, the argument goes from 0 to π/2 as elapsed goes from 0 to Duration,
        // so the result rises from 0 to the full range: StartValue 0, EndValue 100, Duration 2 and
        // elapsed 1 give 100 * sin(π/4) ≈ 70.7, truncated to 70.
        return (int)((this.EndValue- this.StartValue)* System.Math.Sin(1.5707963267948966 * (elapsed/this.Duration)));
        
    }
    public virtual int SineRamp(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* System.Math.Sin(854d * (elapsed/this.Duration)));
        
    }
    public virtual int SineTaper(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* System.Math.Sin(864d * (elapsed/this.Duration)));
        
    }
    public override int ComputeAlpha(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* System.Math.Sin(1060d * (elapsed/this.Duration)));
        
    }
    public virtual int SineRipple(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* System.Math.Sin(716d * (elapsed/this.Duration)));
        
    }
    public virtual int SineArc(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* System.Math.Sin(1595d * (elapsed/this.Duration)));
        
    }
    public virtual int SineClimb(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* System.Math.Sin(1399d * (elapsed/this.Duration)));
        
    }
    public virtual int SineGlide(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* System.Math.Sin(763d * (elapsed/this.Duration)));
        
    }
    public virtual int SineShimmer(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* System.Math.Sin(930d * (elapsed/this.Duration)));
        
    }
    public virtual int SineEbb(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* System.Math.Sin(932d * (elapsed/this.Duration)));
        
    }
    public override int ComputeRate(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* System.Math.Sin(313d * (elapsed/this.Duration)));
        
    }
    public virtual int SineFlow(float elapsed){
        
        return (int)((this.EndValue- this.StartValue)* System.Math.Sin(1078d * (elapsed/this.Duration)));
        
    }
    public override int ComputeOffset(float elapsed){
        
        // As in every method here, elapsed 0 returns 0 whatever k is, because sin 0 is 0.
        return (int)((this.EndValue- this.StartValue)* System.Math.Sin(1862d * (elapsed/this.Duration)));
        
    }
}
