using System.Linq;
using Xunit;
using Device = Start.Device;

namespace Tests.Union
{
    /// <summary>
    /// The patrol, from the main window's soldier button: four heroes (the two a role starts with
    /// and two the recruit building's draws give) sent on patrol by their rows in the patrol
    /// window, and brought back by them.
    /// </summary>
    public class PatrolTests
    {
        const string Row = "PatrolPanel/LeftLayer/ScrollView/WrapContent/General";

        static HeroDataManager Heroes
        {
            get { return MonoSingleton<HeroDataManager>.instance; }
        }

        [Fact]
        public void Four_heroes_go_on_patrol_and_come_back()
        {
            Player.LogIn();
            Player.FirstPage();
            // Rider Cato and Warden Oda join as a draw gives them
            var held = global::Tests.Home.Home.Player.State<GameServer.HeroesState>();
            foreach (int id in new[] { 100003, 100004 })
            {
                var hero = new HeroEraProto.ScSingleHero { hero_uid = held.Heroes.Keys.Max() + 1, hero_id = id, grade = 1, strong_grade = 1 };
                held.Heroes[hero.hero_uid] = hero;
                PackageHandler.Do((cmd.CmdRootType)MsgSpace.SCMSG_ROOT_HERO, (cmd.CmdMainType)SCPackSCMSG_ROOT_HERO.ROOTHERO_SC_ADD_HEROMES, new Sellelio.Unity.Net.Client.ProtobufCommand(new Sellelio.Unity.Net.Client.MessageHead((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTHERO_SC_ADD_HEROMES), hero));
            }
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/FirstPage/SoldierBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("PatrolPanel") != null));
            Assert.Equal(4, Heroes.MyHeroDataList.Count);
            Assert.All(Heroes.MyHeroDataList, hero => Assert.Equal(0, hero.Hero_IsPatrol));

            // each hero's row sends it on patrol (the patrolling ones listed first)
            for (int sent = 0; sent < 4; sent++)
            {
                Assert.True(Device.Click(Row + (sent == 0 ? "" : sent.ToString())));
                Assert.True(Game.RunUntil(() => Heroes.MyHeroDataList.Count(hero => hero.Hero_IsPatrol == 1) == sent + 1, 30f));
            }
            // and the first row, a patrolling hero's each time, brings them back
            for (int back = 3; back >= 0; back--)
            {
                Assert.True(Device.Click(Row));
                Assert.True(Game.RunUntil(() => Heroes.MyHeroDataList.Count(hero => hero.Hero_IsPatrol == 1) == back, 30f));
            }
            UIManager.Instance().CloseWindow(WinID.PatrolPanel);
        }
    }
}
