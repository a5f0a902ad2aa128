/*
 * Hides the object when it is enabled and switches it back on after delayTime seconds.
 */
using UnityEngine;

public class Delay : MonoBehaviour
{
    private int enableState = 1;

    //定时间加载 需要延迟加载的东西
    public float delayTime = 1f;
    void OnDisable()
    {
        CancelInvoke("HDEMEEJJAEE");
    }
    private void OnEnable()
    {
        if (enableState > 0)
        {
            gameObject.SetActive(false);
            Invoke("HDEMEEJJAEE", delayTime);
        }
        // Flipping the sign lets the reactivation's own OnEnable pass through without hiding the
        // object again.
        enableState *= -1;
    }
    private void HDEMEEJJAEE()
    {
        gameObject.SetActive(true);
    }
}
