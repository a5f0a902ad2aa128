/*
 * Whenever this component is enabled, it activates its three assigned scene objects.
 */
using UnityEngine;

public class AccelerationSetNum : MonoBehaviour {
	public GameObject m_LimitObj, m_Influence, m_BackNum;

	private void OnEnable() {
		m_LimitObj.SetActive(true);
		m_Influence.SetActive(true);
		m_BackNum.SetActive(true);
	}

}
