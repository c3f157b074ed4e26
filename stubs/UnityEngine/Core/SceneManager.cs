// Stand-in of UnityEngine.SceneManagement: scenes are builders the host registers; a load replaces all but DontDestroyOnLoad objects.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// No members are defined, unlike Unity's Single and Additive, and no load call here takes a
    /// mode, so additive loading has no counterpart.
    /// </summary>
    public enum LoadSceneMode { }

    public struct Scene
    {
        internal Scene(string name) { this.name = name; }
        public string name { get; }
    }

    public static class SceneManager
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static Scene active = new Scene("");
        static string pending;
        static AsyncOperation pendingOp;

        internal static void Register(string name, Action build)
        {
            scenes.RemoveAll(s => s.name == name);
            scenes.Add((name, build));
        }
        internal static void Clear() { scenes.Clear(); active = new Scene(""); pending = null; pendingOp = null; }

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName) { pending = sceneName; pendingOp = null; }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            bool loaded = false;
            var op = new AsyncOperation();
            op.doneWhen = () => loaded;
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
            active = new Scene(name);
            if (index < 0) Debug.Log($"Scene '{name}' has no builder: empty scene");
            else { Debug.Log($"Scene '{name}' loaded"); scenes[index].build?.Invoke(); }
            op?.onLoaded();
        }
    }
}
