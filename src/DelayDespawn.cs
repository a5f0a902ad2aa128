/*
 * Once armed by DelayTime, waits the given seconds in Update, then runs an optional callback and
 * returns the stored transform to the pool through DesObj.
 */
using UnityEngine;
using System;

public class DelayDespawn : MonoBehaviour
{
	float timer;
	bool isReset;
	Action callMethod;
	private Transform tagart;
	private float timerDelay = 2f;
	
	protected void Update()
	{
		// Fires once per arming, e.g. armed at 10s with a 2s delay, it fires on the first frame
		// after 12s.
		if (isReset && Time.time - timer > timerDelay)
		{
			DespawnTarget();
		}
	}
	
	public void DelayTime(Transform _transform, float _time)
	{
		this.isReset = true;
		this.timer = Time.time;
		this.timerDelay = _time;
		// Drops any callback left from an earlier arming.
		this.callMethod = null;
		this.tagart = _transform;
	}
	
	public void DelayTime(Transform _transform, float _time, Action callMethod)
	{
		this.isReset = true;
		this.timer = Time.time;
		this.timerDelay = _time;
		this.callMethod = callMethod;
		this.tagart = _transform;
	}
	
	private void DespawnTarget()
	{
		// Cleared before the callback, so a callback that calls DelayTime again keeps the new
		// arming.
		isReset = false;
		if (callMethod != null)
			callMethod();
		if (tagart != null)
		{
			MineNix.ManagerBase<PoolCtrl>.Instance().DesObj(tagart);
		}
	}
}
