// Stand-in of UnityEngine.Resources: objects the host registered, else data files under game/Resources/ (any top folder's Resources/), else blank art placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();
        static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();
        static readonly string[] textExtensions = { ".xml", ".txt", ".json", ".bytes", ".csv" };
        static readonly string[] artTypes = { "AudioClip", "Sprite", "Texture2D", "Material", "Mesh" };

        internal static string Key(string path) => path.Replace('\\', '/').Trim('/');
        internal static void Clear() { registered.Clear(); loaded.Clear(); }

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path, Type systemTypeInstance)
        {
            var type = systemTypeInstance;
            path = Key(path);
            if (path == "") return null;
            if (registered.TryGetValue(path, out var o) && o)
            {
                if (o is GameObject g && typeof(Component).IsAssignableFrom(type)) return g.GetComponent(type);
                return type.IsInstanceOfType(o) ? o : null;
            }
            if (loaded.TryGetValue((path, type), out var done) && done) return done;
            var res = FromFile(path, type);
            // In this stub a missing asset of these art types gives a blank new instance, while
            // Unity's Resources.Load returns null when no asset matches the path.
            if (res == null && type.Namespace == "UnityEngine" && artTypes.Contains(type.Name))
                res = (Object)Activator.CreateInstance(type, true);
            if (res == null) return null;
            res.name = path.Substring(path.LastIndexOf('/') + 1);
            return loaded[(path, type)] = res;
        }

        static Object FromFile(string path, Type type)
        {
            string dir = Path.GetDirectoryName(path), file = Path.GetFileName(path);
            foreach (var res in Directory.GetDirectories(EngineHost.RepoRoot).Select(d => Path.Combine(d, "Resources", dir)).Where(Directory.Exists))
                foreach (var f in Directory.GetFiles(res, file + ".*").OrderBy(f => f))
                {
                    if (Path.GetFileNameWithoutExtension(f) != file) continue;
                    string ext = Path.GetExtension(f).ToLowerInvariant();
                    if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract && ext == ".json")
                    {
                        ScriptableObject.quiet = true;
                        ScriptableObject so;
                        try { so = ScriptableObject.CreateInstance(type); }
                        finally { ScriptableObject.quiet = false; }
                        JsonUtility.FromJsonOverwrite(File.ReadAllText(f), so);
                        Messages.Call(so, "OnEnable");
                        return so;
                    }
                    if (type.IsAssignableFrom(typeof(TextAsset)) && textExtensions.Contains(ext)) return new TextAsset(File.ReadAllBytes(f));
                }
            return null;
        }

        public static Object[] FindObjectsOfTypeAll(Type type) => Object.Find(type, true);
        /// <summary>
        /// Nothing is unloaded in this stub, while Unity frees assets that are no longer
        /// referenced.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
    }
}
