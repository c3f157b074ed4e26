/*
 * Keeps a process-wide store of boxed values in a static dictionary, with typed getters and
 * setters on top. Load records a file path and fills the dictionary from that binary file, or, if
 * the file doesn't exist, from an XML TextAsset named primitive in Resources. Save writes the
 * whole dictionary back to the recorded path. Nothing reaches disk until Save is called. Getters
 * return the caller's default for a missing key and otherwise cast the stored object. Enums and
 * DateTime values are stored as strings.
 */
#pragma warning disable 612
using System.Xml.Serialization;
using Talmenix;
using Talmenix.Uno;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using System;


/// <summary>
/// 对PlayerPrefs的一个二次封装.
/// 跨平台.
/// 支持 Set<T> Get<T>.
/// </summary>
public sealed class StreamPrefs
{
    private static Dictionary<string, object> _dictionary;

    /// <summary>
    /// Recreates an empty dictionary whenever the backing field is null, so setters work before any
    /// Load and callers never see null.
    /// </summary>
    private static Dictionary<string, object> dictionary
    {
        get
        {
            if (_dictionary == null)
            {
                _dictionary = new Dictionary<string, object>();
            }
            return _dictionary;
        }

        set
        {
            _dictionary = value;
        }
    }

    /// <summary>
    /// player prefs path.
    /// </summary>
    private static string path;

    /// <summary>
    /// ToList makes a copy, so a caller can delete keys while iterating the returned list.
    /// </summary>
    public static List<string> Keys
    {
        get
        {
            return dictionary.Keys.ToList();
        }
    }

    /// <summary>
    /// load streamPrefs file.
    /// 读取数据.
    /// </summary>
    public static bool Load(string path, bool reload = false)
    {
        // For example, Load(p) followed by Load(p) returns false and keeps in-memory edits, while
        // Load(p, true) rereads and drops unsaved changes.
        if (StreamPrefs.path == path && !reload)
        {
            return false;
        }

        // The path is recorded before reading, so Save later creates this file even when the
        // defaults came from the XML asset.
        StreamPrefs.path = path;

        if (!File.Exists(path))
        {
            // 使用默认的内容初始化
            var xml_text = Resources.Load<TextAsset>("primitive");
            // If the asset is missing as well, the current dictionary is left unchanged.
            if (xml_text != null)
            {
                // The XML holds a list of key/value pairs; ToDictionary throws if a key appears
                // twice.
                dictionary = XmlUtility.DeserializeXml<List<KeyValuePair<string, object>>>(xml_text.bytes).ToDictionary(item => item.Key, item => item.Value);
            }
        }
        else
        {
            // An existing file replaces the whole in-memory dictionary, dropping any keys set
            // before Load.
            dictionary = BinaryUtility.DeserializeBinary<Dictionary<string, object>>(path);
        }

        return dictionary != null;
    }

    public StreamPrefs()
    {
    }

    /// <summary>
    /// 删除全部 key.
    /// </summary>
    public static void DeleteAll()
    {
        // Clears memory only; the file keeps its old contents until Save runs.
        dictionary.Clear();
    }

    /// <summary>
    /// 删除某个key（相当于覆盖.）.
    /// </summary>
    public static void DeleteKey(string key)
    {
        if (!HasKey(key))
        {
            return;
        }

        dictionary.Remove(key);
    }

    /// <summary>
    /// 获取key Count.
    /// </summary>
    public static int GetKeyCount()
    {
        return dictionary.Count;
    }

    /// <summary>
    /// 检查是否有key.
    /// </summary>
    public static bool HasKey(string key)
    {
        return dictionary.ContainsKey(key);
    }

    /// <summary>
    /// Save this file (path).
    /// </summary>
    public static void Save()
    {
        // save every serialize.
        if (ThreadHelper.IsMainThread())
        {
            DebugBuild.Log("保存数据");
        }
        // Writes the whole dictionary to the path from the most recent Load, so Load must have set
        // a path first; the log line is emitted only on the main thread.
        BinaryUtility.SerializeBinary(path, dictionary);
    }

    public static bool GetBool(string key, bool defaultValue = false)
    {
        if (!HasKey(key))
        {
            return defaultValue;
        }

        // Unboxing needs the exact stored type, so a mismatch throws InvalidCastException. For
        // example, a value set with SetInt32 can't be read with GetInt64. The same holds for every
        // typed getter below.
        return ((bool)dictionary[key]);
    }

    public static Byte GetByte(string key, Byte defaultValue = 0)
    {
        if (!HasKey(key))
        {
            return defaultValue;
        }

        return ((Byte)dictionary[key]);
    }

    public static Byte[] GetBytes(string key, Byte[] defaultValue = null)
    {
        if (!HasKey(key))
        {
            return defaultValue;
        }

        return ((Byte[])dictionary[key]);
    }

    public static char GetChar(string key, char defaultValue = (char)0)
    {
        if (!HasKey(key))
        {
            return defaultValue;
        }

        return ((char)dictionary[key]);
    }


    public static decimal GetDecimal(string key, decimal defaultValue = (decimal)0)
    {
        if (!HasKey(key))
        {
            return defaultValue;
        }

        return ((decimal)dictionary[key]);
    }

    public static double GetDouble(string key, double defaultValue = 0)
    {
        if (!HasKey(key))
        {
            return defaultValue;
        }

        return ((double)dictionary[key]);
    }

    public static Int16 GetInt16(string key, Int16 defaultValue = 0)
    {
        if (!HasKey(key))
        {
            return defaultValue;
        }

        return ((Int16)dictionary[key]);
    }

    public static Int32 GetInt32(string key, Int32 defaultValue = 0)
    {
        if (!HasKey(key))
        {
            return defaultValue;
        }

        return ((Int32)dictionary[key]);
    }

    public static Int64 GetInt64(string key, Int64 defaultValue = 0)
    {
        if (!HasKey(key))
        {
            return defaultValue;
        }

        return ((Int64)dictionary[key]);
    }

    public static SByte GetSByte(string key, SByte defaultValue = 0)
    {
        if (!HasKey(key))
        {
            return defaultValue;
        }

        return ((SByte)dictionary[key]);
    }

    public static float GetFloat(string key, float defaultValue = 0)
    {
        if (!HasKey(key))
        {
            return defaultValue;
        }

        return ((float)dictionary[key]);
    }

    public static string GetString(string key, string defaultValue = "")
    {
        if (!HasKey(key))
        {
            return defaultValue;
        }

        // A missing key returns an empty string by default, not null.
        return ((string)dictionary[key]);
    }

    public static UInt16 GetUInt16(string key, UInt16 defaultValue = 0)
    {
        if (!HasKey(key))
        {
            return defaultValue;
        }

        return ((UInt16)dictionary[key]);
    }

    public static UInt32 GetUInt32(string key, UInt32 defaultValue = 0)
    {
        if (!HasKey(key))
        {
            return defaultValue;
        }

        return ((UInt32)dictionary[key]);
    }

    public static UInt64 GetUInt64(string key, UInt64 defaultValue = 0)
    {
        if (!HasKey(key))
        {
            return defaultValue;
        }

        return ((UInt64)dictionary[key]);
    }

    public static T GetObject<T>(string key, T defaultValue = default(T))
    {
        if (!HasKey(key))
        {
            return defaultValue;
        }

        // For a missing key with no default passed, default(T) comes back, which is null for
        // reference types.
        return (T)dictionary[key];
    }

    public static void SetBool(string key, bool value)
    {
        dictionary[key] = value;
    }

    public static void SetByte(string key, Byte value)
    {
        dictionary[key] = value;
    }

    public static void SetBytes(string key, Byte[] value)
    {
        dictionary[key] = value;
    }

    public static void SetChar(string key, char value)
    {
        dictionary[key] = value;
    }

    public static void SetDecimal(string key, decimal value)
    {
        dictionary[key] = value;
    }


    public static void SetDouble(string key, double value)
    {
        dictionary[key] = value;
    }

    public static void SetInt16(string key, Int16 value)
    {
        dictionary[key] = value;
    }

    public static void SetInt32(string key, Int32 value)
    {
        dictionary[key] = value;
    }

    public static void SetInt64(string key, Int64 value)
    {
        dictionary[key] = value;
    }

    public static void SetSByte(string key, SByte value)
    {
        dictionary[key] = value;
    }

    public static void SetFloat(string key, float value)
    {
        dictionary[key] = value;
    }

    public static void SetString(string key, string value)
    {
        dictionary[key] = value;
    }

    public static void SetUInt16(string key, UInt16 value)
    {
        dictionary[key] = value;
    }

    public static void SetUInt32(string key, UInt32 value)
    {
        dictionary[key] = value;
    }

    public static void SetUInt64(string key, UInt64 value)
    {
        dictionary[key] = value;
    }

    public static void SetObject(string key, object value)
    {
        dictionary[key] = value;
    }
    /// <summary>
    /// get Enum (Only Project in limits)
    /// </summary>
    public static T GetEnum<T>(string key, T defaultValue = default(T))
    {
        if (!HasKey(key))
        {
            return defaultValue;
        }

        // When the stored value isn't a string, for example one set with SetObject, the as cast
        // yields null and ToEnum receives null.
        return (dictionary[key] as string).ToEnum<T>(defaultValue);
    }

    public static void SetEnum<T>(string key, T value)
    {
        // Stores the member's name text, such as "Red", rather than its number, so renaming a
        // member changes what GetEnum finds.
        dictionary[key] = value.ToString();
    }

    public static DateTime GetDateTime(string key, DateTime defaultValue = new DateTime())
    {
        if (!HasKey(key))
        {
            return defaultValue;
        }
        var temp = dictionary[key] as string;
        // TryParse writes its result into defaultValue; on a failed parse that result is
        // DateTime.MinValue.
        DateTime.TryParse(temp, out defaultValue);
        return defaultValue;
    }
    /// <summary>
    /// set DateTime: 转换成 string进行存储
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"> dateTime</param>
    public static void SetDateTime(string key, DateTime value)
    {
        // Parameterless ToString keeps only whole seconds and uses the current culture's format,
        // which TryParse in GetDateTime also reads.
        dictionary[key] = value.ToString();
    }

    /// <summary>
    /// 替换key.
    /// </summary>
    /// <param name="isKeepData">true:保持原有的数据。false:使用新值替换旧值</param>
    public static void ReplaceKey<T>(string old_key, string new_key, T new_startValue, bool isKeepData = true)
    {
        // When old_key is missing nothing changes, whatever isKeepData is; new_startValue is used
        // only if the old key exists.
        if (!HasKey(old_key))
        {
            return;
        }

        if (isKeepData)
        {
            // GetObject casts the old value to T, so a T that doesn't match the stored type throws
            // before anything is written.
            dictionary[new_key] = GetObject<T>(old_key);
        }
        else
        {
            dictionary[new_key] = new_startValue;
        }

        // If new_key equals old_key, this delete removes the value just written.
        DeleteKey(old_key);
    }
}
