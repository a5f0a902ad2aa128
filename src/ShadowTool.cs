/*
 * Scales x and y by the current height gap to the target divided by the gap captured on enable,
 * while z stays at its captured value.
 */
using UnityEngine;

public class ShadowTool : MonoBehaviour 
{
	public GameObject m_TargetObj;
	private float m_BaseHeight;
	private float m_CurHeight;
	private Vector3 m_BaseScale;

	private void OnEnable()
	{
		ShowInit();
	}

	private void Update() 
	{
		m_CurHeight = m_TargetObj.transform.localPosition.y - transform.localPosition.y;
		// A gap of 2 at enable and 1 now halves x and y.
		transform.localScale = new Vector3(m_CurHeight / m_BaseHeight * m_BaseScale.x, m_CurHeight / m_BaseHeight * m_BaseScale.y, m_BaseScale.z);	
	}

	public void ShowInit()
	{
		m_BaseHeight = m_TargetObj.transform.localPosition.y - transform.localPosition.y;
		m_BaseScale = transform.localScale;
	}
}
