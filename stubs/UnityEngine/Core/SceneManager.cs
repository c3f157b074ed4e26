// Stand-in of UnityEngine.SceneManagement: scenes are builders the host registers; a load replaces all but DontDestroyOnLoad objects.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        readonly string _name;
        readonly int _index;
        internal Scene(string name, int index) { _name = name; _index = index; }
        public string name => _name;
        public int buildIndex => _index;
    }

    public static class SceneManager
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static Scene active = new Scene("", 0);
        static string pending;
        static AsyncOperation pendingOp;

        internal static void Register(string name, Action build)
        {
            scenes.RemoveAll(s => s.name == name);
            scenes.Add((name, build));
        }
        internal static void Clear() { scenes.Clear(); active = new Scene("", 0); pending = null; pendingOp = null; }

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName) { pending = sceneName; pendingOp = null; }
        public static void LoadScene(string sceneName, LoadSceneMode mode) => LoadScene(sceneName);
        public static void LoadScene(int sceneBuildIndex) => LoadScene(NameOf(sceneBuildIndex));
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => LoadScene(NameOf(sceneBuildIndex));
        static string NameOf(int index) => index >= 0 && index < scenes.Count ? scenes[index].name : "#" + index;

        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => LoadSceneAsync(NameOf(sceneBuildIndex), LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            bool loaded = false;
            var op = new AsyncOperation();
            op.doneWhen = () => loaded;
            op.progressOf = () => loaded ? 1f : 0.9f;
            op.onLoaded = () => loaded = true;
            pending = sceneName;
            pendingOp = op;
            return op;
        }

        // called by the frame loop at the end of each frame
        internal static void EndFrame()
        {
            if (pending == null || pendingOp != null && !pendingOp.allowSceneActivation) return;
            string name = pending;
            var op = pendingOp;
            pending = null;
            pendingOp = null;
            foreach (var g in GameObject.Roots().Where(g => !g.dontDestroy).ToArray()) if (!g.destroyed) g.DestroyNow();
            int index = scenes.FindIndex(s => s.name == name);
            active = new Scene(name, index);
            if (index < 0) Debug.Log($"Scene '{name}' has no builder: empty scene");
            else { Debug.Log($"Scene '{name}' loaded"); scenes[index].build?.Invoke(); }
            op?.onLoaded();
        }
    }
}
