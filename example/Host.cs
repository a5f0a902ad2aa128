// The host's part of the Unity player (../shared/DESIGN.md, "The start"): it loads the first scene,
// creates the root objects of each scene that the code loads by name (Scenes.cs), runs the frame loop
// in real time, prints the visible UI as text and takes typed commands, one a line:
//   press <path>            click a button (or any object that takes a click)
//   toggle <path> [on|off]  click a toggle, or set it on or off
//   slider <path> <value>   set a slider
//   type <path> <text>      type into an input field (the text replaces the field's text)
//   tap <path>              tap a world object (the object with its Collider2D)
//   touch <path>            the engine's report that the player's trigger meets a scene object
//   wait <seconds>          run the game for that long
//   show                    print the UI again
//   quit
// A path is an object's name or its path from a root object ("UI/StartGamePanel/StartBtn"), or the
// end of such a path; "name#N" takes the N-th active object that "name" matches, in the order show
// prints them ("Info(Clone)#2/Start"); quotes allow spaces. A scene component whose class is not in
// the build is left out with a note.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>Paces frames to real time; the tests turn it off.</summary>
    public static bool RealTime = true;

    static readonly Assembly[] Code = { Assembly.Load("Game"), typeof(GameObject).Assembly };
    static readonly HashSet<string> notes = new HashSet<string>();

    static void Main()
    {
        Start();
        Show();
        string line;
        while (!Engine.QuitRequested && (line = ReadCommand()) != null)
        {
            try { if (!Command(line)) break; }
            catch (Exception e) { Console.WriteLine("error: " + e.Message); }
        }
        if (Engine.QuitRequested) Console.WriteLine("the game quit");
    }

    /// <summary>Loads the first scene as the player does and runs the first second.</summary>
    public static void Start()
    {
        // The states that the building's animator controller enters on its triggers (no controller
        // files here): SLGNullBuild waits for them while a lot is built.
        Animator.TriggerStates["isBuild"] = "build1";
        Animator.TriggerStates["isEndTop"] = "build2";
        Engine.SceneBuilder = BuildScene;
        SceneManager.LoadScene(Scenes.First);
        Run(1f);
    }

    static string ReadCommand()
    {
        Console.Write("> ");
        return Console.ReadLine();
    }

    // Runs one command; false to quit.
    public static bool Command(string line)
    {
        var args = Split(line);
        if (args.Count == 0) return true;
        string verb = args[0].ToLowerInvariant();
        if (verb == "quit" || verb == "exit") return false;
        if (verb == "show") { Show(); return true; }
        if (verb == "wait")
        {
            Run(args.Count > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 1f);
            Show();
            return true;
        }
        if (args.Count < 2 || !new[] { "press", "toggle", "slider", "type", "tap", "touch" }.Contains(verb))
        {
            Console.WriteLine("commands: press <path> | toggle <path> [on|off] | slider <path> <value> | type <path> <text> | tap <path> | touch <path> | wait <seconds> | show | quit");
            return true;
        }
        if (verb == "touch")
        {
            Touch(args[1]);
            Show();
            return true;
        }
        var go = Find(args[1]);
        if (go == null) { Console.WriteLine("no active object " + args[1]); return true; }
        switch (verb)
        {
            case "press":
                if (!UIInput.Click(go)) Console.WriteLine("nothing took the click on " + PathOf(go));
                break;
            case "toggle":
                var toggle = go.GetComponent<Toggle>();
                if (toggle == null) Console.WriteLine("no Toggle on " + PathOf(go));
                else if (args.Count > 2 && (args[2] == "on" || args[2] == "off")) toggle.isOn = args[2] == "on";
                else if (args.Count > 2) Console.WriteLine("usage: toggle <path> [on|off]");
                else UIInput.Click(go);
                break;
            case "slider":
                var slider = go.GetComponent<Slider>();
                if (slider == null || args.Count < 3) Console.WriteLine("usage: slider <path of a Slider> <value>");
                else slider.value = float.Parse(args[2], CultureInfo.InvariantCulture);
                break;
            case "type":
                var field = go.GetComponent<InputField>();
                if (field == null) Console.WriteLine("no InputField on " + PathOf(go));
                else field.text = string.Join(" ", args.Skip(2));
                break;
            case "tap":
                Tap(go);
                break;
        }
        Run(0.1f);
        Show();
        return true;
    }

    // A touch that goes down and up on the object: the game ray casts at the touch (Physics2D) and
    // the host names what is hit, the object's own Collider2D.
    static void Tap(GameObject go)
    {
        var collider = go.GetComponentInChildren<Collider2D>();
        if (collider == null) Console.WriteLine("no Collider2D on " + PathOf(go) + ": the tap hits nothing");
        var cam = Camera.main;
        Vector3 at = cam != null ? cam.WorldToScreenPoint(go.transform.position) : Vector3.zero;
        Physics2D.HitOverride = _ => collider;
        try
        {
            Input.SetTouches(new Touch { fingerId = 0, position = at, phase = TouchPhase.Began });
            Input.SetMouse(at, true, false);
            Frame();
            Input.SetTouches(new Touch { fingerId = 0, position = at, phase = TouchPhase.Ended });
            Input.SetMouse(at, false, true);
            Frame();
        }
        finally { Physics2D.HitOverride = null; }
    }

    // The engine's report of a contact between the player's trigger and a scene object (a coin, a
    // passer-by, a rock, a gift box): of the objects the path names, the first that touches the player
    // now (an item's DeepY..HeightY meets the role's DeepPosition..TopPosition in y, as PlayerColider
    // compares them; another object is within Physics2D.HitDistance of the trigger, as Raycast compares)
    // gets OnTriggerEnter2D, then OnTriggerStay2D each frame while they touch, and OnTriggerExit2D.
    static void Touch(string path)
    {
        var trigger = Find("MainPlayer/Move/Player/Event")?.GetComponent<Collider2D>();
        var role = Find("MainPlayer")?.GetComponent<MainPlayerCtrl>()?.RoleCtrl;
        if (trigger == null || role == null) { Console.WriteLine("no player here: no contact reported"); return; }
        bool Touches(GameObject g)
        {
            var item = g.GetComponent<ScenesItemBase>();
            var d = g.transform.position - trigger.transform.position;
            return g.activeInHierarchy && trigger.enabled && g.GetComponent<Collider2D>()?.enabled == true && (item != null
                ? item.DeepY < role.TopPosition.y && item.HeightY > role.DeepPosition.y
                : Math.Abs(d.x) <= Physics2D.HitDistance && Math.Abs(d.y) <= Physics2D.HitDistance);
        }
        var all = Matches(path);
        var go = all.FirstOrDefault(Touches);
        if (go == null)
        {
            var ahead = all.Select(g => g.GetComponent<ScenesItemBase>()).Where(i => i != null && i.DeepY >= role.TopPosition.y).Select(i => i.DeepY - role.TopPosition.y).ToList();
            Console.WriteLine((all.Count == 0 ? "no active object " + path : "none of the " + all.Count + " objects " + path + " touches the player now")
                + (ahead.Count > 0 ? " (the nearest is " + ahead.Min().ToString("0.0", CultureInfo.InvariantCulture) + " ahead in y)" : "") + ": no contact reported");
            return;
        }
        var other = go.GetComponent<Collider2D>();
        Console.WriteLine("contact: " + PathOf(trigger.gameObject) + " meets " + PathOf(go));
        Physics2D.ReportTrigger(trigger, other, TriggerPhase.Enter);
        for (int frame = 0; frame < 300 && Touches(go); frame++)
        {
            Frame();
            if (Touches(go)) Physics2D.ReportTrigger(trigger, other, TriggerPhase.Stay);
        }
        Physics2D.ReportTrigger(trigger, other, TriggerPhase.Exit);
    }

    /// <summary>Runs frames for the given game time, paced to real time as the player is.</summary>
    static void Run(float seconds)
    {
        float end = Time.unscaledTime + seconds;
        while (Time.unscaledTime < end - 1e-4f && !Engine.QuitRequested) Frame();
    }

    static void Frame()
    {
        var clock = Stopwatch.StartNew();
        Engine.Frame();
        Input.ResetFrame();
        int rest = (int)(Engine.FrameTime * 1000 - clock.ElapsedMilliseconds);
        if (rest > 0 && RealTime) Thread.Sleep(rest);
    }

    // ---------- The UI as text ----------

    /// <summary>Prints the active objects that carry a Text, Button, Toggle, Slider or InputField,
    /// each with its path from the last one printed above it.</summary>
    static void Show()
    {
        Console.WriteLine("--- " + SceneManager.GetActiveScene().name + ", " + Time.time.ToString("0.0", CultureInfo.InvariantCulture) + " s ---");
        foreach (var root in Engine.RootObjects) Show(root.transform, 0, "");
    }

    static void Show(Transform t, int depth, string path)
    {
        if (!t.gameObject.activeInHierarchy) return;
        path += t.gameObject.name;
        string what = Describe(t.gameObject);
        if (what != null)
        {
            Console.WriteLine(new string(' ', depth * 2) + path + what);
            depth++;
            path = "";
        }
        else path += "/";
        for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i), depth, path);
    }

    static string Describe(GameObject go)
    {
        var parts = new List<string>();
        foreach (var c in go.GetComponents<Behaviour>())
        {
            if (!c.enabled) continue;
            if (c is Text text) parts.Add("\"" + text.text.Replace("\n", "\\n") + "\"");
            else if (c is Button button) parts.Add(button.interactable ? "[button]" : "[button, off]");
            else if (c is Toggle toggle) parts.Add("[toggle " + (toggle.isOn ? "on" : "off") + "]");
            else if (c is Slider slider) parts.Add("[slider " + slider.value.ToString(CultureInfo.InvariantCulture) + " of "
                + slider.minValue.ToString(CultureInfo.InvariantCulture) + ".." + slider.maxValue.ToString(CultureInfo.InvariantCulture) + "]");
            else if (c is InputField field) parts.Add("[input \"" + field.text + "\"]");
        }
        return parts.Count == 0 ? null : " " + string.Join(" ", parts);
    }

    static string PathOf(GameObject go) => go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;

    /// <summary>The first active object that the path names (Matches).</summary>
    public static GameObject Find(string path)
    {
        var found = Matches(path);
        if (found.Count > 1) Console.WriteLine(found.Count + " objects match " + path + "; using " + PathOf(found[0]) + " (" + path + "#2 names the second)");
        return found.FirstOrDefault();
    }

    /// <summary>The active objects, in the order show prints them, whose path from their root (or from
    /// the object a "#N" took) is the path, else those whose path ends with it; "name#N" takes the N-th
    /// of those that "name" matches, and the rest of the path goes on from there.</summary>
    static List<GameObject> Matches(string path, Transform from = null)
    {
        var all = new List<GameObject>();
        foreach (var t in from == null ? Engine.RootObjects.Select(r => r.transform) : Enumerable.Range(0, from.childCount).Select(from.GetChild)) Collect(t, all);
        string Rel(GameObject g) => from == null ? PathOf(g) : PathOf(g).Substring(PathOf(from.gameObject).Length + 1);
        int hash = path.IndexOf('#'), end = hash < 0 ? -1 : path.IndexOf('/', hash);
        if (end < 0) end = path.Length;
        string head = hash < 0 ? path : path.Substring(0, hash);
        var found = all.Where(g => Rel(g) == head).ToList();
        if (found.Count == 0) found = all.Where(g => Rel(g).EndsWith("/" + head)).ToList();
        if (hash < 0) return found;
        if (!int.TryParse(path.Substring(hash + 1, end - hash - 1), out int n) || n < 1 || n > found.Count) return new List<GameObject>();
        return end == path.Length ? new List<GameObject> { found[n - 1] } : Matches(path.Substring(end + 1), found[n - 1].transform);
    }

    static void Collect(Transform t, List<GameObject> all)
    {
        if (!t.gameObject.activeInHierarchy) return;
        all.Add(t.gameObject);
        for (int i = 0; i < t.childCount; i++) Collect(t.GetChild(i), all);
    }

    static List<string> Split(string line)
    {
        var parts = new List<string>();
        var cur = new System.Text.StringBuilder();
        bool quoted = false, any = false;
        foreach (char ch in line)
        {
            if (ch == '"') { quoted = !quoted; any = true; }
            else if (char.IsWhiteSpace(ch) && !quoted) { if (any) parts.Add(cur.ToString()); cur.Clear(); any = false; }
            else { cur.Append(ch); any = true; }
        }
        if (any) parts.Add(cur.ToString());
        return parts;
    }

    // ---------- Scenes ----------

    public static void Note(string text)
    {
        if (notes.Add(text)) Console.WriteLine("note: " + text);
    }

    /// <summary>A class of the game or the engine by name (namespaces MineNix, UnityEngine and
    /// UnityEngine.UI are tried), or null when it is not in the build.</summary>
    public static Type FindType(string name)
    {
        foreach (var prefix in new[] { "", "MineNix.", "UnityEngine.", "UnityEngine.UI." })
            foreach (var asm in Code)
            {
                var t = asm.GetType(prefix + name);
                if (t != null) return t;
            }
        return null;
    }

    /// <summary>Engine.SceneBuilder: creates the named scene's root objects, inactive until all are
    /// made and bound, then wakes them as Unity does when a scene loads.</summary>
    static void BuildScene(string scene)
    {
        var lines = Scenes.For(scene);
        if (lines == null) { Note("scene \"" + scene + "\" is not known to the host; it is left empty"); return; }
        var roots = new List<(GameObject go, bool active)>();
        var stack = new List<GameObject>();
        var bindings = new List<(Component c, string field, string value)>();
        var missing = new List<string>();
        foreach (var raw in lines)
        {
            int depth = (raw.Length - raw.TrimStart(' ').Length) / 2;
            var parts = Split(raw.Trim());
            if (parts[0] == "+")
            {
                var type = FindType(parts[1]);
                if (type == null || !typeof(Component).IsAssignableFrom(type)) { if (!missing.Contains(parts[1])) missing.Add(parts[1]); continue; }
                var c = stack[depth - 1].GetComponent(type) ?? stack[depth - 1].AddComponent(type);
                Fill(c);
                foreach (var p in parts.Skip(2)) bindings.Add((c, p.Substring(0, p.IndexOf('=')), p.Substring(p.IndexOf('=') + 1)));
                continue;
            }
            var go = new GameObject(parts[0]);
            bool active = !parts.Contains("(inactive)");
            var tag = parts.FirstOrDefault(p => p.StartsWith("tag="));
            if (tag != null) go.tag = tag.Substring(4);
            if (depth == 0) { go.SetActive(false); roots.Add((go, active)); }
            else { go.transform.SetParent(stack[depth - 1].transform, false); go.SetActive(active); }
            if (stack.Count > depth) stack.RemoveRange(depth, stack.Count - depth);
            stack.Add(go);
        }
        if (missing.Count > 0) Note("scene \"" + scene + "\": not in the build, so left out: " + string.Join(", ", missing));
        foreach (var (c, field, value) in bindings) Bind(scene, c, field, value, roots.Select(r => r.go).ToList());
        foreach (var (go, active) in roots) go.SetActive(active);
    }

    // Unity's scene loading never leaves a serialized field of a plain serializable type null: a
    // string is "", a list or array empty, a curve, event or [Serializable] class a new one.
    static void Fill(Component c)
    {
        for (var t = c.GetType(); t != null && t.Assembly == Code[0]; t = t.BaseType)
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                var ft = f.FieldType;
                if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.GetValue(c) != null || ft.IsValueType) continue;
                if (ft == typeof(string)) f.SetValue(c, "");
                else if (ft.IsArray) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                else if (typeof(UnityEngine.Object).IsAssignableFrom(ft) || typeof(Delegate).IsAssignableFrom(ft) || ft.IsAbstract) continue;
                else if (ft.IsGenericType ? ft.GetGenericTypeDefinition() == typeof(List<>) : (ft.IsSerializable && Code.Contains(ft.Assembly) || ft == typeof(AnimationCurve)))
                    try { f.SetValue(c, Activator.CreateInstance(ft, true)); } catch (MissingMethodException) { }
            }
    }

    static void Bind(string scene, Component c, string field, string value, List<GameObject> roots)
    {
        var f = c.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
        for (var t = c.GetType(); f == null && t != null; t = t.BaseType)
            f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
        var p = f == null ? c.GetType().GetProperty(field) : null;
        if (f == null && p == null) { Note("scene \"" + scene + "\": " + c.GetType().Name + " has no field " + field); return; }
        object v = Value(f?.FieldType ?? p.PropertyType, value, roots);
        if (v == null) { Note("scene \"" + scene + "\": " + c.GetType().Name + "." + field + " left empty (" + value + ")"); return; }
        if (f != null) f.SetValue(c, v); else p.SetValue(c, v);
    }

    static object Value(Type ft, string value, List<GameObject> roots)
    {
        if (ft == typeof(AnimationCurve))
            return new AnimationCurve(value.Trim('[', ']').Split(',')
                .Select(k => k.Split(':').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray())
                .Select(n => new Keyframe(n[0], n[1])).ToArray());
        if (value.StartsWith("["))
        {
            var et = ft.IsArray ? ft.GetElementType() : ft.GetGenericArguments()[0];
            var items = value.Substring(1, value.Length - 2).Split(',').Select(s => Value(et, s.Trim(), roots)).ToList();
            if (items.Contains(null)) return null;
            var arr = Array.CreateInstance(et, items.Count);
            for (int i = 0; i < items.Count; i++) arr.SetValue(items[i], i);
            if (ft.IsArray) return arr;
            var list = (IList)Activator.CreateInstance(ft);
            foreach (var o in arr) list.Add(o);
            return list;
        }
        if (value.StartsWith("@"))
        {
            var names = value.Substring(1).Split(new[] { '/' }, 2);
            var root = roots.FirstOrDefault(r => r.name == names[0])?.transform;
            var t = names.Length > 1 ? root?.Find(names[1]) : root;
            if (t == null) return null;
            if (ft == typeof(GameObject)) return t.gameObject;
            if (ft == typeof(Transform)) return t;
            return t.GetComponent(ft);
        }
        if (value.StartsWith("\"")) return value.Trim('"');
        if (value.StartsWith("&")) return Resources.Load(value.Substring(1), ft);
        if (ft == typeof(Vector3))
        {
            var n = value.Split(':').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            return new Vector3(n[0], n[1], n[2]);
        }
        return Convert.ChangeType(value, ft, CultureInfo.InvariantCulture);
    }
}
