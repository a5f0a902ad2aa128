/*
 * Slides the object's local position toward a target by a fixed step each frame after
 * OnMoveTarget, stopping on arrival; OnRePos cancels any move and snaps back to the parent origin.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraMove : MonoBehaviour
{
    private bool isMoving;
    private Vector3 targetPosition;
    private float moveSpeed;

    public void OnMoveTarget(Vector3 target, float speed)
    {
        this.isMoving = true;
        this.targetPosition = target;
        this.moveSpeed = speed;
    }
    private void Update()
    {
        if (this.isMoving)
        {
            // The step is moveSpeed per frame, not scaled by Time.deltaTime, so travel time
            // depends on frame rate; a speed of zero never arrives.
            base.transform.localPosition = Vector3.MoveTowards(base.transform.localPosition, this.targetPosition, this.moveSpeed);
            if (base.transform.localPosition == this.targetPosition)
            {
                this.StopMoving();
            }
        }
    }
    public void OnRePos()
    {
        this.isMoving = false;
        base.transform.localPosition = Vector3.zero;
    }
    private void StopMoving()
    {
        this.isMoving = false;
    }
}
