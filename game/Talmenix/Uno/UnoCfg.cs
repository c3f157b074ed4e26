/*
 * Lazily loads one ini configuration from the Resources text asset "UnoCfg". It exposes the raw
 * data and a reader for the App section.
 */
using IniParser.Model;
using IniParser.Parser;
using UnityEngine;

namespace Talmenix.Uno
{
    /// <summary>
    /// 应用配置：Resources中的UnoCfg（ini格式），没有时为空配置
    /// </summary>
    public class UnoCfg
    {
        private static UnoCfg _ins;
        private AppClass _app;

        private UnoCfg()
        {
            var text = Resources.Load<TextAsset>("UnoCfg");
            // A missing asset gives an empty IniData rather than an error. A parse failure throws
            // here and leaves _ins null, so the next access tries again.
            Data = text != null ? new IniDataParser().Parse(text.text) : new IniData();
            _app = new AppClass(Data.Sections["App"]);
        }

        public static UnoCfg Instance
        {
            get { return _ins ?? (_ins = new UnoCfg()); }
        }

        public IniData Data { get; private set; }

        /// <summary>
        /// [App]段
        /// </summary>
        public static AppClass App
        {
            get { return Instance._app; }
        }

        public class AppClass
        {
            private KeyDataCollection _keys;

            internal AppClass(KeyDataCollection keys)
            {
                _keys = keys;
            }

            /// <summary>
            /// 没有该项时返回null
            /// </summary>
            public string GetString(string key)
            {
                // _keys is null when the App section is absent, and every key then reads as null.
                return _keys != null ? _keys[key] : null;
            }
        }

        public class ConfClass
        {
        }
    }
}
