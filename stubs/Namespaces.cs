// Stand-in for namespaces that the scripts only name in using directives (Unity's Rendering and
// Scripting modules, DOTween): a namespace exists for a using only when a type is declared in it.
namespace UnityEngine.Rendering { public static class NamespaceMarker { } }
namespace UnityEngine.Scripting { public static class NamespaceMarker { } }
namespace DG.Tweening { public static class NamespaceMarker { } }
