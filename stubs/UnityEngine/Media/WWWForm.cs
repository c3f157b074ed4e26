// Stand-in of UnityEngine.WWWForm: form fields sent url-encoded.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Null becomes an empty value in this stub; Unity throws ArgumentNullException.
        /// </summary>
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
        public byte[] data
        {
            get
            {
                var sb = new StringBuilder();
                foreach (var f in fields) sb.Append(sb.Length > 0 ? "&" : "").Append(WWW.EscapeURL(f.Key)).Append('=').Append(WWW.EscapeURL(f.Value));
                return Encoding.UTF8.GetBytes(sb.ToString());
            }
        }
    }
}
