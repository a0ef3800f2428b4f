/*
 * Runs home jobs from the program's start by clicking and reading windows: logging in with a role,
 * opening the line friends manage window while not signed in, and reading the invite window's
 * milestones and share count. Every test begins with Home.LogIn. Home.Click clicks a path and
 * waits for the condition it is given, and its result is asserted. Device.Click only clicks. Text
 * reads the UILabel at a path.
 */
using System.Linq;
using HeroEraProto;
using Start;
using Xunit;

namespace Tests.Home
{
    /// <summary>
    /// The home jobs from the program's start, through the windows' clicks and typing and the game
    /// server stand-in's replies.
    /// </summary>
    public class HomeJobTests
    {
        [Fact]
        public void Log_in_and_create_a_role()
        {
            Home.LogIn();

            // Logging in must have asked for a role, left MainPanel open with the create window
            // closed, and set the player's name to Home.RoleName.
            Assert.True(Home.AskedForRole);
            Assert.NotNull(Game.Window("MainPanel"));
            Assert.Null(Game.Window("CreatRolePanel"));
            Assert.Equal(Home.RoleName, MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name);
        }

        [Fact]
        public void The_line_friends_window_opens_not_signed_in()
        {
            Home.LogIn();
            var line = MonoSingleton<LineManage>.instance;
            // The friends button sits on the main panel's second page, so SecondPage comes first.
            Home.SecondPage();
            Assert.True(Home.Click("MainPanel/BottomFunctionModel/SecondPage/FriendBtn", () => Game.Window("LineFriendsPanel") != null));
            Assert.True(Home.Click("LineFriendsPanel/MainLayer/BtnList/BtnManage", () => Game.Window("LineFriendsManage") != null));

            // Not signed in: the line service is off and there is neither a player id nor friends.
            // LineLogin still leaves the friends list empty.
            Assert.False(line.IsOpenLine);
            Assert.True(string.IsNullOrEmpty(line.MyLineData.LinePlayerID));
            Assert.Empty(line.MyFriendsLineData);
            line.LineLogin();
            Assert.Empty(line.MyFriendsLineData);
        }

        /// <summary>
        /// The LINE invite window, from the friends' manage window's LINE button (its consent asked
        /// once): each InviteFriends milestone with its label and reward, and the share count the
        /// server answers.
        /// </summary>
        [Fact]
        public void The_line_invite_window_shows_its_reward_milestones_and_the_share_count()
        {
            Home.LogIn();
            // This sets the home state's share count that the server answers with. The bar below
            // must then read 3 of 20.
            Home.Player.State<GameServer.HomeHandlers.HomeState>().Shares = 3;
            Home.SecondPage();
            Assert.True(Home.Click("MainPanel/BottomFunctionModel/SecondPage/FriendBtn", () => Game.Window("LineFriendsPanel") != null));
            Assert.True(Home.Click("LineFriendsPanel/MainLayer/BtnList/BtnManage", () => Game.Window("LineFriendsManage") != null));
            // Either window may come first. If the consent popup shows, its right button accepts
            // it, and the wait below covers the invite window.
            Assert.True(Home.Click("LineFriendsManage/Layer/LineFriend", () => Game.Window("PopupsPanel") != null || Game.Window("LineAskFriend") != null));
            if (Game.Window("PopupsPanel") != null) Assert.True(Device.Click("PopupsPanel/RightBtn"));
            const string ask = "LineAskFriend/BoxRight/";
            // Waiting for the EXP label to read 3 makes sure the server's share count has reached
            // the window, not just that the window is open.
            Assert.True(Game.RunUntil(() => Game.Window("LineAskFriend") != null && Text(ask + "BossInformation/Hp/EXP") == "3", 30f));

            Assert.Equal("Invite 5 friends", Text(ask + "grid/1/Sprite (1)"));
            Assert.Equal("[eb831d]Diamond[-]*50", Text(ask + "grid/1/Sprite (2)"));
            Assert.Equal("[9c4edf]Recruit Token[-]*1", Text(ask + "grid/2/Sprite (2)"));
            Assert.Equal("Invite 20 friends", Text(ask + "grid/3/Sprite (1)"));
            // the last milestone's invites are the bar's end
            Assert.Equal("20", Text(ask + "BossInformation/Hp/num"));
            // The slider is shares over the last milestone's invites: 3 / 20 = 0.15.
            Assert.Equal(3 / 20f, Device.Find(ask + "BossInformation/Hp").GetComponent<UISlider>().value);
            Assert.Equal(Config.instance.GetTextById(48879), Text(ask + "BossInformation/Name"));
            // Closing back through each window leaves only the main panel for later tests.
            Assert.True(Device.Click("LineAskFriend/BG/ColseButton"));
            Assert.True(Device.Click("LineFriendsManage/Layer/BtnBack"));
            Assert.True(Home.Click("LineFriendsPanel/BtnClose", () => Game.Window("LineFriendsPanel") == null));
        }

        static string Text(string path)
        {
            return Device.Find(path).GetComponent<UILabel>().text;
        }
    }
}
