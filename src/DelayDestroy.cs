/*
 * Destroys its own GameObject after a timed delay, optionally running a callback first, or once a
 * tracked target moves too far away or disappears. DelayTime and DelayDistance only store
 * parameters and arm flags, and Update checks both armed conditions every frame.
 */
using UnityEngine;
using Sirenix.OdinInspector;

public class DelayDestroy : MonoBehaviour
{
    private float delay = 2f;
    private System.Action onComplete;
    private float startTime;
    private bool isTiming;
    private bool isTrackingDistance;
    private float maxDistance;
    private GameObject target;

    private void Update()
    {
        // The comparison is strict: with a delay of 2 started at time 10, expiry happens on the
        // first frame after time 12.
        if (isTiming && Time.time - startTime > delay)
        {
            DestroyWithCallback();
        }

        if (isTrackingDistance)
        {
            if (target != null)
            {
                float distance = Vector3.Distance(gameObject.transform.position, target.transform.position);
                // A distance exactly equal to maxDistance does not trigger destruction.
                if (maxDistance < distance)
                {
                    DestroyOutOfRange();
                }
            }
            else
            {
                // A destroyed or unassigned target counts as out of range.
                DestroyOutOfRange();
            }
        }
    }

    public void DelayDistance(GameObject target, float maxDistance)
    {
        isTrackingDistance = true;
        this.maxDistance = maxDistance;
        this.target = target;
    }

    public void DelayTime(float delay, System.Action callback)
    {
        isTiming = true;
        // Calling again restarts the timer from the current time.
        startTime = Time.time;
        this.delay = delay;
        onComplete = callback;
    }

    /// <summary>
    /// Clears any callback from an earlier call, so none runs on expiry.
    /// </summary>
    public void DelayTime(float delay)
    {
        isTiming = true;
        startTime = Time.time;
        this.delay = delay;
        onComplete = null;
    }

    private void DestroyWithCallback()
    {
        isTiming = false;
        // The callback runs before Destroy is requested.
        onComplete?.Invoke();
        Destroy(gameObject);
    }

    private void DestroyOutOfRange()
    {
        isTrackingDistance = false;
        Destroy(gameObject);
    }
}
