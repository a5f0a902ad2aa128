/*
 * Moves the object in local space toward a target at m_MoveSpeed units per second. On arrival it
 * waits five seconds, snaps back to the start and repeats.
 */
using UnityEngine;
using System.Collections;

public class SLGTrainMove : MonoBehaviour
{
	public float m_MoveSpeed = 12f;

	public GameObject m_TargetPos;

	private Vector3 m_StartPos;

	private Vector3 m_EndPos;

	private bool m_IsMoving;

	private void Start() {
		m_StartPos = gameObject.transform.localPosition;
		m_EndPos = m_TargetPos.transform.localPosition;
		ResetToStart();
	}

	private IEnumerator WaitAndReset(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		ResetToStart();
	}

	private void Update() {
		if (m_IsMoving) {
			// Clearing m_IsMoving on arrival means the reset coroutine starts once per trip, not
			// every frame.
			if (Vector3.Distance(gameObject.transform.localPosition, m_EndPos) > 0.05f) {
				float d = Time.deltaTime * m_MoveSpeed;
				gameObject.transform.localPosition = Vector3.MoveTowards(gameObject.transform.localPosition, m_EndPos, d);
			}
			else {
				m_IsMoving = false;
				StartCoroutine(WaitAndReset(5f));
			}
		}
	}

	private void ResetToStart() {
		gameObject.transform.localPosition = m_StartPos;
		m_IsMoving = true;
	}
}
