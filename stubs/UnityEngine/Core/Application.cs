// Stand-in of UnityEngine.Application: paths from the host's settings (GAME_DATA_PATH, the repo root; streaming assets are the
// shipped game/StreamingAssets), a playing player.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                var p = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
                if (string.IsNullOrEmpty(p)) p = Path.Combine(Path.GetTempPath(), "GameData");
                Directory.CreateDirectory(p);
                return p;
            }
        }
        public static string dataPath => EngineHost.RepoRoot;
        public static string streamingAssetsPath => Path.Combine(EngineHost.RepoRoot, "game", "StreamingAssets");
        public static bool isEditor => false;
        public static bool isPlaying => true;
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static SystemLanguage systemLanguage { get; internal set; } = SystemLanguage.English;
    }
}
