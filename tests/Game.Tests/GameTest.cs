using System;
using System.IO;
using UnityEngine;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// Each test starts on a fresh engine with its own data folder (PlayerPrefs, Lua files).
    public abstract class GameTest : IDisposable
    {
        protected readonly string dataPath;

        protected GameTest()
        {
            dataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dataPath);
            Environment.SetEnvironmentVariable("GAME_DATA_PATH", dataPath);
            EngineHost.Reset();
        }

        public virtual void Dispose()
        {
            EngineHost.Reset();
            try { Directory.Delete(dataPath, true); } catch (IOException) { }
        }
    }
}
