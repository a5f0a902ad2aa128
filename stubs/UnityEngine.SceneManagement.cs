// Stand-in for Unity's scene manager (UnityEngine.SceneManagement). Scenes are not files here: loading
// one destroys the root objects not kept by DontDestroyOnLoad, then asks the host
// (Engine.SceneBuilder) to create the named scene's root objects.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static string active = "";

        public static Scene GetActiveScene() => new Scene { name = active };

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation();
            op.onComplete = () => Load(sceneName);
            return op;
        }

        public static void LoadScene(string sceneName) => Load(sceneName);

        static void Load(string sceneName)
        {
            foreach (var g in Engine.Roots.ToArray()) if (!g.keepOnLoad) g.DestroyNow();
            active = sceneName;
            Engine.SceneBuilder?.Invoke(sceneName);
        }
    }
}
