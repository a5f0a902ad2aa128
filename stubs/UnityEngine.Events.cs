// Stand-in for Unity's events module (UnityEngine.Events): UnityAction delegates and UnityEvent,
// a list of listeners that Invoke calls in the order they were added. Only runtime listeners
// (AddListener) exist here; there are no inspector-set (persistent) calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>The listener list shared by UnityEvent and UnityEvent&lt;T0&gt;. Subclassable.</summary>
    [Serializable]
    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> listeners = new List<Delegate>();

        public void RemoveAllListeners() => listeners.Clear();

        internal void Add(Delegate call) { if (call != null) listeners.Add(call); }
        // Removes every listener equal to the call (same method on the same target), as Unity does.
        internal void Remove(Delegate call) { if (call != null) listeners.RemoveAll(d => d.Equals(call)); }
        // Listeners added or removed while an event runs take effect from the next Invoke.
        internal Delegate[] Snapshot() => listeners.ToArray();

        /// <summary>A new event of the same concrete type with no listeners: a copy made by
        /// Object.Instantiate gets one, since runtime listeners are not copied in Unity.</summary>
        internal virtual UnityEventBase CopyEmpty() => (UnityEventBase)Activator.CreateInstance(GetType(), true);

        public override string ToString() => GetType().Name + " (" + listeners.Count + " listeners)";
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => Add(call);
        public void RemoveListener(UnityAction call) => Remove(call);
        // An exception in a listener propagates to the caller, as in Unity.
        public void Invoke() { foreach (var d in Snapshot()) ((UnityAction)d)(); }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => Add(call);
        public void RemoveListener(UnityAction<T0> call) => Remove(call);
        public void Invoke(T0 arg0) { foreach (var d in Snapshot()) ((UnityAction<T0>)d)(arg0); }
    }
}
