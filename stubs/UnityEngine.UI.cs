// Stand-in for Unity's UI module (UnityEngine.UI): graphics (Image, RawImage, Text), the selectable
// controls (Button, Toggle, Slider, InputField), ScrollRect, the layout and canvas helpers and the
// mesh effect types. Plain state: nothing is drawn or laid out. Controls invoke their events as in
// Unity: Button on a click (UIInput), Toggle/Slider when their value changes, ScrollRect when its
// position changes.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>Something drawn on a canvas.</summary>
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] Material m_Material;
        [SerializeField] bool m_RaycastTarget = true;

        public virtual Color color { get => m_Color; set => m_Color = value; }
        public virtual Material material { get => m_Material; set => m_Material = value; }
        /// <summary>Whether a press can hit this graphic (UIInput checks it).</summary>
        public virtual bool raycastTarget { get => m_RaycastTarget; set => m_RaycastTarget = value; }

        /// <summary>The object's RectTransform; a plain Transform is replaced by one, as UI objects
        /// always have one in Unity.</summary>
        public RectTransform rectTransform => transform as RectTransform ?? gameObject.AddComponent<RectTransform>();
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic
    {
        [SerializeField] Sprite m_Sprite;
        [SerializeField] float m_FillAmount = 1f;

        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
        /// <summary>Clamped to [0, 1].</summary>
        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField] Texture m_Texture;
        public Texture texture { get => m_Texture; set => m_Texture = value; }
    }

    public class Text : MaskableGraphic
    {
        [SerializeField] string m_Text = "";
        [SerializeField] int m_FontSize = 14;
        [SerializeField] float m_LineSpacing = 1f;
        TextGenerator generator, layoutGenerator;

        /// <summary>Never null: null is stored as "".</summary>
        public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
        public int fontSize { get => m_FontSize; set => m_FontSize = value; }
        public float lineSpacing { get => m_LineSpacing; set => m_LineSpacing = value; }

        public TextGenerationSettings GetGenerationSettings(Vector2 extents) =>
            new TextGenerationSettings { fontSize = m_FontSize, lineSpacing = m_LineSpacing };

        /// <summary>The generator holding the current text laid out in this label's rect.</summary>
        public TextGenerator cachedTextGenerator
        {
            get
            {
                if (generator == null) generator = new TextGenerator();
                var r = rectTransform.rect;
                generator.Populate(m_Text, GetGenerationSettings(new Vector2(r.width, r.height)));
                return generator;
            }
        }

        /// <summary>The generator used to measure text (GetPreferredWidth).</summary>
        public TextGenerator cachedTextGeneratorForLayout => layoutGenerator ?? (layoutGenerator = new TextGenerator());
    }

    /// <summary>Base of the controls: whether it takes input, and the press selecting it.</summary>
    public class Selectable : UIBehaviour, IPointerDownHandler
    {
        public enum Transition { None, ColorTint, SpriteSwap, Animation }

        [SerializeField] bool m_Interactable = true;
        [SerializeField] Transition m_Transition = Transition.ColorTint;

        /// <summary>Turning it off deselects the control, as in Unity.</summary>
        public bool interactable
        {
            get => m_Interactable;
            set
            {
                m_Interactable = value;
                var es = EventSystem.current;
                if (!value && es != null && es.currentSelectedGameObject == gameObject) es.SetSelectedGameObject(null);
            }
        }
        /// <summary>How the control shows its state (only read here: nothing is drawn).</summary>
        public Transition transition { get => m_Transition; set => m_Transition = value; }

        /// <summary>Interactable, and no enabled CanvasGroup on it or above turns interaction off.</summary>
        public virtual bool IsInteractable()
        {
            if (!m_Interactable) return false;
            for (var t = transform; t != null; t = t.parent)
                foreach (var g in t.gameObject.GetComponents<CanvasGroup>())
                    if (g.isActiveAndEnabled && !g.interactable) return false;
            return true;
        }

        /// <summary>Selects this control when it is interactable.</summary>
        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (IsInteractable() && EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject);
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent { }

        [SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick { get => m_OnClick; set => m_OnClick = value; }

        /// <summary>Invokes onClick when the button is active and interactable.</summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (!IsActive() || !IsInteractable()) return;
            m_OnClick.Invoke();
        }
    }

    /// <summary>An on/off control. In a ToggleGroup, turning one on turns the others off.</summary>
    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool> { }

        [SerializeField] bool m_IsOn;
        [SerializeField] ToggleGroup m_Group;
        [SerializeField] ToggleEvent m_OnValueChanged = new ToggleEvent();

        public ToggleEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }

        /// <summary>Setting a new value invokes onValueChanged; in a group that does not allow all
        /// off, the last toggle on stays on.</summary>
        public bool isOn { get => m_IsOn; set => Set(value, true); }

        public ToggleGroup group
        {
            get => m_Group;
            set { SetToggleGroup(value, true); }
        }

        protected override void OnEnable() { base.OnEnable(); SetToggleGroup(m_Group, false); }
        protected override void OnDisable() { SetToggleGroup(null, false); base.OnDisable(); }

        void SetToggleGroup(ToggleGroup newGroup, bool setMember)
        {
            if (m_Group != null) m_Group.Unregister(this);
            if (setMember) m_Group = newGroup;
            if (newGroup != null && IsActive())
            {
                newGroup.Register(this);
                if (m_IsOn) newGroup.NotifyToggleOn(this, true);
            }
        }

        internal void Set(bool value, bool sendCallback)
        {
            if (m_IsOn == value) return;
            m_IsOn = value;
            if (m_Group != null && m_Group.isActiveAndEnabled && IsActive())
            {
                if (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff))
                {
                    m_IsOn = true;
                    m_Group.NotifyToggleOn(this, sendCallback);
                }
            }
            if (sendCallback) m_OnValueChanged.Invoke(m_IsOn);
        }

        /// <summary>Flips isOn when active and interactable.</summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (!IsActive() || !IsInteractable()) return;
            isOn = !isOn;
        }
    }

    /// <summary>Keeps at most one of its toggles on (and one on, unless allowSwitchOff).</summary>
    public class ToggleGroup : UIBehaviour
    {
        [SerializeField] bool m_AllowSwitchOff;
        // Enabled toggles whose group is this one; entries from elsewhere (a copy's list) are skipped.
        List<Toggle> toggles = new List<Toggle>();

        public bool allowSwitchOff { get => m_AllowSwitchOff; set => m_AllowSwitchOff = value; }

        protected override void Start() { EnsureValidState(); base.Start(); }
        protected override void OnEnable() { EnsureValidState(); base.OnEnable(); }

        IEnumerable<Toggle> Members()
        {
            foreach (var t in toggles.ToArray()) if (t != null && t.group == this) yield return t;
        }

        internal void Register(Toggle t) { if (!toggles.Contains(t)) toggles.Add(t); }
        internal void Unregister(Toggle t) => toggles.Remove(t);

        public bool AnyTogglesOn()
        {
            foreach (var t in Members()) if (t.isOn) return true;
            return false;
        }

        internal void NotifyToggleOn(Toggle on, bool sendCallback)
        {
            foreach (var t in Members()) if (t != on) t.Set(false, sendCallback);
        }

        // With switch-off not allowed, the first toggle is turned on if none is; of several on,
        // only the first stays on.
        void EnsureValidState()
        {
            var members = new List<Toggle>(Members());
            if (members.Count == 0) return;
            if (!m_AllowSwitchOff && !AnyTogglesOn()) members[0].isOn = true;
            var firstOn = members.Find(t => t.isOn);
            if (firstOn != null) NotifyToggleOn(firstOn, true);
        }
    }

    /// <summary>A value between minValue and maxValue.</summary>
    public class Slider : Selectable
    {
        [Serializable]
        public class SliderEvent : UnityEvent<float> { }

        [SerializeField] float m_MinValue;
        [SerializeField] float m_MaxValue = 1f;
        [SerializeField] float m_Value;
        [SerializeField] SliderEvent m_OnValueChanged = new SliderEvent();

        public SliderEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }

        /// <summary>Changing the range clamps the value again (invoking onValueChanged if it moves).</summary>
        public float minValue { get => m_MinValue; set { if (m_MinValue == value) return; m_MinValue = value; Set(m_Value, true); } }
        public float maxValue { get => m_MaxValue; set { if (m_MaxValue == value) return; m_MaxValue = value; Set(m_Value, true); } }

        /// <summary>Clamped to the range; a new value invokes onValueChanged.</summary>
        public float value { get => m_Value; set => Set(value, true); }

        void Set(float input, bool sendCallback)
        {
            float v = Mathf.Clamp(input, m_MinValue, m_MaxValue);
            if (m_Value == v) return;
            m_Value = v;
            if (sendCallback) m_OnValueChanged.Invoke(v);
        }
    }

    /// <summary>A text entry box; a host types by setting text.</summary>
    public class InputField : Selectable
    {
        [SerializeField] string m_Text = "";
        /// <summary>Never null: null is stored as "".</summary>
        public string text { get => m_Text; set => m_Text = value ?? ""; }
    }

    /// <summary>A scrolling view. Positions are plain values (0 = left/bottom, 1 = right/top); the
    /// content is not moved. onValueChanged runs in LateUpdate of a frame in which the position
    /// changed, as in Unity.</summary>
    public class ScrollRect : UIBehaviour
    {
        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] RectTransform m_Content;
        [SerializeField] bool m_Horizontal = true;
        [SerializeField] bool m_Vertical = true;
        [SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
        Vector2 m_Position = new Vector2(0f, 1f);
        Vector2 m_Reported = new Vector2(0f, 1f);

        public RectTransform content { get => m_Content; set => m_Content = value; }
        public bool horizontal { get => m_Horizontal; set => m_Horizontal = value; }
        public bool vertical { get => m_Vertical; set => m_Vertical = value; }
        public ScrollRectEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }

        public float horizontalNormalizedPosition { get => m_Position.x; set => m_Position.x = value; }
        public float verticalNormalizedPosition { get => m_Position.y; set => m_Position.y = value; }

        protected virtual void LateUpdate()
        {
            if (m_Position.x == m_Reported.x && m_Position.y == m_Reported.y) return;
            m_Reported = m_Position;
            m_OnValueChanged.Invoke(m_Position);
        }
    }

    /// <summary>Grid layout settings (read by the scripts; children are not laid out).</summary>
    public class GridLayoutGroup : UIBehaviour
    {
        [SerializeField] Vector2 m_CellSize = new Vector2(100f, 100f);
        [SerializeField] Vector2 m_Spacing = Vector2.zero;
        [SerializeField] int m_ConstraintCount = 2;

        public Vector2 cellSize { get => m_CellSize; set => m_CellSize = value; }
        public Vector2 spacing { get => m_Spacing; set => m_Spacing = value; }
        /// <summary>At least 1.</summary>
        public int constraintCount { get => m_ConstraintCount; set => m_ConstraintCount = Math.Max(1, value); }
    }

    /// <summary>Canvas scaling settings (nothing is scaled).</summary>
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }

        [SerializeField] ScaleMode m_UiScaleMode = ScaleMode.ConstantPixelSize;
        [SerializeField] ScreenMatchMode m_ScreenMatchMode = ScreenMatchMode.MatchWidthOrHeight;
        [SerializeField] Vector2 m_ReferenceResolution = new Vector2(800f, 600f);

        public ScaleMode uiScaleMode { get => m_UiScaleMode; set => m_UiScaleMode = value; }
        public ScreenMatchMode screenMatchMode { get => m_ScreenMatchMode; set => m_ScreenMatchMode = value; }
        public Vector2 referenceResolution { get => m_ReferenceResolution; set => m_ReferenceResolution = value; }
    }

    /// <summary>Ray casts a canvas's graphics in Unity; here UIInput is told what is pressed.</summary>
    public class GraphicRaycaster : UIBehaviour { }

    /// <summary>Changes a graphic's mesh. Unity calls ModifyMesh when it rebuilds the graphic; here
    /// nothing is drawn, so only a host or test calls it, with a VertexHelper it fills.</summary>
    public abstract class BaseMeshEffect : UIBehaviour
    {
        public abstract void ModifyMesh(VertexHelper vh);
    }

    /// <summary>A graphic's vertices: four per character of text, in order.</summary>
    public class VertexHelper : IDisposable
    {
        readonly List<UIVertex> verts = new List<UIVertex>();

        public void Clear() => verts.Clear();
        public void Dispose() { }

        public void PopulateUIVertex(ref UIVertex vertex, int i) => vertex = verts[i];
        public void SetUIVertex(UIVertex vertex, int i) => verts[i] = vertex;

        /// <summary>The vertices as triangles: each quad (0,1,2,3) gives 0,1,2 and 2,3,0.</summary>
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            for (int q = 0; q + 3 < verts.Count; q += 4)
            {
                stream.Add(verts[q]); stream.Add(verts[q + 1]); stream.Add(verts[q + 2]);
                stream.Add(verts[q + 2]); stream.Add(verts[q + 3]); stream.Add(verts[q]);
            }
        }
    }
}
