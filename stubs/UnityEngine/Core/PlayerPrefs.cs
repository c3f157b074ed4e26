// Stand-in of UnityEngine.PlayerPrefs: kept in a JSON file under Application.persistentDataPath, written through on each change.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs;
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
        static Dictionary<string, object> Prefs { get { if (prefs == null) Load(); return prefs; } }

        internal static void Load()
        {
            prefs = new Dictionary<string, object>();
            if (!File.Exists(FilePath)) return;
            using var doc = JsonDocument.Parse(File.ReadAllText(FilePath));
            foreach (var p in doc.RootElement.EnumerateObject())
                foreach (var v in p.Value.EnumerateObject())
                    prefs[p.Name] = v.Name == "i" ? v.Value.GetInt32() : v.Name == "f" ? v.Value.GetSingle() : (object)v.Value.GetString();
        }

        public static void Save()
        {
            using var stream = File.Create(FilePath);
            using var w = new Utf8JsonWriter(stream, new JsonWriterOptions { Indented = true });
            w.WriteStartObject();
            foreach (var kv in Prefs)
            {
                w.WriteStartObject(kv.Key);
                switch (kv.Value)
                {
                    case int i: w.WriteNumber("i", i); break;
                    case float f: w.WriteNumber("f", f); break;
                    default: w.WriteString("s", (string)kv.Value); break;
                }
                w.WriteEndObject();
            }
            w.WriteEndObject();
        }

        /// <summary>
        /// Unity keeps such changes in memory until Save is called or the application quits, rather
        /// than writing the file on every change.
        /// </summary>
        static void Set(string key, object value) { Prefs[key] = value; Save(); }
        static T Get<T>(string key, T defaultValue) => Prefs.TryGetValue(key, out var v) && v is T t ? t : defaultValue;

        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0f) => Get(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static bool HasKey(string key) => Prefs.ContainsKey(key);
        public static void DeleteKey(string key) { if (Prefs.Remove(key)) Save(); }
        public static void DeleteAll() { Prefs.Clear(); Save(); }
    }
}
