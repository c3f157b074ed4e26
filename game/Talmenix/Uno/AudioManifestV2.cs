/*
 * Keeps a list of AudioManifestData and finds one by its code name.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace Talmenix.Uno
{
    public class AudioManifestV2
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<AudioManifestData> _manifestDataList;

        public List<AudioManifestData> ManifestDataList
        {
            get { return this._manifestDataList; }
            private set { this._manifestDataList = value; }
        }

        //构造方法
        public AudioManifestV2()
        {
            // The list is created here and its setter is private, so lookups never see a null
            // list.
            ManifestDataList = new List<AudioManifestData>();
        }

        //通过codeName获取ManifestData
        public AudioManifestData GetManifestByCodeName(string codeName)
        {
            // Uses exact string equality; the first entry with that code name is returned, or null
            // when none has it.
            for (int i = 0; i < ManifestDataList.Count; i++)
            {
                if (ManifestDataList[i].CodeName == codeName)
                {
                    return ManifestDataList[i];
                }
            }

            return null;
        }
    }
}
