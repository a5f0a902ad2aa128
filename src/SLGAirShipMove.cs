/*
 * Moves this object in a straight line from a start point toward a target offset along -X at
 * m_MoveSpeed units per second.
 */
using UnityEngine;

public class SLGAirShipMove : MonoBehaviour
{
	private void StartMoving()
	{
		base.gameObject.transform.position = this.startPos;
		this.isMoving = true;
	}

	public float m_MoveSpeed = 12f;

	public void OnMoveInit(Vector3 startPosition, float distance)
	{
		base.gameObject.transform.position = startPosition;
		this.startPos = startPosition;
		// For example, a start x of 20 and a distance of 50 give a target x of -30, which takes
		// about 4.2 seconds at speed 12.
		this.targetPos = new Vector3(this.startPos.x - distance, this.startPos.y, this.startPos.z);
		this.StartMoving();
	}

	private void Update()
	{
		if (this.isMoving)
		{
			// MoveTowards never overshoots, and the 0.05 tolerance lets the move end once the
			// object is close to the target.
			if (Vector3.Distance(base.gameObject.transform.position, this.targetPos) > 0.05f)
			{
				float maxDistanceDelta = Time.deltaTime * this.m_MoveSpeed;
				base.gameObject.transform.position = Vector3.MoveTowards(base.gameObject.transform.position, this.targetPos, maxDistanceDelta);
			}
			else
			{
				this.isMoving = false;
			}
		}
	}

	private Vector3 startPos;

	private Vector3 targetPos;

	private bool isMoving;
}
