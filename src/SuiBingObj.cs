/*
 * Drives the m_Bing sprite object: sets its draw order, fires its animator's start trigger, and on
 * disable restores m_OneBing and fires the end trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class SuiBingObj : MonoBehaviour {

	public GameObject m_Bing;
	public Sprite m_OneBing;

	public void SetOrder(int order){
		// Higher values draw in front within the same sorting layer.
		m_Bing.GetComponent<SpriteRenderer>().sortingOrder = order; 
	}

	public void ShowAntor()
	{
		m_Bing.GetComponent<Animator> ().SetTrigger ("isStart");
	}

	void OnDisable()
	{
		m_Bing.GetComponent<SpriteRenderer> ().sprite = m_OneBing;
		m_Bing.GetComponent<Animator> ().SetTrigger("end");
	}
}
