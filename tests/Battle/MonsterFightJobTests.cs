using System.Linq;
using Xunit;
using Device = Start.Device;

namespace Tests.Battle
{
    /// <summary>
    /// A wild monster's fight on the main map: a general sent on patrol, the bandits the server put
    /// on the map tapped, the general sent against them; once the fight's time is up they are gone
    /// and their reward row's goods are in the bag, and the bulletin's small legions count them.
    /// </summary>
    public class MonsterFightJobTests
    {
        [Fact]
        public void A_tapped_monster_is_fought_by_a_patrolling_general_and_gives_its_reward()
        {
            global::Tests.Home.Home.LogIn();
            global::Tests.Union.Player.FirstPage();
            var units = MonoSingleton<RoleUnitDataManage>.instance;
            var bag = MonoSingleton<BagDataManager>.instance;
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/FirstPage/SoldierBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("PatrolPanel") != null));
            Assert.True(Device.Click("PatrolPanel/LeftLayer/ScrollView/WrapContent/General"));
            Assert.True(Game.RunUntil(() => units.RoleUnitListHero.Any(u => u.uID > 0), 30f));
            Assert.True(Device.Click("PatrolPanel/RightLayer/CloseBtn"));

            // the server's bandits (wildevent 11001) stand on the map, named after their uid
            Assert.True(Game.RunUntil(() => units.RoleUnitListMonster.Count > 0));
            var monster = (MonsterUnit)units.RoleUnitListMonster[0];
            Assert.Equal(11001, monster.ID);
            Assert.True(Device.Click("JL_MainScene/" + monster.uID));
            Assert.True(Game.RunUntil(() => Game.Window("JL_ATTMonsterUI") != null));
            Assert.Equal("Reward: Recruit Token x2", Device.Find("JL_ATTMonsterUI/BG/RewardLabel").GetComponent<UILabel>().text);

            int tokens = bag.GetPropNum(504001);
            Assert.True(Device.Click("JL_ATTMonsterUI/BG/ScrollView/Grid/0"));
            Assert.True(Device.Click("JL_ATTMonsterUI/BG/StaticObject/ATTButton"));
            Assert.Null(Game.Window("JL_ATTMonsterUI"));
            Assert.True(Game.RunUntil(() => bag.GetPropNum(504001) == tokens + 2 && !units.RoleUnitListMonster.Contains(monster), 60f));
            Assert.True(Device.Click("JL_MainScene/Map/Build_18"));
            Assert.True(Game.RunUntil(() => Device.Find("JL_MainBulletinInFo/BG/Slider_1/Label")?.GetComponent<UILabel>().text == "1/3"));
        }
    }
}
