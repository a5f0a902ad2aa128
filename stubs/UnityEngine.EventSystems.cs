// Stand-in for Unity's event system (UnityEngine.EventSystems): UIBehaviour, the pointer event data
// and handler interfaces, EventSystem, EventTrigger, and UIInput, the host's way to press UI.
// Nothing is ray cast: the host names the object that the pointer presses, and UIInput sends the
// events that Unity's input module would send to it (down, up, click, exit, drag).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine.Events;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    /// <summary>Base of the UI components.</summary>
    public abstract class UIBehaviour : MonoBehaviour
    {
        // Life cycle messages, called by the engine; subclasses override them.
        protected virtual void Start() { }
        protected virtual void OnEnable() { }
        protected virtual void OnDisable() { }

        public virtual bool IsActive() => isActiveAndEnabled;
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    /// <summary>One pointer (touch or mouse) event. Settable, so a host or test can make its own.</summary>
    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        /// <summary>Screen position of the pointer.</summary>
        public Vector2 position { get; set; }
        /// <summary>Screen position where the pointer went down.</summary>
        public Vector2 pressPosition { get; set; }
        /// <summary>1 for a single click, 2 for the second click of a double click, and so on.</summary>
        public int clickCount { get; set; }
        /// <summary>The object that took the pointer down (or, lacking a down handler, the click).</summary>
        public GameObject pointerPress { get; set; }
        /// <summary>The object that the pointer is over.</summary>
        public GameObject pointerEnter { get; set; }
    }

    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }

    /// <summary>The scene's event system: the selected object and whether a pointer is over UI.
    /// The first enabled one is current, as in Unity.</summary>
    public class EventSystem : UIBehaviour
    {
        static readonly List<EventSystem> systems = new List<EventSystem>();
        GameObject selected;

        public static EventSystem current
        {
            get => systems.Count > 0 ? systems[0] : null;
            set { if (value == null) return; systems.Remove(value); systems.Insert(0, value); }
        }

        protected override void OnEnable() { base.OnEnable(); if (!systems.Contains(this)) systems.Add(this); }
        protected override void OnDisable() { systems.Remove(this); base.OnDisable(); }

        /// <summary>The selected UI object: the interactable Selectable last pressed.</summary>
        public GameObject currentSelectedGameObject => selected;
        public void SetSelectedGameObject(GameObject selected) => this.selected = selected;

        /// <summary>True while the pointer is over a UI object: between UIInput.PointerDown and
        /// PointerUp, or while UIInput.PointerOverGameObject is set. The pointer id is not checked.</summary>
        public bool IsPointerOverGameObject(int pointerId) => UIInput.PointerOverGameObject != null;
    }

    public enum EventTriggerType
    {
        PointerEnter = 0, PointerExit = 1, PointerDown = 2, PointerUp = 3, PointerClick = 4, Drag = 5, Drop = 6,
        Scroll = 7, UpdateSelected = 8, Select = 9, Deselect = 10, Move = 11, InitializePotentialDrag = 12,
        BeginDrag = 13, EndDrag = 14, Submit = 15, Cancel = 16,
    }

    /// <summary>Calls the entries whose eventID matches each pointer event sent to its object.</summary>
    public class EventTrigger : MonoBehaviour,
        IPointerExitHandler, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler, IBeginDragHandler, IEndDragHandler
    {
        [Serializable]
        public class TriggerEvent : UnityEvent<BaseEventData> { }

        [Serializable]
        public class Entry
        {
            public EventTriggerType eventID = EventTriggerType.PointerClick;
            public TriggerEvent callback = new TriggerEvent();
        }

        // The list belongs to this very component: a copy made by Instantiate starts with an empty
        // one (a copied field would share the original's list, and entries have no inspector calls).
        static readonly ConditionalWeakTable<EventTrigger, List<Entry>> lists = new ConditionalWeakTable<EventTrigger, List<Entry>>();

        public List<Entry> triggers
        {
            get => lists.GetValue(this, _ => new List<Entry>());
            set { lists.Remove(this); lists.Add(this, value ?? new List<Entry>()); }
        }

        void Execute(EventTriggerType id, BaseEventData eventData)
        {
            foreach (var entry in triggers.ToArray())
                if (entry != null && entry.eventID == id) entry.callback?.Invoke(eventData);
        }

        public virtual void OnPointerExit(PointerEventData eventData) => Execute(EventTriggerType.PointerExit, eventData);
        public virtual void OnPointerDown(PointerEventData eventData) => Execute(EventTriggerType.PointerDown, eventData);
        public virtual void OnPointerUp(PointerEventData eventData) => Execute(EventTriggerType.PointerUp, eventData);
        public virtual void OnPointerClick(PointerEventData eventData) => Execute(EventTriggerType.PointerClick, eventData);
        public virtual void OnBeginDrag(PointerEventData eventData) => Execute(EventTriggerType.BeginDrag, eventData);
        public virtual void OnEndDrag(PointerEventData eventData) => Execute(EventTriggerType.EndDrag, eventData);
    }

    /// <summary>Reads pointers and sends their events in Unity; here UIInput does that.</summary>
    public class StandaloneInputModule : UIBehaviour { }

    /// <summary>The input module's access to Input in Unity; no members are used.</summary>
    public class BaseInput : UIBehaviour { }

    /// <summary>
    /// The host's way to press UI, in place of a touch that Unity's input module would ray cast.
    /// Events go where Unity's module sends them: down to the nearest object, from the pressed one up
    /// its parents, that has an IPointerDownHandler (Selectables are such); up to that object; click
    /// when the pointer goes up over the same click handler it went down on; then exit to the object
    /// pressed on and its parents. Every enabled component on the receiving object that implements the
    /// handler gets the event (EventTrigger entries too). A handler's exception is logged, as in
    /// Unity. Interactable is checked by the Selectables themselves (a non-interactable Button takes
    /// the press but does not invoke onClick; other handlers on it still run, as in Unity).
    /// A press misses an object that is inactive, whose Graphics all have raycastTarget off, or that
    /// sits under an enabled CanvasGroup with blocksRaycasts off.
    /// </summary>
    public static class UIInput
    {
        static PointerEventData pressData;          // the press in progress
        static GameObject lastPress;                // the last pressed object and its clickCount
        static int lastCount;
        static float lastClickTime = float.NegativeInfinity;

        /// <summary>The object under the pointer, for EventSystem.IsPointerOverGameObject. Set by
        /// PointerDown and cleared by PointerUp (a touch leaves the screen); a host may set it.</summary>
        public static GameObject PointerOverGameObject { get; set; }

        /// <summary>Screen position given to the events when the host names none.</summary>
        public static Vector2 DefaultPosition = Vector2.zero;

        /// <summary>Seconds within which a second press on the same object counts as a double click.</summary>
        public const float DoubleClickTime = 0.3f;

        /// <summary>A full click: PointerDown then PointerUp on the object. Two clicks on the same
        /// object within DoubleClickTime (for example in one frame) give clickCount 2.
        /// Returns whether a click handler got the click.</summary>
        public static bool Click(GameObject target) => Click(target, DefaultPosition);
        public static bool Click(GameObject target, Vector2 position)
        {
            if (!PointerDown(target, position)) { PointerUp(target, position); return false; }
            return PointerUp(target, position);
        }

        /// <summary>Presses the object. Returns whether something took the press.</summary>
        public static bool PointerDown(GameObject target) => PointerDown(target, DefaultPosition);
        public static bool PointerDown(GameObject target, Vector2 position)
        {
            if (pressData != null) PointerUp(null, position);
            if (!Hit(target)) return false;
            var es = EventSystem.current;
            PointerOverGameObject = target;
            // Pressing outside the selected Selectable clears the selection; a Selectable selects itself.
            var selectable = FindHandler<Selectable>(target);
            if (es != null && (selectable == null ? null : selectable.gameObject) != es.currentSelectedGameObject) es.SetSelectedGameObject(null);

            var data = new PointerEventData(es) { position = position, pressPosition = position, pointerEnter = target };
            var pressed = ExecuteHierarchy<IPointerDownHandler>(target, h => h.OnPointerDown(data));
            if (pressed == null) pressed = FindHandlerObject<IPointerClickHandler>(target);
            float now = Time.unscaledTime;
            data.clickCount = pressed != null && pressed == lastPress && now - lastClickTime < DoubleClickTime ? lastCount + 1 : 1;
            lastClickTime = now;
            data.pointerPress = pressed;
            pressData = data;
            return pressed != null;
        }

        /// <summary>Lifts the pointer over the object (null: off any UI). The pressed object gets
        /// up; it gets click if the object's click handler is the pressed one. Returns whether a
        /// click was sent.</summary>
        public static bool PointerUp(GameObject target) => PointerUp(target, DefaultPosition);
        public static bool PointerUp(GameObject target, Vector2 position)
        {
            var data = pressData;
            pressData = null;
            PointerOverGameObject = null;
            if (data == null) return false;
            data.position = position;
            var pressed = data.pointerPress;
            bool clicked = false;
            if (pressed != null)
            {
                Execute<IPointerUpHandler>(pressed, h => h.OnPointerUp(data));
                var clickHandler = Hit(target) ? FindHandlerObject<IPointerClickHandler>(target) : null;
                if (clickHandler != null && clickHandler == pressed)
                    clicked = Execute<IPointerClickHandler>(pressed, h => h.OnPointerClick(data));
            }
            lastPress = pressed;
            lastCount = data.clickCount;
            // A touch that leaves the screen leaves every object it was over.
            for (var t = data.pointerEnter != null ? data.pointerEnter.transform : null; t != null; t = t.parent)
                Execute<IPointerExitHandler>(t.gameObject, h => h.OnPointerExit(data));
            data.pointerPress = null;
            data.pointerEnter = null;
            return clicked;
        }

        /// <summary>Sends exit to the object and its parents (the pointer moved off it).</summary>
        public static bool PointerExit(GameObject target)
        {
            var data = new PointerEventData(EventSystem.current) { position = DefaultPosition };
            bool any = false;
            for (var t = target != null ? target.transform : null; t != null; t = t.parent)
                any |= Execute<IPointerExitHandler>(t.gameObject, h => h.OnPointerExit(data));
            if (PointerOverGameObject == target) PointerOverGameObject = null;
            return any;
        }

        /// <summary>A drag from one screen position to another: begin drag then end drag, each to the
        /// nearest object up from the target that handles it. Returns whether anything got them.</summary>
        public static bool Drag(GameObject target, Vector2 from, Vector2 to)
        {
            bool began = BeginDrag(target, from);
            return EndDrag(target, to) || began;
        }
        public static bool BeginDrag(GameObject target, Vector2 position)
        {
            if (!Hit(target)) return false;
            var data = new PointerEventData(EventSystem.current) { position = position, pressPosition = position, pointerEnter = target };
            return ExecuteHierarchy<IBeginDragHandler>(target, h => h.OnBeginDrag(data)) != null;
        }
        public static bool EndDrag(GameObject target, Vector2 position)
        {
            if (target == null || !target.activeInHierarchy) return false;
            var data = new PointerEventData(EventSystem.current) { position = position, pointerEnter = target };
            return ExecuteHierarchy<IEndDragHandler>(target, h => h.OnEndDrag(data)) != null;
        }

        /// <summary>Forgets the press in progress and the last click (for a fresh test).</summary>
        public static void Reset()
        {
            pressData = null; lastPress = null; lastCount = 0; lastClickTime = float.NegativeInfinity;
            PointerOverGameObject = null;
        }

        // The ray cast, plainly: an active object, unless all its Graphics ignore ray casts or an
        // enabled CanvasGroup on it or above does not block ray casts.
        static bool Hit(GameObject target)
        {
            if (target == null || !target.activeInHierarchy) return false;
            for (var t = target.transform; t != null; t = t.parent)
                foreach (var cg in t.gameObject.GetComponents<CanvasGroup>())
                    if (cg.isActiveAndEnabled && !cg.blocksRaycasts) return false;
            var graphics = target.GetComponents<Graphic>();
            if (graphics.Length == 0) return true;
            foreach (var g in graphics) if (g.raycastTarget && g.isActiveAndEnabled) return true;
            return false;
        }

        // A component receives events while enabled (any component that is not a Behaviour always).
        static bool Receives(Component c) => c != null && (!(c is Behaviour b) || b.isActiveAndEnabled);

        static T FindHandler<T>(GameObject from) where T : class
        {
            for (var t = from != null ? from.transform : null; t != null; t = t.parent)
                foreach (var c in t.gameObject.GetComponents<T>())
                    if (Receives(c as Component)) return c;
            return null;
        }

        static GameObject FindHandlerObject<T>(GameObject from) where T : class => (FindHandler<T>(from) as Component)?.gameObject;

        // Sends to the nearest object from the target up that handles T; returns that object.
        static GameObject ExecuteHierarchy<T>(GameObject target, Action<T> send) where T : class
        {
            var handler = FindHandlerObject<T>(target);
            if (handler != null) Execute(handler, send);
            return handler;
        }

        // Sends to every enabled component on the object that handles T.
        static bool Execute<T>(GameObject target, Action<T> send) where T : class
        {
            if (target == null || !target.activeInHierarchy) return false;
            bool any = false;
            foreach (var h in target.GetComponents<T>())
            {
                if (!Receives(h as Component)) continue;
                any = true;
                try { send(h); }
                catch (Exception e) { Debug.LogException(e); }
            }
            return any;
        }
    }
}
