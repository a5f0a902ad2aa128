using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>Each test starts a fresh player: no objects, time zero, an empty save folder.</summary>
    public abstract class Player : IDisposable
    {
        protected readonly string DataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

        protected Player()
        {
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", DataPath);
            Engine.Reset();
        }

        /// <summary>Runs the frame loop for the given game time.</summary>
        protected static void Wait(float seconds) => Engine.Run(seconds);

        public void Dispose()
        {
            Engine.Reset();
            try { Directory.Delete(DataPath, true); } catch (IOException) { }
        }
    }
}
