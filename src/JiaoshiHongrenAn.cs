/*
 * Runs an endless animator cycle. It waits m_LoopTime seconds, then flips. When
 * ChanceRoller.MHEPOKNEIKK(30) returns true, it plays Xinxin and flips again after 2 seconds;
 * otherwise it stands after 0.2 seconds and waits m_LoopTime again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class JiaoshiHongrenAn : MonoBehaviour
{
    public Animator TriggerAnimator;
    public float m_LoopTime = 10; //循环间隔
    private void StartTiming()
    {
        Debug.Log("开始计时");
        StartCoroutine(DelayedActionRoutine(m_LoopTime, PlayFlip));
    }
    private void PlayXinxin()
    {
        TriggerAnimator.SetTrigger("isXinxin");
        StartCoroutine(DelayedActionRoutine(2, PlayFlip));
    }
    private void PlayStand()
    {
        TriggerAnimator.SetTrigger("isStand");
        StartCoroutine(DelayedActionRoutine(m_LoopTime, PlayFlip));
    }
    private void PlayFlip()
    {
        // Cancels any pending delay, so only one timer chain is active after each flip.
        StopAllCoroutines();
        TriggerAnimator.SetTrigger("isFlip");
        if (ChanceRoller.MHEPOKNEIKK(30))
        {
            PlayXinxin();
            return;
        }
        StartCoroutine(DelayedActionRoutine(0.2f, PlayStand));
    }
    public void OnEnable()
    {
        // Restarts the cycle from the full wait each time the component is enabled.
        StartTiming();
    }
    /*
     * 等待一段时间执行
     */
    private IEnumerator DelayedActionRoutine(float waitTime, Action targetAct)
    {
        yield return new WaitForSeconds(waitTime);
        targetAct();

    }
}
