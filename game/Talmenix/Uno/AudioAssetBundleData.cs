/*
 * Holds the description of one asset bundle: its name, whether it is localized, a flat
 * string-to-string file map, and a nested map of such file maps under an outer string key. Each
 * property is a plain get/set over a private field that is hidden from the debugger view. No field
 * is initialized, so both dictionaries stay null until they are assigned.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace Talmenix.Uno
{
    public class AudioAssetBundleData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isLocalized;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dictionary<string, string> _files;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dictionary<string, Dictionary<string, string>> _localizedFiles;

        public string Name
        {
            get { return this._name; }
            set { _name = value; }
        }

        public bool IsLocalized
        {
            get { return this._isLocalized; }
            set { _isLocalized = value; }
        }

        public Dictionary<string, string> Files
        {
            get { return this._files; }
            set { _files = value; }
        }

        public Dictionary<string, Dictionary<string, string>> LocalizedFiles
        {
            get { return this._localizedFiles; }
            set { _localizedFiles = value; }
        }
    }
}
