using Xunit;

namespace Tests.Union
{
    /// <summary>
    /// The world boss's map, entered from the activity hall's boss entry: its window
    /// opens with the day's attacks from the server; an attack uses one, starts the cooldown and
    /// fights the boss in the battle engine, whose damage lowers the boss's health on the server;
    /// during the cooldown no attack is sent.
    /// </summary>
    public class WorldBossTests
    {
        static WordBoosDataManage Boss
        {
            get { return MonoSingleton<WordBoosDataManage>.instance; }
        }

        [Fact]
        public void An_attack_uses_one_of_the_day_and_none_goes_during_the_cooldown()
        {
            Player.LogIn();
            // the activity hall (opened from the main window) shows the boss running; its entry enters the map
            Assert.True(Start.Device.Click("MainPanel/TopFunctionModel/ActivityHallBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("ActivityHallPanel") != null));
            ActivityData entry = MonoSingleton<ActivityDataManage>.instance.ActivityDataList.Find(a => a.ActivePanal == "WorldBossPanel");
            Assert.True(entry.IsActiveStart);
            MonoSingleton<ActivityDataManage>.instance.OpenWindInName(entry, true);
            Assert.True(Game.RunUntil(() => Boss.Att_Num > 0 && Game.Window("WorldBossPanel") != null, 30f));
            UIManager.Instance().CloseWindow(WinID.ActivityHallPanel);
            int attacks = Boss.Att_Num;
            int hp = Boss.Boss_Hp;
            Assert.True(hp > 0);
            Assert.True(Boss.IsAttBoss);

            Assert.True(Start.Device.Click("WorldBossPanel/BoxRight/ATTButton"));
            Assert.True(Game.RunUntil(() => Boss.Att_Num == attacks - 1, 30f));
            Assert.True(Boss.AttBoss_CDTime > 0);
            Assert.False(Boss.IsAttBoss);
            Fight.RunToTheResult();
            Assert.True(Game.RunUntil(() => Boss.Boss_Hp < hp, 30f));
            Fight.Leave();

            Boss.WORLD_BOSS_CS_START_BATTLE();
            Game.Frames(60);
            Assert.Equal(attacks - 1, Boss.Att_Num);
            Boss.WORLD_BOSS_CS_OUT_MAP();
        }
    }
}
