// The stand-in engine's host API: the frame loop, scenes, resources and reset, for start/ and tests/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static partial class EngineHost
    {
        internal sealed class Invocation { public MonoBehaviour owner; public string method; public double time; public float repeat; }

        internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<(Object obj, double time)> pendingDestroy = new List<(Object, double)>();
        internal static readonly HashSet<string> tags = new HashSet<string> { "Untagged", "Respawn", "Finish", "EditorOnly", "MainCamera", "Player", "GameController" };
        internal static int buildingAsset;
        static string repoRoot;

        /// Exceptions thrown by game code the loop called (logged as Unity does, and kept here).
        public static List<Exception> Errors { get; } = new List<Exception>();

        public static string RepoRoot
        {
            get
            {
                if (repoRoot != null) return repoRoot;
                var env = Environment.GetEnvironmentVariable("GAME_ROOT");
                if (!string.IsNullOrEmpty(env)) return repoRoot = env;
                foreach (var start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                    for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                        if (File.Exists(Path.Combine(d.FullName, "Game.sln"))) return repoRoot = d.FullName;
                return repoRoot = Directory.GetCurrentDirectory();
            }
        }

        public static void Step()
        {
            // Every frame advances the clock by a fixed 1/30 second here, whereas Unity's frame
            // time follows the real frame rate.
            Time.Advance(1f / 30f);
            for (bool again = true; again;)
            {
                again = false;
                foreach (var b in behaviours.ToArray())
                    if (!b.started && b.onEnabled && !b.destroyed && !b.destroyPending && !b.gameObject.destroyPending) { b.started = true; again = true; Messages.Call(b, "Start"); }
            }
            // FixedUpdate runs exactly once per frame here, on the frame clock; Unity runs it on
            // its own fixed timestep, which can mean zero or several calls in one frame.
            Pass("FixedUpdate");
            Pass("Update");
            foreach (var c in coroutines.ToArray()) if (c.Ready()) c.Advance();
            foreach (var i in invokes.ToArray())
            {
                if (!invokes.Contains(i) || Time.timeD + 1e-6 < i.time) continue;
                if (i.owner.destroyed) { invokes.Remove(i); continue; }
                if (i.repeat > 0) i.time += i.repeat; else invokes.Remove(i);
                Messages.Invoke(i.owner, i.method, null);
            }
            Pass("LateUpdate");
            // OnGUI is called once per frame here; Unity calls it once for each GUI event, often
            // several times a frame.
            Pass("OnGUI");
            var due = pendingDestroy.Where(p => p.time <= Time.timeD + 1e-6).ToList();
            pendingDestroy.RemoveAll(p => p.time <= Time.timeD + 1e-6);
            foreach (var (o, _) in due) if (!o.destroyed) o.DestroyNow();
            SceneManager.EndFrame();
            Input.EndFrame();
            behaviours.RemoveAll(b => b.destroyed);
            coroutines.RemoveAll(c => c.done);
        }

        static void Pass(string message)
        {
            foreach (var b in behaviours.ToArray())
                if (b.onEnabled && b.started && !b.destroyed) Messages.Call(b, message);
        }

        public static void RunFrames(int n) { for (int i = 0; i < n; i++) Step(); }

        public static bool RunUntil(Func<bool> cond, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (cond()) return true;
                Step();
            }
            return cond();
        }

        public static void RegisterScene(string name, Action build) => SceneManager.Register(name, build);
        public static void RegisterResource(string path, Object o)
        {
            if (o is GameObject g)
                foreach (var x in g.Tree().ToArray())
                {
                    foreach (var c in x.components) (c as Behaviour)?.Sleep(true);
                    x.asset = true;
                }
            Resources.registered[Resources.Key(path)] = o;
        }
        /// Builds a prefab (kept out of the scene: no Awake, Update or Find) and registers it under a path.
        public static GameObject RegisterPrefab(string path, Action<GameObject> build)
        {
            buildingAsset++;
            try
            {
                var g = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
                build?.Invoke(g);
                RegisterResource(path, g);
                return g;
            }
            finally { buildingAsset--; }
        }
        public static void SetSystemLanguage(SystemLanguage language) => Application.systemLanguage = language;

        public static void Reset()
        {
            foreach (var g in GameObject.Roots().Concat(Object.all.OfType<GameObject>().Where(x => x.asset)).ToArray())
                if (!g.destroyed) g.DestroyNow();
            foreach (var o in Object.all.ToArray()) o.destroyed = true;
            Object.all.Clear();
            behaviours.Clear();
            coroutines.Clear();
            invokes.Clear();
            pendingDestroy.Clear();
            Errors.Clear();
            buildingAsset = 0;
            Time.Clear();
            Resources.Clear();
            SceneManager.Clear();
            PlayerPrefs.Load();
            Input.ResetAll();
            SetSystemLanguage(SystemLanguage.English);
        }
    }
}
