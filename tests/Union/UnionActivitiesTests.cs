using System.Linq;
using Xunit;
using Device = Start.Device;

namespace Tests.Union
{
    /// <summary>
    /// The alliance window's buttons: its shop (a good bought), its totems (researched a level, and
    /// no higher than the alliance's level allows) and its activities: at the offering a member
    /// takes one seat, and its rewards, and no second; the kits give their goods, a lantern wished at to its
    /// completion gives its reward; the brocade hunt is not open.
    /// </summary>
    public class UnionActivitiesTests
    {
        const string Main = "UnionPanel/BG/MyUnionPanel/MainContainer/BtnMain/";
        const string Hall = "UnionActivityHall/RoomContainer/ScrollView/WrapUnion/";

        static LeagueDataManage League
        {
            get { return MonoSingleton<LeagueDataManage>.instance; }
        }

        [Fact]
        public void A_good_is_bought_a_totem_researched_and_each_activity_does_its_action()
        {
            AllianceTests.Founded();
            int me = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id;
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/SecondPage/UnionBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionPanel") != null && MonoSingleton<ShopDataManager>.instance.LeagueShopData.Count > 0));

            // the shop: its first good (Union_shop 601: a crate for 500 gold) bought by its button and the quantity window
            PlayerAttributeEntity role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            int gold = role.Gold, crates = MonoSingleton<BagDataManager>.instance.GetPropNum(510001);
            Assert.True(Device.Click(Main + "BtnUnionShop"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionShopPanel") != null));
            Assert.True(Device.Click("UnionShopPanel/MainContainer/ScrollView/WrapContent/0/TopItem/ConfirmBtn"));
            Assert.True(Device.Click("BuyPanal/BG/ConfirmButton"));
            Assert.True(Game.RunUntil(() => MonoSingleton<ShopDataManager>.instance.LeagueShopData.Find(g => g.Id == 601).RemainNum == 4 && role.Gold == gold - 500 && MonoSingleton<BagDataManager>.instance.GetPropNum(510001) == crates + 1, 30f));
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
            Player.TipsGone();
            Assert.True(Device.Click("UnionTotems/BoxBottom/Right/Box2/BtnResearch"));
            Assert.True(Game.RunUntil(() => Player.TipShown(37239)));
            Game.Frames(30);
            Assert.Equal(level + 1, drums.SkillResearchLv);
            Assert.True(Device.Click("UnionTotems/ColseButton"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionTotems") == null));

            // the activity hall; its offering, by the hall's offering item
            Assert.True(Game.RunUntil(() => Device.Click(Main + "BtnUnionActivity")));
            Assert.True(Game.RunUntil(() => Game.Window("UnionActivityHall") != null));
            Assert.True(Device.Click(Hall + "Generals3"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionActivityWine") != null && League.LeagueActiveData != null));
            // its reward list (mail row 8: 200 gold, a forge stone) is what the seat gives
            Assert.Equal("200", Device.Find("UnionActivityWine/BG/Reward/0").GetComponent<UILabel>().text);
            gold = role.Gold;
            Assert.True(Device.Click("UnionActivityWine/BG/Btn1"));
            Assert.True(Game.RunUntil(() => League.LeagueActiveData.wine_unit.Any(u => u.league_id == me) && role.Gold == gold + 200, 30f));
            Assert.True(League.LeagueActiveData.is_wine);
            // a second seat is refused before anything is sent
            Assert.True(Device.Click("UnionActivityWine/BG/Btn2"));
            Game.Frames(30);
            Assert.Single(League.LeagueActiveData.wine_unit, u => u.league_id == me);
            Assert.Equal(1, League.LeagueActiveData.wine_num);
            Assert.True(Device.Click("UnionActivityWine/CloseBtn"));

            // the kits: a bag opened gives its reward row's goods
            int stones = MonoSingleton<BagDataManager>.instance.GetPropNum(520001);
            Assert.True(Device.Click(Hall + "Generals1"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionActivityBrocade") != null));
            Assert.True(Device.Click("UnionActivityBrocade/BG/Bags/Bag1/Lock"));
            Assert.True(Game.RunUntil(() => MonoSingleton<BagDataManager>.instance.GetPropNum(520001) == stones + 1 && Device.Find("UnionActivityBrocade/BG/Bags/Bag1/Open/Reward1") != null, 30f));
            Assert.Equal("1", Device.Find("UnionActivityBrocade/BG/Bags/Bag1/Open/Reward1").GetComponent<UILabel>().text);
            Assert.True(Device.Click("UnionActivityBrocade/CloseBtn"));
            // the lanterns: a wish fills the first (Completion 1), whose reward is then taken
            Assert.True(Device.Click(Hall + "Generals2"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionActivityLatern") != null && League.UnionBlessDataList.Count == 4, 30f));
            Assert.True(Device.Click("UnionActivityLatern/BG/Latern/Icon1/WishBtn"));
            Assert.True(Game.RunUntil(() => Device.Find("UnionActivityLatern/BG/Latern/Icon1/GetBtn") != null, 30f));
            gold = role.Gold;
            Assert.True(Device.Click("UnionActivityLatern/BG/Latern/Icon1/GetBtn"));
            Assert.True(Game.RunUntil(() => role.Gold == gold + 300, 30f));
            Assert.True(Device.Click("UnionActivityLatern/CloseBtn"));
            // the brocade hunt is not open: its tip
            Player.TipsGone();
            Assert.True(Device.Click(Hall + "Generals4"));
            Assert.True(Game.RunUntil(() => Player.TipShown(40231)));
            UIManager.Instance().CloseWindow(WinID.UnionActivityHall);
            UIManager.Instance().CloseWindow(WinID.UnionPanel);
        }
    }
}
