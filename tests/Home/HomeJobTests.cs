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
            Home.SecondPage();
            Assert.True(Home.Click("MainPanel/BottomFunctionModel/SecondPage/FriendBtn", () => Game.Window("LineFriendsPanel") != null));
            Assert.True(Home.Click("LineFriendsPanel/MainLayer/BtnList/BtnManage", () => Game.Window("LineFriendsManage") != null));

            Assert.False(line.IsOpenLine);
            Assert.True(string.IsNullOrEmpty(line.MyLineData.LinePlayerID));
            Assert.Empty(line.MyFriendsLineData);
            line.LineLogin();
            Assert.Empty(line.MyFriendsLineData);
        }
    }
}
