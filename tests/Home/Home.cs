using System.Linq;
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
            // the login's last replies, the role's currencies and its standby reward, often come after the main panel opens
            Game.RunUntil(() => Game.Window("MainPanel") != null && MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold > 0
                && MonoSingleton<JL_MainSceneDataManage>.instance.RewardData != null, 30f);
        }

        public const string FriendCard = "LineFriendsPanel/MainLayer/FriendsList/ScrollView/WrapContent/Card";

        /// <summary>
        /// Shows the main panel's second page of buttons (friends, arena, alliance) by its page
        /// button, which a role above level 4 has: the role's level is raised for the click as the
        /// server's league update raises it, then put back (the level-up window it opens closed).
        /// </summary>
        public static void SecondPage()
        {
            if (Device.Find("MainPanel/BottomFunctionModel/SecondPage") != null)
            {
                return;
            }
            int level = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
            SetLevel(5);
            Device.Click("MainPanel/BottomFunctionModel/PagBtn");
            SetLevel(level);
            UIManager.Instance().CloseWindow(WinID.RoleUpgrade);
        }

        /// <summary>The role's level, as the server's league update sets it (handed on as the network manager hands it).</summary>
        public static void SetLevel(int level)
        {
            var update = new HeroEraProto.UpdateLeagueData();
            update.update_info.Add(new HeroEraProto.UpdateLeagueInfo { type_id = HeroEraProto.LeagueInfoType.league_basic_info_type_LeagueLevel, value = level });
            PackageHandler.Do((cmd.CmdRootType)3, (cmd.CmdMainType)3, new Sellelio.Unity.Net.Client.ProtobufCommand(new Sellelio.Unity.Net.Client.MessageHead(3, 3), update));
        }

        /// <summary>The logged-in role's state on the game server stand-in.</summary>
        public static GameServer.Player Player
        {
            get { return server.World.Find(MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id); }
        }

        static readonly string[] MainWindows = { "MainPanel", "JL_UIMainEvent", "EventUIPanel_JL", "UIHome", "JL_GuiDePanel" };

        /// <summary>Closes the windows other tests left open over the main screen (the guide's stays), the notice by its close button.</summary>
        public static void BackToMain()
        {
            if (Game.Window("NoticePanel") != null)
            {
                Device.Click("NoticePanel/CloseBtn");
            }
            foreach (Transform win in UIManager.Instance().transform)
            {
                WinID id;
                if (win.gameObject.activeSelf && System.Array.IndexOf(MainWindows, win.name) < 0 && System.Enum.TryParse(win.name, out id))
                {
                    UIManager.Instance().CloseWindow(id);
                }
            }
            Game.Frames(2);
        }

        /// <summary>How many tips of that text show.</summary>
        public static int Tips(string text)
        {
            return UITipManager.Instance().transform.Cast<Transform>().Count(t => t.gameObject.activeSelf && t.GetComponent<UITipText>() != null && t.Find("Label").GetComponent<UILabel>().text == text);
        }

        /// <summary>Clicks and runs frames until the condition holds.</summary>
        public static bool Click(string path, System.Func<bool> until, float seconds = 10f)
        {
            return Device.Click(path) && Game.RunUntil(until, seconds);
        }
    }
}
