/*
 * Copies key/value pairs set in the Inspector into a static dictionary when the component wakes,
 * so static callers can read them by key without holding a reference. If nothing has woken yet,
 * the first lookup instantiates a loaded resource first.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace Talmenix.Uno.AssetBundleManager
{
    public class KeyValueList : MonoBehaviour
    {
        [SerializeField]
        List<KeyValueItem> items;

        [System.Serializable]
        class KeyValueItem
        {
            [SerializeField]
            internal string key;

            [SerializeField]
            internal string value;
        }

        private static Dictionary<string, string> dictionary;

        // Awake is called when the script instance is being loaded.
        void Awake()
        {
            // Each Awake replaces the shared dictionary, so the last instance to wake wins; within
            // one list, a repeated key keeps its later value.
            dictionary = dictionary = new Dictionary<string, string>();
            foreach (var item in items)
            {
                dictionary[item.key] = item.value;
            }
        }

        public static string GetValue(string key, string defaultValue = "")
        {
            // The lookup below needs the loaded object to carry an active KeyValueList, whose
            // Awake runs inside Instantiate and fills the dictionary.
            if (dictionary == null)
                Instantiate(Resources.Load("RequestDownload"));

            if (!dictionary.ContainsKey(key))
                return defaultValue;

            return dictionary[key];
        }
    }
}
