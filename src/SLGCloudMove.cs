/*
 * Slides a game object along the x axis from a start point by a given distance, at a speed picked
 * by its type, and destroys it on arrival. OnMoveInit must be called first to set the start,
 * target and speed; Update then steps the object toward the target each frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SLGCloudMove : MonoBehaviour
{
	/// <summary>
	/// Speeds indexed by type: 0 gives 1, 1 gives 0.5, 2 gives 0.1 units per second.
	/// </summary>
	private List<float> speedList;

	private Vector3 startPosition;

	private Vector3 targetPosition;

	private float moveSpeed;

	private bool isMoving;

	public int type;

	private void StartMove()
	{
		base.gameObject.transform.position = startPosition;
		isMoving = true;
	}

	public SLGCloudMove()
	{
		speedList = new List<float>();
		moveSpeed = 0.5f;
		speedList.Add(1f);
		speedList.Add(0.5f);
		speedList.Add(0.1f);
	}

	public void OnMoveInit(Vector3 position, float distance)
	{
		base.gameObject.transform.position = position;
		startPosition = position;
		// A type outside 0 to 2 throws here, before any movement starts.
		moveSpeed = speedList[type];
		targetPosition = new Vector3(startPosition.x + distance, startPosition.y, startPosition.z);
		StartMove();
	}

	private void Update()
	{
		if (isMoving)
		{
			if (Vector3.Distance(base.gameObject.transform.position, targetPosition) > 0.05f)
			{
				// Example: speed 0.5 with a 0.02 s frame moves 0.01 units.
				float num = Time.deltaTime * moveSpeed;
				base.gameObject.transform.position = Vector3.MoveTowards(base.gameObject.transform.position, targetPosition, num);
			}
			else
			{
				isMoving = false;
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
	}
}
