using com.zalvevex.conquer.model.helper;
using Xunit;
using Device = Start.Device;

namespace Tests.Union
{
    /// <summary>
    /// The rank window, from the main window's rank button: each tab asks the server for its
    /// board and shows the role's place on it, under the tab's own description, and the board's
    /// rows named.
    /// </summary>
    public class RankTests
    {
        static PvpDataManager Pvp
        {
            get { return MonoSingleton<PvpDataManager>.instance; }
        }

        static string MyPlace()
        {
            return Device.Find("CommonRankPanel/MyRankData").GetComponent<UILabel>().text;
        }

        static string FirstRow()
        {
            return Device.Find("CommonRankPanel/RankingList/ScrollView/Wrap/0/Name").GetComponent<UILabel>().text;
        }

        [Fact]
        public void The_level_ladder_and_arena_boards_show_the_role_in_its_place()
        {
            Player.LogIn();
            string me = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name;
            Assert.True(Device.Click("MainPanel/TopFunctionModel/RankBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("CommonRankPanel") != null && Pvp.NowPlayerRank_LV > 0 && Pvp.NowPlayerRank_TianTi > 0 && Pvp.NowPlayerRank_YanWu > 0, 30f));

            // the level board, the first tab: highest level first
            Assert.Equal(me, Pvp.RankList_LV[Pvp.NowPlayerRank_LV - 1].RoleName);
            for (int i = 1; i < Pvp.RankList_LV.Count; i++)
            {
                Assert.True(Pvp.RankList_LV[i - 1].Ranking_Value >= Pvp.RankList_LV[i].Ranking_Value);
            }
            Assert.Equal(Config.Instance.GetColumn<string>(Config.Table.Rank, 1, PID.Description) + ":" + Pvp.NowPlayerRank_LV, MyPlace());
            Assert.Equal(Pvp.RankList_LV[0].RoleName + " Lv." + Pvp.RankList_LV[0].Ranking_Value, FirstRow());

            // the ladder board: most points first
            Assert.True(Device.Click("CommonRankPanel/BG/BtnList/4"));
            Assert.Equal(me, Pvp.RankList_TianTi[Pvp.NowPlayerRank_TianTi - 1].RoleName);
            for (int i = 1; i < Pvp.RankList_TianTi.Count; i++)
            {
                Assert.True(Pvp.RankList_TianTi[i - 1].Ranking_Value >= Pvp.RankList_TianTi[i].Ranking_Value);
            }
            Assert.EndsWith(":" + Pvp.NowPlayerRank_TianTi, MyPlace());

            // the arena board: most wins first
            Assert.True(Device.Click("CommonRankPanel/BG/BtnList/5"));
            Assert.True(Pvp.NowPlayerRank_YanWu > 0);
            Assert.Equal(me, Pvp.RankList_YanWu[Pvp.NowPlayerRank_YanWu - 1].RoleName);
            for (int i = 1; i < Pvp.RankList_YanWu.Count; i++)
            {
                Assert.True(Pvp.RankList_YanWu[i - 1].Ranking_Value >= Pvp.RankList_YanWu[i].Ranking_Value);
            }
            Assert.EndsWith(":" + Pvp.NowPlayerRank_YanWu, MyPlace());
            Assert.StartsWith(Pvp.RankList_YanWu[0].RoleName + " Lv.", FirstRow());
            Assert.True(Device.Click("CommonRankPanel/Close_Button"));
        }

        /// <summary>
        /// A level board row's spar fights that player's army as the server holds it, to the result,
        /// and back in the main scene the rank window opens again.
        /// </summary>
        [Fact]
        public void A_rows_spar_fights_that_player_and_comes_back_to_the_ranks()
        {
            Player.LogIn();
            string me = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name;
            Assert.True(Device.Click("MainPanel/TopFunctionModel/RankBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("CommonRankPanel") != null && Pvp.RankList_LV.Count > 1, 30f));
            int row = Pvp.RankList_LV.FindIndex(r => r.RoleName != me);
            string path = "CommonRankPanel/RankingList/ScrollView/Wrap/" + row;
            Assert.True(Device.Click(path));
            Assert.True(Device.Click(path + "/BtnBox/BtnKickOut"));
            Fight.RunToTheResult();
            Assert.Equal(Pvp.RankList_LV[row].RoleName, Device.Find("FightPanel/Container/TopLayer/RivalInfo/Name").GetComponent<UILabel>().text);
            Fight.Leave();
            Assert.True(Game.RunUntil(() => Game.Window("CommonRankPanel") != null));
            Assert.True(Device.Click("CommonRankPanel/Close_Button"));
        }
    }
}
