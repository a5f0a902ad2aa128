/*
 * Pops the object's scale once per enable: from 0.7 it grows each frame past 1.1, then shrinks to
 * exactly 1, stops and raises CycleCompleted.
 */
using UnityEngine;

public class UIZoom : MonoBehaviour
{
	public void Update()
	{
		if (this.isAnimating)
		{
			if (this.isGrowing)
			{
				// The check comes before the add, so scale can pass 1.1 by one step, e.g. 0.056 at
				// Speed 2.8.
				if (this.currentScale >= 1.1f)
				{
					this.isGrowing = false;
				}
				else
				{
					this.currentScale += this.Speed * 0.02f;
				}
			}
			else if (this.currentScale <= 1f)
			{
				this.isGrowing = true;
				this.isAnimating = false;
				this.currentScale = 1f;
				this.CycleCompleted = true;
			}
			else
			{
				// The shrink step is fixed, so Speed only changes the growth phase; both steps are
				// per frame.
				this.currentScale -= 0.025999999f;
			}
			this.scaleVector = new Vector2(this.currentScale, this.currentScale);
			base.transform.GetComponent<Transform>().localScale = this.scaleVector;
		}
	}

	private void OnEnable()
	{
		this.ResetToBaseScale();
	}

	private void OnDisable()
	{
		this.isAnimating = false;
	}

	protected void ResetToBaseScale()
	{
		this.currentScale = 0.7f;
		this.isAnimating = true;
		this.isGrowing = true;
		this.scaleVector = new Vector2(this.currentScale, this.currentScale);
		base.transform.GetComponent<Transform>().localScale = this.scaleVector;
	}

	private float currentScale = 0.5f;

	private bool isGrowing = true;

	private bool isAnimating = true;

	private Vector2 scaleVector;

	protected bool CycleCompleted;

	protected float Speed = 2.8f;
}
