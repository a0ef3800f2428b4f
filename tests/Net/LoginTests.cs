using System.IO;
using UnityEngine;
using Xunit;

namespace Tests.Net
{
    /// <summary>
    /// The login job as the program runs it, against the game server's stand-in on a free loopback
    /// port: the login window lists the server, logs in, the role window creates the role, the game
    /// is entered with the role's data, and the heartbeat answers.
    /// </summary>
    public class LoginTests
    {
        [Fact]
        public void The_login_window_logs_in_creates_the_role_and_enters_the_game()
        {
            var server = new GameServer.Server(0);
            server.Start();
            bool entered = false;
            System.Action onEnterGame = NetworkManager.onEnterGame;
            int gamePort = CGlobleConfig.iGameServerPort_;
            string listAddress = null;
            try
            {
                if (GameObject.Find("Main") != null && Game.Window("UILogin") == null)
                {
                    Main.instance.SetCurretStage(StageType.Login);
                }
                Game.Start();
                listAddress = Main.instance.ServerRuestAddress;
                CGlobleConfig.iGameServerPort_ = server.Port;
                Main.instance.ServerRuestAddress = "http://127.0.0.1:" + server.Port + "/serverlist";
                NetworkManager.onEnterGame = () => { entered = true; if (onEnterGame != null) onEnterGame(); };
                MonoSingleton<ServerManager>.instance.servers.Clear();
                MonoSingleton<ServerManager>.instance.GetServerList(null);
                var servers = MonoSingleton<ServerManager>.instance;
                Assert.True(Game.RunUntil(() => servers.LastServer != null && servers.LastServer.port == server.Port));

                var output = new StringWriter();
                global::Start.Program.Run("type UILogin/Panel/Allui/Center/Input/User tester" + server.Port, output);
                global::Start.Program.Run("click UILogin/Panel/Allui/Center/BtnEnter", output);
                global::Start.Program.Run("click UILogin/Panel/Allui/ServerManage/ServerEnter/PlayGameBtn", output);
                Assert.True(Game.RunUntil(() => Game.Window("CreatRolePanel") != null), output.ToString());

                MonoSingleton<LoginDataManager>.instance.ROOTLEAGUE_CS_MAIN_CREATE_LEAGUE(1, "Hero");
                var player = MonoSingleton<CPlayerDataManger>.instance;
                Assert.True(Game.RunUntil(() => player.AttributeData != null && player.AttributeData.Name == "Hero"));
                Assert.True(entered);
                var net = MonoSingleton<NetworkManager>.instance;
                Assert.True(Game.RunUntil(() => net.nNetState == NetWorkState.CONNECTED));
            }
            finally
            {
                NetworkManager.onEnterGame = onEnterGame;
                MonoSingleton<NetworkManager>.instance.IsCheckHeart = false;
                MonoSingleton<NetworkManager>.instance.DisposeConnect();
                server.Stop();
                // Back to the login window and the scene's addresses, where the other tests find the game.
                CGlobleConfig.iGameServerPort_ = gamePort;
                if (listAddress != null) Main.instance.ServerRuestAddress = listAddress;
                Main.instance.SetCurretStage(StageType.Login);
                Game.Start();
            }
        }
    }
}
