using Xunit;
using Device = Start.Device;

namespace Tests.Union
{
    /// <summary>
    /// The stairs (the ladder), from the main window's stairs button: the climbers come from the
    /// server and are shown by points, lowest first, with the day's challenges.
    /// </summary>
    public class StairsTests
    {
        const string StairsButton = "MainPanel/BottomFunctionModel/SecondPage/StairsBtn";

        static PvpDataManager Pvp
        {
            get { return MonoSingleton<PvpDataManager>.instance; }
        }

        [Fact]
        public void The_stairs_show_the_climbers_by_points_and_the_challenges_left()
        {
            Player.LogIn();
            Assert.True(Device.Click(StairsButton));
            Assert.True(Game.RunUntil(() => Game.Window("JL_Stairs") != null && Pvp.StairsChallengeList.Count == 4, 30f));
            Assert.True(Pvp.StairsChallengeList[0].stairsScore < Pvp.StairsChallengeList[3].stairsScore);
            Assert.Equal(Pvp.StairsChallengeList[0].name, Device.Find("JL_Stairs/BG/Hero_1/Info/Name").GetComponent<UILabel>().text);
            Assert.Equal(Pvp.StairsChallengeTimes.ToString(), Device.Find("JL_Stairs/BG/LeftLayer/RemainTimes").GetComponent<UILabel>().text);
            UIManager.Instance().CloseWindow(WinID.JL_Stairs);
        }
    }
}
