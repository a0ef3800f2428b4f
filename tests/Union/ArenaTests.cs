using Xunit;
using Device = Start.Device;

namespace Tests.Union
{
    /// <summary>
    /// The arena, from the main window's arena button: the rivals come from the server, a
    /// challenge starts a fight in the battle engine, and its end tells the server the result.
    /// </summary>
    public class ArenaTests
    {
        const string ArenaButton = "MainPanel/BottomFunctionModel/SecondPage/ArenaBtn";

        static PvpDataManager Pvp
        {
            get { return MonoSingleton<PvpDataManager>.instance; }
        }

        [Fact]
        public void A_challenge_fights_a_rival_and_a_win_marks_it_beaten()
        {
            Player.LogIn();
            Assert.True(Device.Click(ArenaButton));
            Assert.True(Game.RunUntil(() => Game.Window("ArenaPanel") != null && Pvp.ArenaChallengeList.Count == 4, 120f));
            int times = Pvp.ArenaChallengeTimes;

            Assert.True(Device.Click("ArenaPanel/MiddleRightLayer/Challenge/Rival_1"));
            Assert.True(Game.RunUntil(() => Game.Window("PlayerInfoPanel") != null));
            Assert.True(Device.Click("PlayerInfoPanel/Layer/ConfirmBtn"));
            bool won = Fight.RunToTheResult();
            Assert.Equal(times - 1, Pvp.ArenaChallengeTimes);
            // the server's answer to the fight's end marks a beaten rival
            RoleEntity rival = Pvp.ArenaChallengeList[0];
            Assert.True(Game.RunUntil(() => rival.arenaIsPass == won && Pvp.ArenaWinTimes == (won ? 1 : 0), 30f));
            Fight.Leave();

            // back in the main scene the arena window opens again; its currency bar's back closes it
            Assert.True(Game.RunUntil(() => Game.Window("ArenaPanel") != null));
            Assert.True(Device.Click("ArenaPanel/CurrencyLayer(Clone)/CloseBtn"));
            Assert.Null(Game.Window("ArenaPanel"));
        }
    }
}
