/*
 * Holds an animator and three objects, and has a coroutine that runs a callback after a delay.
 */
using System;
using System.Collections;
using UnityEngine;

public class gengyishiJinglingAn : MonoBehaviour
{
    public Animator m_JinglAntor;
    public GameObject m_ManMark;
    public GameObject m_NvMark;
    public GameObject m_Expression;

    public void SelectMark(int index)
    {
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so with Time.timeScale at zero targetAct never runs.
    /// </summary>
    IEnumerator DelayedInvoke(float waitTime, Action targetAct)
    {
        yield return new WaitForSeconds(waitTime);
        targetAct();
    }
}
