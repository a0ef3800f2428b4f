using Xunit;

namespace Tests.Union
{
    /// <summary>
    /// The world boss's map (entered as the activity hall's boss entry enters it): the day's
    /// attacks come from the server, an attack uses one and starts the cooldown, and during the
    /// cooldown no attack is sent.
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
            Boss.WORLD_BOSS_CS_ENTER_MAP();
            Assert.True(Game.RunUntil(() => Boss.Att_Num > 0, 30f));
            int attacks = Boss.Att_Num;
            Assert.True(Boss.IsAttBoss);

            Boss.WORLD_BOSS_CS_START_BATTLE();
            Assert.True(Game.RunUntil(() => Boss.Att_Num == attacks - 1, 30f));
            Assert.True(Boss.AttBoss_CDTime > 0);
            Assert.False(Boss.IsAttBoss);

            Boss.WORLD_BOSS_CS_START_BATTLE();
            Game.Frames(60);
            Assert.Equal(attacks - 1, Boss.Att_Num);
            Boss.WORLD_BOSS_CS_OUT_MAP();
        }
    }
}
