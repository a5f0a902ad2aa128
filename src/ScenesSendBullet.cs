/*
 * Aims a bullet at a target on Start, then each frame checks whether it is within one unit; on
 * arrival it resets the bullet, deactivates, invokes the end callback and destroys itself.
 */
using System;
using UnityEngine;

public class ScenesSendBullet : MonoBehaviour
{
	public GameObject m_TargetObj;

	public GameObject m_BulletObj;

	public Action m_EndAct;

	public float m_BulletSpeed;

	private void SetBulletDirection()
	{
		Vector3 vector = m_TargetObj.transform.position - base.transform.position;
		// 0.02 × 25 = 0.5, so the offset is halved and not normalized: a target 10 units away
		// gives a vector of length 5.
		m_BulletObj.GetComponent<VecMove>().m_GotoVec = vector * 0.02f * 25f;
		m_BulletObj.GetComponent<VecMove>().m_Speed = m_BulletSpeed;
	}

	private void Update()
	{
		if (Vector3.Distance(m_BulletObj.transform.position, m_TargetObj.transform.position) < 1f)
		{
			m_BulletObj.transform.position = base.transform.position;
			base.gameObject.SetActive(value: false);
			m_EndAct?.Invoke();
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	private void Start()
	{
		SetBulletDirection();
	}
}
