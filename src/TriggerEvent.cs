/*
 * Forwards Unity's 2D trigger messages for this GameObject to callbacks supplied by callers, one
 * each for enter, stay and exit. Callers set a callback through any of the setter methods. Each
 * setter overwrites the single stored delegate for its phase rather than adding to it. When the
 * physics engine reports an overlap, the matching OnTrigger*2D handler passes the other collider's
 * GameObject, typed as object, to the stored callback. A phase with no callback set is skipped, so
 * setters can be called at any time, before or after overlaps begin.
 */
using System;
using UnityEngine;

public class TriggerEvent : MonoBehaviour
{
    public GameObject m_ChildRole;

    /// <summary>
    /// Holds at most one enter handler. Every Enter setter assigns here and replaces any earlier
    /// handler; null means no handler.
    /// </summary>
    private Action<object> TriggerEnterCB;
    /// <summary>
    /// Holds at most one stay handler. It is written only by the Stay setters, so it is independent
    /// of the enter and exit handlers.
    /// </summary>
    private Action<object> TriggerStayCB;
    /// <summary>
    /// Holds at most one exit handler. It is written only by the Exit setters.
    /// </summary>
    private Action<object> TriggerExitCB;

    /// <summary>
    /// Plain assignment, as in every setter below: setting handler A and then B leaves only B, and
    /// passing null clears the handler.
    /// </summary>
    public void TriggerInit(Action<object> action)
    {
        TriggerEnterCB = action;
    }

    /// <summary>
    /// Has the same effect as TriggerInit. All these Enter variants write TriggerEnterCB, so
    /// whichever is called last decides the callback.
    /// </summary>
    public void SetEnterCallback(Action<object> action)
    {
        TriggerEnterCB = action;
    }

    public void AttachEnterCallback(Action<object> action)
    {
        TriggerEnterCB = action;
    }

    public void BindEnterCallback(Action<object> action)
    {
        TriggerEnterCB = action;
    }

    public void AssignEnterCallback(Action<object> action)
    {
        TriggerEnterCB = action;
    }

    public void RegisterEnterCallback(Action<object> action)
    {
        TriggerEnterCB = action;
    }

    public void SubscribeEnterCallback(Action<object> action)
    {
        TriggerEnterCB = action;
    }

    public void HookEnterCallback(Action<object> action)
    {
        TriggerEnterCB = action;
    }

    public void WireEnterCallback(Action<object> action)
    {
        TriggerEnterCB = action;
    }

    public void ConnectEnterCallback(Action<object> action)
    {
        TriggerEnterCB = action;
    }

    public void LinkEnterCallback(Action<object> action)
    {
        TriggerEnterCB = action;
    }

    public void InstallEnterCallback(Action<object> action)
    {
        TriggerEnterCB = action;
    }

    public void ProvideEnterCallback(Action<object> action)
    {
        TriggerEnterCB = action;
    }

    public void SupplyEnterCallback(Action<object> action)
    {
        TriggerEnterCB = action;
    }

    public void ConfigureEnterCallback(Action<object> action)
    {
        TriggerEnterCB = action;
    }

    public void DefineEnterCallback(Action<object> action)
    {
        TriggerEnterCB = action;
    }

    /// <summary>
    /// Sets the stay handler, just as TriggerInit sets the enter handler. It leaves the enter and
    /// exit callbacks untouched.
    /// </summary>
    public void TriggerStayInit(Action<object> action)
    {
        TriggerStayCB = action;
    }

    public void SetStayCallback(Action<object> action)
    {
        TriggerStayCB = action;
    }

    public void AttachStayCallback(Action<object> action)
    {
        TriggerStayCB = action;
    }

    public void BindStayCallback(Action<object> action)
    {
        TriggerStayCB = action;
    }

    public void AssignStayCallback(Action<object> action)
    {
        TriggerStayCB = action;
    }

    public void RegisterStayCallback(Action<object> action)
    {
        TriggerStayCB = action;
    }

    public void SubscribeStayCallback(Action<object> action)
    {
        TriggerStayCB = action;
    }

    public void HookStayCallback(Action<object> action)
    {
        TriggerStayCB = action;
    }

    public void WireStayCallback(Action<object> action)
    {
        TriggerStayCB = action;
    }

    public void ConnectStayCallback(Action<object> action)
    {
        TriggerStayCB = action;
    }

    public void LinkStayCallback(Action<object> action)
    {
        TriggerStayCB = action;
    }

    public void InstallStayCallback(Action<object> action)
    {
        TriggerStayCB = action;
    }

    public void ProvideStayCallback(Action<object> action)
    {
        TriggerStayCB = action;
    }

    public void SupplyStayCallback(Action<object> action)
    {
        TriggerStayCB = action;
    }

    public void ConfigureStayCallback(Action<object> action)
    {
        TriggerStayCB = action;
    }

    public void DefineStayCallback(Action<object> action)
    {
        TriggerStayCB = action;
    }

    public void MountStayCallback(Action<object> action)
    {
        TriggerStayCB = action;
    }

    public void ApplyStayCallback(Action<object> action)
    {
        TriggerStayCB = action;
    }

    /// <summary>
    /// Sets the exit handler. Like every Exit variant that follows, it overwrites TriggerExitCB.
    /// </summary>
    public void TriggerExitInit(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void SetExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void AttachExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void BindExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void AssignExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void RegisterExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void SubscribeExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void HookExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void WireExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void ConnectExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void LinkExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void InstallExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void ProvideExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void SupplyExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void ConfigureExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void DefineExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void MountExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void ApplyExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void ReplaceExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void UpdateExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    public void AdoptExitCallback(Action<object> action)
    {
        TriggerExitCB = action;
    }

    /// <summary>
    /// Unity sends this once when another 2D collider starts overlapping a trigger on this object.
    /// The callback gets that collider's GameObject rather than the Collider2D, so receivers must
    /// cast the object back to GameObject.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        // The ?. operator skips the call when no enter callback is set, so an unconfigured
        // component ignores overlaps.
        TriggerEnterCB?.Invoke(other.gameObject);
    }

    /// <summary>
    /// Sent once when that overlap ends. It passes the same GameObject that the enter callback
    /// received.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other)
    {
        TriggerExitCB?.Invoke(other.gameObject);
    }

    /// <summary>
    /// Sent on each physics step while the overlap lasts, so the stay callback can run many times
    /// for one contact.
    /// </summary>
    private void OnTriggerStay2D(Collider2D other)
    {
        TriggerStayCB?.Invoke(other.gameObject);
    }
}
