// Stand-in of UnityEngine.AssetBundle. A bundle here is a plain folder the host names, every file under it one asset found
// by its path relative to the folder or by its file name (without extension, case ignored); or a plain file, its one asset. Data files
// (.txt .json .xml .bytes .csv) load as TextAsset, audio files (.wav .mp3 .ogg) as a placeholder AudioClip named after
// the file; other files load as null.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        static readonly List<AssetBundle> loaded = new List<AssetBundle>();
        string root;
        readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        AssetBundle() { }

        public static AssetBundle LoadFromFile(string path)
        {
            if (!Directory.Exists(path) && !File.Exists(path) || loaded.Any(b => b.root == path && b != null)) return null;
            var bundle = new AssetBundle { root = path, name = Path.GetFileName(path) };
            loaded.Add(bundle);
            return bundle;
        }

        string[] Files() => File.Exists(root) ? new[] { root } : Directory.GetFiles(root, "*", SearchOption.AllDirectories);
        string Rel(string f) => (File.Exists(root) ? Path.GetFileName(f) : Path.GetRelativePath(root, f)).Replace('\\', '/').ToLowerInvariant();
        string Find(string name)
        {
            name = (name ?? "").Replace('\\', '/').ToLowerInvariant();
            return Files().FirstOrDefault(f => Rel(f) == name || Path.ChangeExtension(Rel(f), null) == name
                || Path.GetFileNameWithoutExtension(f).ToLowerInvariant() == name);
        }

        public T LoadAsset<T>(string name) where T : Object => LoadAsset(name, typeof(T)) as T;
        public Object LoadAsset(string name, Type type)
        {
            string f = Find(name);
            if (f == null) return null;
            if (!cache.TryGetValue(f, out var o) || o == null)
            {
                switch (Path.GetExtension(f).ToLowerInvariant())
                {
                    case ".txt": case ".json": case ".xml": case ".bytes": case ".csv": o = new TextAsset(File.ReadAllBytes(f)); break;
                    case ".wav": case ".mp3": case ".ogg": o = new AudioClip(); break;
                    default: return null;
                }
                o.name = Path.GetFileNameWithoutExtension(f);
                cache[f] = o;
            }
            return type.IsInstanceOfType(o) ? o : null;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (var o in cache.Values) DestroyImmediate(o);
            cache.Clear();
            loaded.Remove(this);
            DestroyImmediate(this);
        }
    }
}
