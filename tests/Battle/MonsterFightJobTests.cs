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
        /// <summary>A general on patrol, sent from the soldier button's window when none is yet.</summary>
        static void OnPatrol(RoleUnitDataManage units)
        {
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/FirstPage/SoldierBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("PatrolPanel") != null));
            if (!units.RoleUnitListHero.Any(u => u.uID > 0))
            {
                Assert.True(Device.Click("PatrolPanel/LeftLayer/ScrollView/WrapContent/General"));
                Assert.True(Game.RunUntil(() => units.RoleUnitListHero.Any(u => u.uID > 0), 30f));
            }
            Assert.True(Device.Click("PatrolPanel/RightLayer/CloseBtn"));
        }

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
            // with more bands on the map (its Event list) the window moves on to the next; its close button shuts it
            if (Game.Window("JL_ATTMonsterUI") != null) Assert.True(Device.Click("JL_ATTMonsterUI/BG/StaticObject/ColseButton"));
            Assert.Null(Game.Window("JL_ATTMonsterUI"));
            Assert.True(Game.RunUntil(() => bag.GetPropNum(504001) == tokens + 2 && !units.RoleUnitListMonster.Contains(monster), 60f));
            Assert.True(Device.Click("JL_MainScene/Map/Build_18"));
            Assert.True(Game.RunUntil(() => Device.Find("JL_MainBulletinInFo/BG/Slider_1/Label")?.GetComponent<UILabel>().text == "1/3"));
        }

        /// <summary>
        /// The map's bandit bands (its wildmap Event list, three) all beaten by a patrolling general:
        /// the bulletin's next-map button opens (refused before: its collider off), and it takes the
        /// role to the next map, whose bulletin then shows its own name and progress.
        /// </summary>
        [Fact]
        public void The_map_cleared_its_bulletin_takes_the_role_to_the_next_map()
        {
            global::Tests.Home.Home.LogIn();
            global::Tests.Union.Player.FirstPage();
            var units = MonoSingleton<RoleUnitDataManage>.instance;
            const string next = "JL_MainBulletinInFo/BG/InSceneButton";
            Assert.True(Device.Click("JL_MainScene/Map/Build_18"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_MainBulletinInFo") != null));
            Assert.Equal("The Plains", Device.Find("JL_MainBulletinInFo/BG/Title").GetComponent<UILabel>().text);
            Assert.False(Device.Click(next));
            Assert.True(Device.Click("JL_MainBulletinInFo/BG/Close_Button"));

            OnPatrol(units);
            Assert.True(Game.RunUntil(() => units.RoleUnitListMonster.Count > 0));
            while (units.RoleUnitListMonster.Count > 0)
            {
                var monster = (MonsterUnit)units.RoleUnitListMonster[0];
                // the general back from the last fight is listed when the window opens anew
                Assert.True(Game.RunUntil(() =>
                {
                    if (Game.Window("JL_ATTMonsterUI") != null) Device.Click("JL_ATTMonsterUI/BG/StaticObject/ColseButton");
                    Game.Frames(10);
                    return Device.Click("JL_MainScene/" + monster.uID) && Game.RunUntil(() => Game.Window("JL_ATTMonsterUI") != null, 1f) && Device.Click("JL_ATTMonsterUI/BG/ScrollView/Grid/0");
                }, 60f));
                Assert.True(Device.Click("JL_ATTMonsterUI/BG/StaticObject/ATTButton"));
                if (Game.Window("JL_ATTMonsterUI") != null) Assert.True(Device.Click("JL_ATTMonsterUI/BG/StaticObject/ColseButton"));
                Assert.True(Game.RunUntil(() => !units.RoleUnitListMonster.Contains(monster), 60f));
            }

            Assert.True(Device.Click("JL_MainScene/Map/Build_18"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_MainBulletinInFo") != null && Device.Find("JL_MainBulletinInFo/BG/Slider_1/Label")?.GetComponent<UILabel>().text == "3/3"));
            Assert.True(Game.RunUntil(() => Device.Click(next) && MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId == 2, 30f));
            Assert.Equal(2, global::Tests.Home.Home.Player.MapId);
            Assert.True(Device.Click("JL_MainBulletinInFo/BG/Close_Button"));
            Assert.True(Game.RunUntil(() => JL_MainScene.instance != null && Device.Click("JL_MainScene/Map/Build_18") && Game.Window("JL_MainBulletinInFo") != null, 30f));
            Assert.Equal("The Hills", Device.Find("JL_MainBulletinInFo/BG/Title").GetComponent<UILabel>().text);
            Assert.True(Game.RunUntil(() => Device.Find("JL_MainBulletinInFo/BG/Slider_1/Label")?.GetComponent<UILabel>().text == "0/3"));
            Assert.True(Device.Click("JL_MainBulletinInFo/BG/Close_Button"));
        }

        /// <summary>
        /// A general picked in a monster's window, then its Patrol button pressed and the patrol
        /// window closed: the pick is dropped, so Attack asks for a general and sends no one.
        /// </summary>
        [Fact]
        public void A_pick_dropped_by_the_patrol_button_sends_no_attack()
        {
            global::Tests.Home.Home.LogIn();
            global::Tests.Union.Player.FirstPage();
            var units = MonoSingleton<RoleUnitDataManage>.instance;
            OnPatrol(units);
            Assert.True(Game.RunUntil(() => units.RoleUnitListMonster.Any(u => !u.IsLock), 60f));
            var monster = (MonsterUnit)units.RoleUnitListMonster.First(u => !u.IsLock);
            Assert.True(Game.RunUntil(() =>
            {
                if (Game.Window("JL_ATTMonsterUI") != null) Device.Click("JL_ATTMonsterUI/BG/StaticObject/ColseButton");
                Game.Frames(10);
                return Device.Click("JL_MainScene/" + monster.uID) && Game.RunUntil(() => Game.Window("JL_ATTMonsterUI") != null, 1f) && Device.Click("JL_ATTMonsterUI/BG/ScrollView/Grid/0");
            }, 60f));
            Assert.True(Device.Click("JL_ATTMonsterUI/BG/OpenGeneralButton"));
            Assert.True(Game.RunUntil(() => Game.Window("PatrolPanel") != null));
            Assert.True(Device.Click("PatrolPanel/RightLayer/CloseBtn"));
            Assert.True(Device.Click("JL_ATTMonsterUI/BG/StaticObject/ATTButton"));
            Assert.False(monster.IsLock);
            Assert.NotNull(Game.Window("JL_ATTMonsterUI"));
            Assert.True(Device.Click("JL_ATTMonsterUI/BG/StaticObject/ColseButton"));
        }
    }
}
