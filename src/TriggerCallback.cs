/*
 * Holds a read-only pair: an action taking a GameObject, and a flag.
 */
using System;
using UnityEngine;

public class TriggerCallback
{
    public readonly Action<GameObject> Callback;
    /// <summary>
    /// False unless the constructor is passed true.
    /// </summary>
    public readonly bool IsTrigger;
    public TriggerCallback(Action<GameObject> _action, bool _istrigger = false)
    {
        Callback = _action;
        IsTrigger = _istrigger;
    }
}
