/*
 * Plays a send animation on this object every m_Interval seconds after it is enabled, and one
 * second after each trigger spawns a bullet copy with the configured speed.
 */
using Sirenix.OdinInspector;
using System.Collections;
using UnityEngine;

public class ShirenhuafasheSendZiDan : MonoBehaviour
{
    ///子弹预设体
    public GameObject BulletPrefab;

    private Animator m_Animator;

    ///发射间隔
    [LabelText("间隔时间")]
    [PropertyTooltip("最小值为2.5")]
    public float m_Interval = 2.5f;


    [LabelText("子弹速度")]
    [PropertyTooltip("数值越大越快")]
    public float m_BulletSpeed;


    private void OnEnable()
    {
        m_Animator = gameObject.GetComponent<Animator>();
        // The template is hidden, and clones copy its inactive state, so SpawnBullet activates
        // each one.
        BulletPrefab.SetActive(false);
        StartFireLoop();
    }
    private IEnumerator WaitThenInvokeRoutine(float time, System.Action act)
    {
        yield return new WaitForSeconds(time);
        act();
    }
    private void StartFireLoop()
    {
        StartCoroutine(WaitThenInvokeRoutine(m_Interval, () => { Fire(); }));
    }
    private void Fire()
    {
        // Rescheduling before acting keeps shots m_Interval apart: with 2.5, triggers fire at
        // 2.5s, 5s and 7.5s.
        StartFireLoop();
        m_Animator.SetTrigger("triSend");
        // The bullet appears one second after its trigger, so the first one appears at 3.5s.
        StartCoroutine(WaitThenInvokeRoutine(1f, () => { SpawnBullet(); }));
    }
    private void SpawnBullet()
    {
        GameObject a = Instantiate(BulletPrefab, transform);
        a.SetActive(true);
        a.GetComponent<ScenesSendBullet>().m_EndAct = () => { };
        a.GetComponent<ScenesSendBullet>().m_BulletSpeed = m_BulletSpeed;
    }
}
