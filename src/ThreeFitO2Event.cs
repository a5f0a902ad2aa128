/*
 * Holds one callback and runs it each time OnEffectEvent is called.
 */
using UnityEngine;

public class ThreeFitO2Event : MonoBehaviour
{
    public void OnEffectEvent ()
    {
        // Does nothing until SetEvent has stored a callback.
        m_Callback?.Invoke();
    }
    public void SetEvent (System.Action callback)
    {
        // Replaces any earlier callback.
        m_Callback = callback;
    }

    private System.Action m_Callback;

}
