using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>Each test starts a fresh player: no objects, time zero, an empty save folder. As the
    /// start script does, the game's web requests go through http_proxy to the server stand-in.</summary>
    public abstract class Player : IDisposable
    {
        protected readonly string DataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

        static Player()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var main = Assembly.Load("GameServer").EntryPoint;
            var args = new[] { port.ToString(), Path.Combine(AppContext.BaseDirectory, "notices.json") };
            new Thread(() => main.Invoke(null, new object[] { args })) { IsBackground = true }.Start();
            for (int i = 0; i < 50; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
            Environment.SetEnvironmentVariable("no_proxy", "");
            Host.RealTime = false;
        }

        protected Player()
        {
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", DataPath);
            Engine.Reset();
        }

        /// <summary>Runs the frame loop for the given game time (a frame is Engine.FrameTime).</summary>
        protected static void Wait(float seconds)
        {
            float end = Time.unscaledTime + seconds;
            while (Time.unscaledTime < end - 1e-4f && !Engine.QuitRequested)
            {
                Engine.Frame();
                UnityEngine.Input.ResetFrame();
                Thread.Sleep(1);
            }
        }

        /// <summary>Starts the game as the player does (first scene, then "MainScenes") and waits
        /// for the start screen.</summary>
        protected static void StartGame()
        {
            Host.Start();
            for (int i = 0; i < 200 && Host.Find("UI/StartGamePanel(Clone)") == null; i++) Wait(0.1f);
        }

        /// <summary>Runs frames until done or the given real time has passed; tells whether done.</summary>
        protected static bool Until(Func<bool> done, float seconds)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (!done() && clock.Elapsed.TotalSeconds < seconds) Wait(0.01f);
            return done();
        }

        /// <summary>A host command: press, toggle, slider, type, tap, wait (README).</summary>
        protected static void Do(string command) => Assert.True(Host.Command(command));

        public void Dispose()
        {
            Engine.Reset();
            try { Directory.Delete(DataPath, true); } catch (IOException) { }
        }
    }
}
