using System.Net.Sockets;
using Start;
using UnityEngine;

namespace Tests.Home
{
    /// <summary>
    /// The game for the home tests: the game server stand-in on Game.Port, and a role logged in
    /// through the login and role windows as a player does it.
    /// </summary>
    public static class Home
    {
        static GameServer.Server server;

        /// <summary>Whether the role window asked for a role on the first login.</summary>
        public static bool AskedForRole;

        public const string RoleName = "Arthur";

        public static void LogIn()
        {
            if (Game.Window("MainPanel") != null)
            {
                return;
            }
            if (server == null)
            {
                try
                {
                    server = new GameServer.Server(Game.Port);
                    server.Start();
                    // a role past level 4, whose main panel shows the page button to its second page
                    server.World.Login("home" + System.Environment.ProcessId).Level = 5;
                }
                catch (SocketException)
                {
                    // another test already serves the port
                }
            }
            Game.Start();
            Game.RunUntil(() => MonoSingleton<ServerManager>.instance.LastServer != null);
            Device.Type("UILogin/Panel/Allui/Center/Input/User", "home" + System.Environment.ProcessId);
            Device.Click("UILogin/Panel/Allui/Center/BtnEnter");
            Device.Click("UILogin/Panel/Allui/ServerManage/ServerEnter/PlayGameBtn");
            if (Game.RunUntil(() => Game.Window("CreatRolePanel") != null || Game.Window("MainPanel") != null, 30f) && Game.Window("CreatRolePanel") != null)
            {
                AskedForRole = true;
                Device.Click("CreatRolePanel/MainContainer/SelectLord/LordList/Btn_1");
                Device.Type("CreatRolePanel/MainContainer/InputName/InputName", RoleName);
                Device.Click("CreatRolePanel/MainContainer/InputName/BeginGameBtn");
            }
            Game.RunUntil(() => Game.Window("MainPanel") != null, 30f);
            // the second page of the main panel's buttons (friends, alliance)
            Device.Click("MainPanel/BottomFunctionModel/PagBtn");
        }

        /// <summary>Clicks and runs frames until the condition holds.</summary>
        public static bool Click(string path, System.Func<bool> until, float seconds = 10f)
        {
            return Device.Click(path) && Game.RunUntil(until, seconds);
        }
    }
}
