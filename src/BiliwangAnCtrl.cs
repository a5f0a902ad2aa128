/*
 * Fires the "startTear" trigger on the assigned Animator when StartMoveAn is called.
 */
using UnityEngine;

public class BiliwangAnCtrl : MonoBehaviour
{
	public Animator m_BiliwangAn;

	public void StartMoveAn()
	{
		this.m_BiliwangAn.SetTrigger("startTear");
	}
}
