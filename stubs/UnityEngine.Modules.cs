// Stand-in for Unity's asset and component modules (sprites, textures, audio, animation, cameras,
// canvases, 2D colliders, particles, asset bundles, Android bridge): plain state, nothing is drawn,
// heard or simulated. Physics2D.Raycast looks for a collider near the point, or asks the host.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    // ---------- Assets ----------

    public class Texture : Object
    {
        public int width { get; internal set; }
        public int height { get; internal set; }
    }

    /// <summary>A blank image: only its size is kept, there are no pixels.</summary>
    public class Texture2D : Texture
    {
        /// <summary>A placeholder art texture (Resources) is 64x64.</summary>
        public Texture2D() : this(64, 64) { }
        internal Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height) { }

        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }

        /// <summary>A black RGB PNG of the texture's size.</summary>
        public byte[] EncodeToPNG()
        {
            int w = Math.Max(1, width), h = Math.Max(1, height);
            var raw = new byte[(w * 3 + 1) * h]; // one filter byte per row, then black pixels
            byte[] packed;
            using (var ms = new MemoryStream())
            {
                using (var z = new ZLibStream(ms, CompressionLevel.Optimal)) z.Write(raw, 0, raw.Length);
                packed = ms.ToArray();
            }
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            var ihdr = new byte[13];
            BigEndian(ihdr, 0, w); BigEndian(ihdr, 4, h);
            ihdr[8] = 8; ihdr[9] = 2; // 8 bits, RGB
            Chunk(png, "IHDR", ihdr);
            Chunk(png, "IDAT", packed);
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void BigEndian(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }
        static void Chunk(Stream s, string type, byte[] data)
        {
            var head = new byte[8];
            BigEndian(head, 0, data.Length);
            for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
            s.Write(head, 0, 8);
            s.Write(data, 0, data.Length);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= i < 8 ? head[i] : data[i - 8];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            var tail = new byte[4];
            BigEndian(tail, 0, (int)~crc);
            s.Write(tail, 0, 4);
        }
    }

    public class RenderTexture : Texture
    {
        RenderTexture() { }
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        public bool Create() => true;
        /// <summary>Frees the texture's memory; a placeholder holds none.</summary>
        public void Release() { }
    }

    /// <summary>A placeholder sprite (Resources, atlases) covers a blank 64x64 texture named after it.</summary>
    public class Sprite : Object
    {
        Texture2D _texture;
        Rect? _rect;
        Sprite() { }
        public Texture2D texture => _texture ??= new Texture2D { name = name };
        public Rect rect => _rect ?? new Rect(0, 0, texture.width, texture.height);
        public Vector2 pivot { get; private set; } = new Vector2(0.5f, 0.5f);

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
            => new Sprite { _texture = texture, _rect = rect, pivot = pivot, name = "" };

        internal static Sprite Blank(string name) => new Sprite { name = name };
    }

    public class Material : Object
    {
        internal Material() { }
        public Texture mainTexture { get; set; }
    }

    public class AudioClip : Object
    {
        /// <summary>Seconds; a placeholder clip lasts one second.</summary>
        public float length { get; internal set; } = 1f;
    }

    public class AnimationClip : Object
    {
        /// <summary>Seconds; a placeholder clip lasts one second.</summary>
        public float length { get; internal set; } = 1f;
    }

    /// <summary>A placeholder controller holds two one-second clips, "&lt;name&gt;_0" and "&lt;name&gt;_1".</summary>
    public class RuntimeAnimatorController : Object
    {
        AnimationClip[] clips;
        public AnimationClip[] animationClips
            => clips ??= new[] { new AnimationClip { name = name + "_0" }, new AnimationClip { name = name + "_1" } };
    }

    /// <summary>A bundle file on disk whose assets are placeholders: nothing in it is read.</summary>
    public class AssetBundle : Object
    {
        static readonly HashSet<string> loaded = new HashSet<string>();
        readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        string path;

        /// <summary>Null when the file is missing or the same file is already loaded (as in Unity).</summary>
        public static AssetBundle LoadFromFile(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) { Debug.LogError("Unable to open archive file: " + path); return null; }
            var full = Path.GetFullPath(path);
            lock (loaded)
                if (!loaded.Add(full)) { Debug.LogError("The AssetBundle '" + path + "' can't be loaded because another AssetBundle with the same files is already loaded."); return null; }
            return new AssetBundle { path = full, name = Path.GetFileNameWithoutExtension(path) };
        }

        /// <summary>A placeholder prefab (an asset GameObject, not in the scene) named after the asset.</summary>
        public Object LoadAsset(string name)
        {
            if (path == null) return null;
            if (!assets.TryGetValue(name, out var o))
            {
                bool old = Engine.LoadingAsset;
                Engine.LoadingAsset = true;
                try { o = new GameObject(name); }
                finally { Engine.LoadingAsset = old; }
                assets[name] = o;
            }
            return o;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (path == null) return;
            lock (loaded) loaded.Remove(path);
            if (unloadAllLoadedObjects) foreach (var o in assets.Values) DestroyImmediate(o);
            assets.Clear();
            path = null;
        }
    }

    // ---------- Rendering components ----------

    public class Renderer : Component
    {
        Material _material;
        public bool enabled { get; set; } = true;
        /// <summary>This renderer's own material, made on first use.</summary>
        public Material material { get => _material ??= new Material { name = name + " (Instance)" }; set => _material = value; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public SpriteMaskInteraction maskInteraction { get; set; }
    }

    public class SpriteMask : Renderer
    {
        public bool isCustomRangeActive { get; set; }
        public int frontSortingLayerID { get; set; }
        public int frontSortingOrder { get; set; }
        public int backSortingLayerID { get; set; }
        public int backSortingOrder { get; set; }
    }

    /// <summary>
    /// Parameters are kept in dictionaries. There is no state machine: the current state is named
    /// after the last trigger set (or the state that Animator.TriggerStates maps it to), and its
    /// normalizedTime grows by one per second (times speed) since that trigger.
    /// </summary>
    public class Animator : Behaviour
    {
        /// <summary>Host setting: trigger name → state name it leads to (e.g. "isBuild" → "build1").</summary>
        public static readonly Dictionary<string, string> TriggerStates = new Dictionary<string, string>();

        /// <summary>Every trigger set, in order.</summary>
        public readonly List<string> Triggers = new List<string>();
        string state = "";
        float stateStart;

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;

        public void SetBool(string name, bool value) { }
        public void SetInteger(string name, int value) { }
        public void SetTrigger(string name)
        {
            Triggers.Add(name);
            state = TriggerStates.TryGetValue(name, out var s) ? s : name;
            stateStart = Time.time;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
            => new AnimatorStateInfo(state, (Time.time - stateStart) * speed);
    }

    public struct AnimatorStateInfo
    {
        readonly string stateName;
        internal AnimatorStateInfo(string stateName, float normalizedTime) { this.stateName = stateName; this.normalizedTime = normalizedTime; }
        public bool IsName(string name) => name == stateName;
        public float normalizedTime { get; }
    }

    /// <summary>Plain playback state: a clip plays for its length unless it loops.</summary>
    public class AudioSource : Behaviour
    {
        bool playing;
        float startedAt;
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public float spatialBlend { get; set; }
        public float dopplerLevel { get; set; } = 1f;
        public float minDistance { get; set; } = 1f;
        public bool isPlaying => playing && clip != null && (loop || Time.time - startedAt < clip.length);
        public void Play() { playing = true; startedAt = Time.time; }
        public void Stop() => playing = false;
    }

    public class AudioListener : Behaviour { }

    /// <summary>
    /// Screen and world points map as an orthographic camera looking along +z: the screen centre is
    /// the camera's x/y and one screen height is 2 × orthographicSize world units; z is the distance
    /// from the camera. The camera's rotation is not taken into account.
    /// </summary>
    public class Camera : Behaviour
    {
        /// <summary>The first enabled active camera tagged MainCamera, or else any such camera.</summary>
        public static Camera main
        {
            get
            {
                var all = Engine.Roots.Where(g => !g.destroyed).SelectMany(g => g.GetComponentsInChildren<Camera>()).Where(c => c.enabled).ToList();
                return all.FirstOrDefault(c => c.CompareTag("MainCamera")) ?? all.FirstOrDefault();
            }
        }

        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public int cullingMask { get; set; } = -1;
        public float depth { get; set; }
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public RenderTexture targetTexture { get; set; }
        int pixelWidth => targetTexture != null ? targetTexture.width : Screen.width;
        int pixelHeight => targetTexture != null ? targetTexture.height : Screen.height;

        float UnitsPerPixel => 2f * orthographicSize / Math.Max(1, pixelHeight);

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var c = transform.position;
            float k = UnitsPerPixel;
            return new Vector3(c.x + (position.x - pixelWidth / 2f) * k, c.y + (position.y - pixelHeight / 2f) * k, c.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var c = transform.position;
            float k = UnitsPerPixel;
            return new Vector3((position.x - c.x) / k + pixelWidth / 2f, (position.y - c.y) / k + pixelHeight / 2f, position.z - c.z);
        }
    }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100f;
        public int sortingOrder { get; set; }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        /// <summary>Read by the UI and event system stand-ins: off turns off the controls below it.</summary>
        public bool interactable { get; set; } = true;
        /// <summary>Off: taps pass through the objects below it.</summary>
        public bool blocksRaycasts { get; set; } = true;
    }

    // ---------- Particles ----------

    public class ParticleSystem : Component
    {
        float rate = 10f;
        public EmissionModule emission => new EmissionModule(this);

        /// <summary>A view of the system's emission settings; setting through a copy changes the system.</summary>
        public struct EmissionModule
        {
            readonly ParticleSystem system;
            internal EmissionModule(ParticleSystem system) { this.system = system; }
            public MinMaxCurve rateOverTime
            {
                get => system.rate;
                set => system.rate = value.constant;
            }
        }

        public struct MinMaxCurve
        {
            public MinMaxCurve(float constant) { this.constant = constant; }
            public float constant { get; set; }
            public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
        }
    }

    // ---------- Physics (plain state; the host reports contacts) ----------

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class Collision { }

    public class Collider2D : Behaviour { }
    public class BoxCollider2D : Collider2D { }
    public class CircleCollider2D : Collider2D { }
    public class PolygonCollider2D : Collider2D { }
    public class Rigidbody2D : Component { }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public enum TriggerPhase { Enter, Stay, Exit }

    public static class Physics2D
    {
        /// <summary>
        /// Host setting: when set, Raycast asks it which collider is at the origin (null: nothing
        /// is hit) instead of searching. A host's tap command sets it to name the object tapped.
        /// </summary>
        public static Func<Vector2, Collider2D> HitOverride;
        /// <summary>How far (in x and in y) an object's position may be from the ray's origin.</summary>
        public static float HitDistance = 1f;

        /// <summary>
        /// No shapes are tested: the hit is the enabled collider on an active object whose position
        /// is nearest to the origin and within HitDistance in x and y. The direction is not used.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            Collider2D hit;
            if (HitOverride != null) hit = HitOverride(origin);
            else
                hit = Engine.Roots.Where(g => !g.destroyed && g.activeInHierarchy)
                    .SelectMany(g => g.GetComponentsInChildren<Collider2D>())
                    .Where(c => c.enabled && Math.Abs(c.transform.position.x - origin.x) <= HitDistance && Math.Abs(c.transform.position.y - origin.y) <= HitDistance)
                    .OrderBy(c => Math.Pow(c.transform.position.x - origin.x, 2) + Math.Pow(c.transform.position.y - origin.y, 2))
                    .FirstOrDefault();
            return hit == null ? default : new RaycastHit2D { collider = hit };
        }

        /// <summary>
        /// Host: reports a trigger contact between two colliders. Each side's scripts get
        /// OnTriggerEnter2D / OnTriggerStay2D / OnTriggerExit2D with the other collider.
        /// </summary>
        public static void ReportTrigger(Collider2D a, Collider2D b, TriggerPhase phase)
        {
            string message = "OnTrigger" + phase + "2D";
            Send(a, b, message);
            Send(b, a, message);
        }

        static void Send(Collider2D self, Collider2D other, string message)
        {
            if (self == null || self.gameObject == null) return;
            foreach (var mb in self.gameObject.GetComponents<MonoBehaviour>())
            {
                if (!mb.Live) continue;
                MethodInfo m = null;
                for (var t = mb.GetType(); t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, new[] { typeof(Collider2D) }, null);
                if (m == null) continue;
                try { m.Invoke(mb, new object[] { other }); }
                catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            }
        }
    }

    // ---------- Android (not here) ----------

    /// <summary>There is no Java here: calls are logged and return default values.</summary>
    public class AndroidJavaObject : IDisposable
    {
        readonly string className;
        public AndroidJavaObject(string className) { this.className = className; Debug.Log("AndroidJavaObject " + className + " (no Android here)"); }
        public void Call(string methodName, params object[] args) => Debug.Log("AndroidJavaObject " + className + "." + methodName + " (no Android here)");
        public T Call<T>(string methodName, params object[] args) { Call(methodName, args); return default; }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

namespace UnityEngine.U2D
{
    /// <summary>Every name is in the atlas: GetSprite gives a blank sprite of that name, the same one each time.</summary>
    public class SpriteAtlas : Object
    {
        readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

        public Sprite GetSprite(string name)
        {
            if (name == null) return null;
            lock (sprites)
            {
                if (!sprites.TryGetValue(name, out var s)) sprites[name] = s = Sprite.Blank(name);
                return s;
            }
        }
    }
}
