// Stand-in for Sirenix Odin Inspector: the inspector attributes the scripts put on their members
// (they only change how the Unity editor draws a component, so here they are plain markers) and
// the two Sirenix.Utilities extension methods the scripts call. The bare namespace Sirenix exists
// through these sub-namespaces, so `using Sirenix;` compiles.
using System;

namespace Sirenix.OdinInspector
{
    public enum ButtonSizes { Small, Medium, Large }

    /// <summary>Editor label for a field.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class LabelTextAttribute : Attribute
    {
        public string Text;
        public LabelTextAttribute(string text) { Text = text; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class LabelWidthAttribute : Attribute
    {
        public float Width;
        public LabelWidthAttribute(float width) { Width = width; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class HorizontalGroupAttribute : Attribute
    {
        public string GroupId;
        public HorizontalGroupAttribute(string group = "_DefaultHorizontalGroup") { GroupId = group; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class PropertyTooltipAttribute : Attribute
    {
        public string Tooltip;
        public PropertyTooltipAttribute(string tooltip) { Tooltip = tooltip; }
    }

    /// <summary>Draws a method as a button in the editor.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public class ButtonAttribute : Attribute
    {
        public string Name;
        public ButtonSizes Size;
        public ButtonAttribute(string name, ButtonSizes buttonSize) { Name = name; Size = buttonSize; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class FoldoutGroupAttribute : Attribute
    {
        public string GroupName;
        public bool Expanded;
        public FoldoutGroupAttribute(string groupName, bool expanded = false) { GroupName = groupName; Expanded = expanded; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class PropertyOrderAttribute : Attribute
    {
        public float Order;
        public PropertyOrderAttribute(float order) { Order = order; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class DisableInEditorModeAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class DisableInPlayModeAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class GUIColorAttribute : Attribute
    {
        public float R, G, B, A;
        public GUIColorAttribute(float r, float g, float b, float a = 1f) { R = r; G = g; B = b; A = a; }
    }
}

namespace Sirenix.Utilities
{
    public static class StringExtensions
    {
        /// <summary>True for null, empty or whitespace-only text.</summary>
        public static bool IsNullOrWhitespace(this string str) => string.IsNullOrWhiteSpace(str);
    }

    public static class TypeExtensions
    {
        /// <summary>
        /// The type's attribute of type T, looked up through base classes as well (as .NET's own
        /// MemberInfo.GetCustomAttribute&lt;T&gt;() does), or null when there is none.
        /// </summary>
        public static T GetCustomAttribute<T>(this Type type) where T : Attribute
        {
            var found = type.GetCustomAttributes(typeof(T), true);
            return found.Length > 0 ? (T)found[0] : null;
        }
    }
}
