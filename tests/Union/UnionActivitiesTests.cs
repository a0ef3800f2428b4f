using System.Linq;
using Xunit;
using Device = Start.Device;

namespace Tests.Union
{
    /// <summary>
    /// The alliance window's buttons: its shop, its totems (researched a level, and no higher than
    /// the alliance's level allows) and its activities; at the offering a member takes one seat,
    /// and no second.
    /// </summary>
    public class UnionActivitiesTests
    {
        const string Main = "UnionPanel/BG/MyUnionPanel/MainContainer/BtnMain/";

        static LeagueDataManage League
        {
            get { return MonoSingleton<LeagueDataManage>.instance; }
        }

        [Fact]
        public void The_shop_totems_and_activities_open_and_a_member_takes_one_offering_seat()
        {
            AllianceTests.Founded();
            int me = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id;
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/SecondPage/UnionBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionPanel") != null));

            Assert.True(Device.Click(Main + "BtnUnionShop"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionShopPanel") != null));
            Assert.True(Device.Click("UnionShopPanel/MainContainer/BtnClose"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionShopPanel") == null));

            // the totems: the leader chooses the first one and researches it
            Assert.True(Device.Click(Main + "BtnUnionSkill"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionTotems") != null && League.LeagueSkillDataList.Count > 0));
            LeagueSkill drums = League.LeagueSkillDataList[0];
            int level = drums.SkillResearchLv;
            Assert.True(Device.Click("UnionTotems/BoxTop/ScrollView/Grid/Skill"));
            Assert.True(Device.Click("UnionTotems/BoxBottom/Right/Box2/BtnResearch"));
            Assert.True(Game.RunUntil(() => drums.SkillResearchLv == level + 1, 30f));
            // its next level needs a higher alliance level: refused with a tip before anything is sent
            Assert.True(drums.SkillResearchData.GetProperty<int>(com.zalvevex.conquer.model.helper.PID.UnionLevel) >= League.MySelfLeagueData.LeagueLv);
            Assert.True(Device.Click("UnionTotems/BoxBottom/Right/Box2/BtnResearch"));
            Assert.True(Game.RunUntil(() => UITipManager.Instance().transform.Cast<UnityEngine.Transform>().Any(t => t.gameObject.activeSelf && t.GetComponent<UITipText>() != null
                && t.Find("Label").GetComponent<UILabel>().text == Config.instance.GetTipsTextById(37239))));
            Game.Frames(30);
            Assert.Equal(level + 1, drums.SkillResearchLv);
            Assert.True(Device.Click("UnionTotems/ColseButton"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionTotems") == null));

            // the activity hall; its offering, by the hall's offering item
            Assert.True(Device.Click(Main + "BtnUnionActivity"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionActivityHall") != null));
            Assert.True(Device.Click("UnionActivityHall/RoomContainer/ScrollView/WrapUnion/Generals3"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionActivityWine") != null && League.LeagueActiveData != null));
            Assert.True(Device.Click("UnionActivityWine/BG/Btn1"));
            Assert.True(Game.RunUntil(() => League.LeagueActiveData.wine_unit.Any(u => u.league_id == me), 30f));
            Assert.True(League.LeagueActiveData.is_wine);
            // a second seat is refused before anything is sent
            Assert.True(Device.Click("UnionActivityWine/BG/Btn2"));
            Game.Frames(30);
            Assert.Single(League.LeagueActiveData.wine_unit, u => u.league_id == me);
            Assert.Equal(1, League.LeagueActiveData.wine_num);
            Assert.True(Device.Click("UnionActivityWine/CloseBtn"));
            UIManager.Instance().CloseWindow(WinID.UnionActivityHall);
            UIManager.Instance().CloseWindow(WinID.UnionPanel);
        }
    }
}
