using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The game for the tests: started once per test process as the start does it
    /// (Start.Scene.Build), then run frame by frame. Start runs the first frames until the login
    /// window is open.
    /// </summary>
    public static class Game
    {
        /// <summary>
        /// The port the scene's addresses point at (the game server stand-in's): a free one for each
        /// test process, so that test runs side by side don't reach each other's server.
        /// </summary>
        public static readonly int Port = FreePort();

        static int FreePort()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>The scene's Main object, built on the first call, and the login window opened.</summary>
        public static GameObject Start()
        {
            var main = GameObject.Find("Main") ?? global::Start.Scene.Build(Port);
            RunUntil(() => Window("UILogin") != null);
            return main;
        }

        /// <summary>The window of that name if it is open (active under the UIManager), else null.</summary>
        public static GameObject Window(string name)
        {
            var main = GameObject.Find("Main");
            var win = main == null ? null : main.transform.Find("UIRoot/UIManager/" + name);
            return win != null && win.gameObject.activeInHierarchy ? win.gameObject : null;
        }

        /// <summary>
        /// The player info window's account switch, from the main panel to the login window, the
        /// main panel closed and the server list in.
        /// </summary>
        public static void SwitchAccount()
        {
            Assert.True(global::Start.Device.Click("MainPanel/RoleInfo/Icon") && RunUntil(() => Window("JL_PlayerInfo") != null));
            Assert.True(global::Start.Device.Click("JL_PlayerInfo/BG/BackButton") && RunUntil(() => Window("PopupsPanel") != null));
            Assert.True(global::Start.Device.Click("PopupsPanel/RightBtn") && RunUntil(() => Window("UILogin") != null && Window("MainPanel") == null
                && MonoSingleton<ServerManager>.instance.LastServer != null, 30f));
        }

        /// <summary>Runs frames until the condition holds or the seconds run out; whether it holds.</summary>
        public static bool RunUntil(Func<bool> condition, float seconds = 10f)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.Elapsed.TotalSeconds > seconds)
                {
                    return false;
                }
                Frame();
            }
            return true;
        }

        /// <summary>Runs n frames.</summary>
        public static void Frames(int n)
        {
            for (int i = 0; i < n; i++)
            {
                Frame();
            }
        }

        /// <summary>One frame, with a moment for replies from the network to come in.</summary>
        static void Frame()
        {
            PlayerLoop.Step(global::Start.Program.FrameTime);
            Thread.Sleep(1);
        }
    }
}
