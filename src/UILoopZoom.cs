/*
 * Loops the base zoom pop: each finished cycle is acknowledged once, then after restartDelay
 * seconds the scale resets and grows again at speed 1.
 */
using UnityEngine;

public class UILoopZoom : UIZoom
{
	private void Update()
	{
		base.Update();
		if (this.CycleCompleted)
		{
			this.CycleCompleted = false;
			base.Invoke("COKPPJIPOHB", this.restartDelay);
		}
	}

	private void OnEnable()
	{
		this.Speed = 1f;
		base.ResetToBaseScale();
	}

	private void COKPPJIPOHB()
	{
		base.ResetToBaseScale();
	}

	private float restartDelay = 2f;
}
