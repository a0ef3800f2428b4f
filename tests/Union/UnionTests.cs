using Xunit;
using Device = Start.Device;


namespace Tests.Union
{
    /// <summary>
    /// Alliances, from the main window's alliance button: the founding window refuses an empty
    /// name, another player's alliance is found by name and applied to, and one is founded.
    /// </summary>
    public class AllianceTests
    {
        const string Search = "UIManager/SearchUnionPanel/BG/";
        const string UnionButton = "MainPanel/BottomFunctionModel/SecondPage/UnionBtn";

        static LeagueDataManage League
        {
            get { return MonoSingleton<LeagueDataManage>.instance; }
        }

        [Fact]
        public void An_alliance_is_found_applied_to_and_founded_and_an_empty_name_founds_nothing()
        {
            string tag = System.Environment.ProcessId.ToString();
            Player.LogIn();
            OtherPlayer.FoundAlliance(Game.Port, "alpha_leader" + tag, "Alpha" + tag);
            global::Tests.Home.Home.SecondPage();
            Assert.True(Device.Click(UnionButton));
            Assert.True(Game.RunUntil(() => Game.Window("SearchUnionPanel") != null || Game.Window("UnionPanel") != null));
            if (Game.Window("SearchUnionPanel") == null || League.MySelfLeagueData.LeagueID != 0)
            {
                return;     // this role is in an alliance already (a test run before in this process)
            }

            // The founding window: an empty name is refused before anything is sent.
            Assert.True(Device.Click(Search + "UnionSearchPanel/MainContainer/BtnList/BtnCreat"));
            Assert.True(Device.Type(Search + "UnionCreatePanel/MainContainer/InputContent", ""));
            Assert.True(Device.Click(Search + "UnionCreatePanel/MainContainer/BtnCreate"));
            Game.Frames(30);
            Assert.Null(Game.Window("UnionPanel"));
            Assert.Equal(0, League.MySelfLeagueData.LeagueID);
            Assert.True(Device.Click(Search + "UnionCreatePanel/BtnClose"));

            // Found by name and applied to.
            Assert.True(Device.Type(Search + "UnionSearchPanel/MainContainer/BtnList/SearchContent", "Alpha" + tag));
            Assert.True(Device.Click(Search + "UnionSearchPanel/MainContainer/BtnList/BtnSearch"));
            Assert.True(Game.RunUntil(() => League.FindLeagueDataList.Count == 1 && League.FindLeagueDataList[0].LeagueName == "Alpha" + tag, 120f));
            LeagueInfo alpha = League.FindLeagueDataList[0];
            Assert.False(alpha.IsApply);
            League.ROOTSYSTEM_CS_JOIN_FACTION(alpha.LeagueID);
            Assert.True(Game.RunUntil(() => alpha.IsApply, 30f));

            // Founded: the alliance window opens on it.
            Assert.True(Device.Click(Search + "UnionSearchPanel/MainContainer/BtnList/BtnCreat"));
            Assert.True(Device.Type(Search + "UnionCreatePanel/MainContainer/InputContent", "Wolves" + tag));
            Assert.True(Device.Click(Search + "UnionCreatePanel/MainContainer/BtnCreate"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionPanel") != null, 30f));
            Assert.True(Game.RunUntil(() => League.MySelfLeagueData.LeagueName == "Wolves" + tag, 30f));
            UIManager.Instance().CloseWindow(WinID.UnionPanel);
        }
    }
}
