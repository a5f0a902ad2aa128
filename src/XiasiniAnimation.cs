/*
 * Fires the animator trigger "isStart" every m_LoopTime seconds once enabled.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

public class XiasiniAnimation : MonoBehaviour
{
    public Animator m_AnTor;
    /// <summary>
    /// Seconds between triggers, and also the delay before the first one.
    /// </summary>
    public float m_LoopTime = 10;

    public void OnEnable()
    {
        LoopAnimation();
    }

    IEnumerator DelayedTriggerRoutine(float _waitTime, System.Action _targetAct)
    {
        yield return new WaitForSeconds(_waitTime);
        m_AnTor.SetTrigger("isStart");
        _targetAct();
    }

    void LoopAnimation()
    {
        // Passing itself as the callback starts a new wait after each trigger, so the cycle
        // repeats indefinitely.
        base.StartCoroutine(DelayedTriggerRoutine(m_LoopTime, LoopAnimation));
    }
}
