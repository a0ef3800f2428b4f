using Xunit;
using Device = Start.Device;

namespace Tests.Union
{
    /// <summary>
    /// The alliance dungeon, from the alliance window's dungeon button, while the activity hall
    /// (opened from the main window) shows it running: the window opens on its first level and
    /// the day's attacks.
    /// </summary>
    public class UnionDungeonTests
    {
        [Fact]
        public void The_dungeon_opens_while_its_activity_runs()
        {
            AllianceTests.Founded();
            Assert.True(Device.Click("MainPanel/TopFunctionModel/ActivityHallBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("ActivityHallPanel") != null));
            Assert.True(MonoSingleton<UnionDataManager>.instance.IsOpenActive());
            UIManager.Instance().CloseWindow(WinID.ActivityHallPanel);

            Assert.True(Device.Click("MainPanel/BottomFunctionModel/SecondPage/UnionBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionPanel") != null));
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/MainContainer/BtnMain/BtnUnionEctype"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionEctype") != null, 30f));
            Assert.Equal(1, MonoSingleton<UnionDataManager>.instance.UnionLevelDataArr.GetLength(0));
            Assert.True(Game.RunUntil(() => MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.AttNum == 3, 30f));
            Assert.Equal(0, MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Id);
            Player.LogIn();
        }
    }
}
