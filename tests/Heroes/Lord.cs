using Start;
using UnityEngine;

namespace Tests.Heroes
{
    /// <summary>
    /// The game for the heroes window tests: the game server stand-in on Game.Port, a level 5 role
    /// logged in through the login and role windows as a player does it.
    /// </summary>
    public static class Lord
    {
        static GameServer.Server server;
        static readonly string account = "heroes" + System.Environment.ProcessId;

        /// <summary>The role's level on the server (a hero levels up to it).</summary>
        public const int Level = 5;

        /// <summary>The role's state on the game server stand-in.</summary>
        public static GameServer.Player Player
        {
            get { return server.World.Login(account); }
        }

        public static GameServer.HeroesState State
        {
            get { return Player.State<GameServer.HeroesState>(); }
        }

        /// <summary>The game started (the login window opened) unless it already runs.</summary>
        public static void Start()
        {
            if (GameObject.Find("Main") == null)
            {
                Game.Start();
            }
        }

        public static void LogIn()
        {
            if (Game.Window("MainPanel") != null || Game.Window("JL_UIMainEvent") != null)
            {
                // back to the main panel, as an earlier test left it
                UIManager.Instance().CloseAll();
                Game.RunUntil(() => Game.Window("MainPanel") != null);
                return;
            }
            if (server == null)
            {
                server = new GameServer.Server(Game.Port);
                server.Start();
                Player.Level = Level;
            }
            Game.Start();
            Game.RunUntil(() => MonoSingleton<ServerManager>.instance.LastServer != null);
            Device.Type("UILogin/Panel/Allui/Center/Input/User", account);
            Device.Click("UILogin/Panel/Allui/Center/BtnEnter");
            Device.Click("UILogin/Panel/Allui/ServerManage/ServerEnter/PlayGameBtn");
            if (Game.RunUntil(() => Game.Window("CreatRolePanel") != null || Game.Window("MainPanel") != null, 30f) && Game.Window("CreatRolePanel") != null)
            {
                Device.Click("CreatRolePanel/MainContainer/SelectLord/LordList/Btn_1");
                Device.Type("CreatRolePanel/MainContainer/InputName/InputName", "Ardan");
                Device.Click("CreatRolePanel/MainContainer/InputName/BeginGameBtn");
            }
            // the login's last replies, the role's currencies and its standby reward, often come after the main panel opens
            Game.RunUntil(() => Game.Window("MainPanel") != null && MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold > 0
                && MonoSingleton<JL_MainSceneDataManage>.instance.RewardData != null, 30f);
        }

        /// <summary>Clicks and runs frames until the condition holds.</summary>
        public static bool Click(string path, System.Func<bool> until, float seconds = 10f)
        {
            return Device.Click(path) && Game.RunUntil(until, seconds);
        }
    }
}
