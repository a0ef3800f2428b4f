/*
 * These tests drive the client's login screens with Device clicks and typing, against a
 * GameServer.Server on Game.Port held in one static field that all three tests share. Each test
 * must call Serve first: it creates the server only if none exists, then starts the game and waits
 * for the server list. Earlier tests may leave a role in the main window, so each test first
 * switches account or logs in, depending on which window is open. Click and LogIn wait up to 30
 * seconds for the next window, while AtDevicePace lets real time pass between frames.
 */
using System;
using Start;
using UnityEngine;
using com.zalvevex.conquer.model.helper;
using Xunit;

namespace Tests.Net
{
    /// <summary>
    /// Logging in as a player does it, against the game server stand-in on Game.Port: the login
    /// and role windows, then the player info window's gift code and account switch.
    /// </summary>
    public class LoginTests
    {
        const string Login = "UILogin/Panel/Allui/";
        const string Role = "CreatRolePanel/MainContainer/";
        /// <summary>
        /// Shared by every test; the dropped-connection test stops it and stores a replacement,
        /// which later tests then use.
        /// </summary>
        static GameServer.Server server;

        static void Serve()
        {
            // The server is created once per process, but Game.Start and the wait below still run
            // on every call.
            if (server == null)
            {
                server = new GameServer.Server(Game.Port);
                server.Start();
            }
            Game.Start();
            // Waits until ServerManager holds a LastServer, so the play button has a server to
            // enter.
            Assert.True(Game.RunUntil(() => MonoSingleton<ServerManager>.instance.LastServer != null));
        }

        static bool Click(string path, Func<bool> until)
        {
            // The && short-circuits, so a click that fails returns false without running any
            // frames.
            return Device.Click(path) && Game.RunUntil(until, 30f);
        }

        /// <summary>Frames as a device's take their time, for the seconds given or until the condition holds.</summary>
        static void AtDevicePace(float seconds, Func<bool> until)
        {
            // The until check comes before each frame, so a condition that already holds runs no
            // frames. For example, with a FrameTime of 0.02, 2 seconds allows at most 100 frames.
            for (int i = 0; i < seconds / Program.FrameTime && !until(); i++)
            {
                Game.Frames(1);
                // Game.Frames does not wait by itself; this sleep makes wall-clock time pass as it
                // would between a device's frames.
                System.Threading.Thread.Sleep((int)(Program.FrameTime * 1000));
            }
        }

        static string Text(string path)
        {
            var go = Device.Find(path);
            // Returns null when nothing is found at the path, so wait conditions can poll for a
            // label that is not there yet.
            return go == null ? null : go.GetComponent<UILabel>().text;
        }

        static void LogIn(string account)
        {
            Device.Type(Login + "Center/Input/User", account);
            Device.Click(Login + "Center/BtnEnter");
            // Either window counts as logged in: a new account gets role creation, and an existing
            // one goes straight to the main window.
            Assert.True(Click(Login + "ServerManage/ServerEnter/PlayGameBtn", () => Game.Window("CreatRolePanel") != null || Game.Window("MainPanel") != null));
        }

        [Fact]
        public void A_new_player_reads_the_agreement_logs_in_after_an_empty_try_and_creates_the_chosen_lord()
        {
            Serve();
            // Logs out any role an earlier test left in the main window, so the login screen and
            // its agreement link are showing.
            if (Game.Window("MainPanel") != null) Game.SwitchAccount();
            Device.Click("UILogin/Panel/UserAgreement/Label");
            Assert.Equal(Config.instance.GetColumn<string>(Config.Table.UserAgreement, 1, PID.Value, null), Text("UserAgreement/MainContainer/BoxContent/ScrollView/Content"));
            Device.Click("UserAgreement/MainContainer/BtnConfirm");

            // Start game with no account goes back to the account entry, and Start game works again after it
            Device.Type(Login + "Center/Input/User", "");
            Device.Click(Login + "Center/BtnEnter");
            Device.Click(Login + "ServerManage/ServerEnter/PlayGameBtn");
            // With an empty account the enter button is still found, which shows the client went
            // back to account entry.
            Assert.NotNull(Device.Find(Login + "Center/BtnEnter"));
            // The process id in the name gives each run a fresh account, so the role creation
            // window appears.
            Device.Type(Login + "Center/Input/User", "new" + Environment.ProcessId);
            Device.Click(Login + "Center/BtnEnter");
            Device.Click(Login + "ServerManage/ServerEnter/BtnSelect");
            Device.Click(Login + "ServerManage/ServerList/Servers/Grid/0/0");
            Assert.True(Click(Login + "ServerManage/ServerEnter/PlayGameBtn", () => Game.Window("CreatRolePanel") != null));

            Device.Click(Role + "SelectLord/LordList/Btn_2");
            Device.Type(Role + "InputName/InputName", "");
            Device.Click(Role + "InputName/RandomBtn");
            // The random button has to fill the field that was just emptied.
            Assert.NotEqual("", Device.Find(Role + "InputName/InputName").GetComponent<UIInput>().value);
            Device.Type(Role + "InputName/InputName", "H");
            Device.Click(Role + "InputName/BeginGameBtn");
            // A one-letter name is refused, and the error tips label shows that config text
            // instead of the main window opening.
            Assert.Equal(Config.instance.GetTextById(36923), Text(Role + "InputName/ErrorTips"));
            Device.Type(Role + "InputName/InputName", "Hero");
            Assert.True(Click(Role + "InputName/BeginGameBtn", () => Game.Window("MainPanel") != null));
            // Lord 2 matches the Btn_2 chosen above.
            Assert.Equal(Config.instance.GetRoleIconInId(2), Device.Find("MainPanel/RoleInfo/Icon").GetComponent<UISprite>().spriteName);
        }

        [Fact]
        public void The_player_info_refuses_a_wrong_gift_code_and_switches_back_into_the_same_role()
        {
            Serve();
            string account = "back" + Environment.ProcessId;
            if (Game.Window("MainPanel") != null) Game.SwitchAccount();
            LogIn(account);
            // Role creation appears only the first time this account logs in against the running
            // server.
            if (Game.Window("CreatRolePanel") != null)
            {
                Device.Type(Role + "InputName/InputName", "Returner");
                Assert.True(Click(Role + "InputName/BeginGameBtn", () => Game.Window("MainPanel") != null));
            }
            // A "0%" world-level bonus is taken as the sign that the player info window has loaded
            // its data.
            Assert.True(Click("MainPanel/RoleInfo/Icon", () => Text("JL_PlayerInfo/BG/WorldLv/Add") == "0%"));
            Device.Click("JL_PlayerInfo/BG/GiftButton");
            Device.Type("JL_PlayerInfo/BG/GiftWindow/GiftLabel", "WRONG");
            Device.Click("JL_PlayerInfo/BG/GiftWindow/SureButton");
            Assert.True(Game.RunUntil(() => Device.Tree().Contains(Config.instance.GetTipsTextById(37082))));
            Device.Click("JL_PlayerInfo/BG/CloseButton");

            Game.SwitchAccount();
            LogIn(account);
            Assert.NotNull(Game.Window("MainPanel"));
            Assert.Equal("Returner", Text("MainPanel/RoleInfo/NameLabel"));
        }

        [Fact]
        public void A_connection_the_server_closes_is_told_at_the_next_request_and_its_tip_logs_in_again()
        {
            Serve();
            // The name typed below assumes this fresh account lands in role creation.
            if (Game.Window("MainPanel") == null)
            {
                LogIn("dropped" + Environment.ProcessId);
                Device.Type(Role + "InputName/InputName", "Dropped");
                Assert.True(Click(Role + "InputName/BeginGameBtn", () => Game.Window("MainPanel") != null));
            }
            Device.Click("MainPanel/RoleInfo/Icon");
            Device.Click("JL_PlayerInfo/BG/GiftButton");
            Device.Type("JL_PlayerInfo/BG/GiftWindow/GiftLabel", "CODE");
            AtDevicePace(3.5f, () => false);    // a request left unanswered holds the next ones 3 seconds
            // Stopping the server closes the client's open connection, and the new server on the
            // same port takes the later login.
            server.Stop();
            server = new GameServer.Server(Game.Port);
            server.Start();

            // The gift code's request finds the connection lost at once: its tip shows before a
            // heartbeat could have failed.
            Device.Click("JL_PlayerInfo/BG/GiftWindow/SureButton");
            string lost = Config.instance.GetTipsTextById(40071);
            AtDevicePace(2f, () => Device.Tree().Contains(lost));
            Assert.Contains(lost, Device.Tree());
            // The tip's middle button must lead back to the login window with the main window
            // closed.
            Assert.True(Click("PopupsPanel/MiddleBtn", () => Game.Window("UILogin") != null && Game.Window("MainPanel") == null));
        }
    }
}
