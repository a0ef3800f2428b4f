using Xunit;
using Device = Start.Device;

namespace Tests.Union
{
    /// <summary>
    /// The world boss's map, entered from the activity hall's boss entry: its window opens with the
    /// day's attacks from the server and shows the boss's rewards; an inspire and an attack are
    /// bought for their price rules' diamonds; an attack uses one, starts the
    /// cooldown and fights the boss in the battle engine, whose damage lowers the boss's health on
    /// the server, killing it gives its award, the window keeps the boss and shows the damage rank after the fight; during the cooldown the attack
    /// button asks to clear it instead; the close button leaves the map. Entered again, the next
    /// level's boss is there and the beaten level's reward is taken once.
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
            // the activity hall's boss card enters the map
            Player.OpenActivity("ActivityName_WorldBoss", "WorldBossPanel");
            Assert.True(Game.RunUntil(() => Boss.Att_Num > 0, 30f));
            UIManager.Instance().CloseWindow(WinID.ActivityHallPanel);
            int attacks = Boss.Att_Num;
            int hp = Boss.Boss_Hp;
            Assert.True(hp > 0);
            Assert.True(Boss.IsAttBoss);

            // its rewards: the WorldBoss row's goods
            Assert.True(Device.Click("WorldBossPanel/BoxRight/BtnReward"));
            Assert.True(Game.RunUntil(() => Game.Window("WorldBossRewardPanel") != null));
            Assert.Equal(2, Device.Find("WorldBossRewardPanel/BG/Rewards").transform.childCount);
            Assert.True(Device.Click("WorldBossRewardPanel/ColseButton"));

            // an inspire and an attack bought, each for its price rule's (191, 192) first price: 20 diamonds
            GameServer.HeroesState me = global::Tests.Home.Home.Player.State<GameServer.HeroesState>();
            int diamonds = me.Diamond;
            Assert.True(Device.Click("WorldBossPanel/BoxRight/BtnInspire"));
            Assert.True(Game.RunUntil(() => Game.Window("PopupsPanel") != null));
            Assert.True(Device.Click("PopupsPanel/RightBtn"));
            Assert.True(Game.RunUntil(() => Boss.Add_Lev == 1, 30f));
            Assert.Equal("5%", Device.Find("WorldBossPanel/BoxRight/InspireTips/Add").GetComponent<UILabel>().text);
            Assert.True(Device.Click("WorldBossPanel/BoxRight/ATTTimes"));
            Assert.True(Game.RunUntil(() => Game.Window("PopupsPanel") != null));
            Assert.True(Device.Click("PopupsPanel/RightBtn"));
            Assert.True(Game.RunUntil(() => Boss.Att_Num == attacks + 1, 30f));
            Assert.Equal(diamonds - 40, me.Diamond);
            attacks++;

            Assert.True(Device.Click("WorldBossPanel/BoxRight/ATTButton"));
            Assert.True(Game.RunUntil(() => Boss.Att_Num == attacks - 1, 30f));
            Assert.True(Boss.AttBoss_CDTime > 0);
            Assert.False(Boss.IsAttBoss);
            int gold = me.Gold;
            Fight.RunToTheResult();
            Assert.True(Game.RunUntil(() => Boss.Boss_Hp < hp, 30f));
            // the kill's award (WorldBoss row 1's Kill_Reward: 5 of item 510001, 2000 gold) shown and given
            Assert.Equal(0, Boss.Boss_Hp);
            Assert.True(Game.RunUntil(() => Game.Window("WorldBossRewardPanel") != null, 30f));
            Assert.Equal(2, Device.Find("WorldBossRewardPanel/BG/Rewards").transform.childCount);
            Assert.Equal(gold + 2000, me.Gold);
            Assert.True(Device.Click("WorldBossRewardPanel/BG/ReceiveButton"));
            Fight.Leave();
            Assert.True(Game.RunUntil(() => Game.Window("WorldBossPanel") != null));
            Game.Frames(30);
            // named as its WorldBoss row's monster, as the rewards window names it
            Assert.Equal("Bandit camp", Device.Find("WorldBossPanel/BoxRight/BossInformation/Name").GetComponent<UILabel>().text);
            Assert.Equal(Boss.Boss_Hp + "/" + Boss.Boss_MaxHp, Device.Find("WorldBossPanel/BoxRight/BossInformation/Hp/EXP").GetComponent<UILabel>().text);
            // the damage rank: the player first, with the fight's damage
            Assert.Equal(global::Tests.Home.Home.RoleName, Device.Find("WorldBossPanel/BoxLeft/Damage_ranking/ScrollView/Warp/0/Name").GetComponent<UILabel>().text);
            Assert.Equal(hp.ToString(), Device.Find("WorldBossPanel/BoxLeft/Damage_ranking/rank_Me/Number").GetComponent<UILabel>().text);

            // in the cooldown the button asks to clear it; no attack goes
            Assert.True(Device.Click("WorldBossPanel/BoxRight/ATTButton"));
            Assert.True(Game.RunUntil(() => Game.Window("PopupsPanel") != null));
            Assert.Equal(string.Format(Config.instance.GetTipsTextById(40256), 20), Device.Find("PopupsPanel/Content").GetComponent<UILabel>().text);
            Assert.True(Device.Click("PopupsPanel/LeftBtn"));
            Game.Frames(30);
            Assert.Equal(attacks - 1, Boss.Att_Num);
            Assert.True(Device.Click("WorldBossPanel/BG/ColseButton"));
            Assert.True(Game.RunUntil(() => Game.Window("WorldBossPanel") == null));

            // the level 2 boss came; level 1's Join_Reward (2 of item 510001, 500 gold) taken, and only once
            Player.OpenActivity("ActivityName_WorldBoss", "WorldBossPanel");
            Assert.True(Game.RunUntil(() => Boss.Boss_Lev == 2 && Boss.Boss_Hp == Boss.Boss_MaxHp, 30f));
            UIManager.Instance().CloseWindow(WinID.ActivityHallPanel);
            gold = me.Gold;
            Assert.True(Device.Click("WorldBossPanel/BoxRight/BtnReward"));
            Assert.True(Game.RunUntil(() => Game.Window("WorldBossRewardPanel") != null));
            Assert.True(Device.Click("WorldBossRewardPanel/BG/ReceiveButton"));
            Assert.True(Game.RunUntil(() => Boss.Award_Index == 1, 30f));
            Assert.Equal(gold + 500, me.Gold);
            Player.TipsGone();
            Assert.True(Device.Click("WorldBossRewardPanel/BG/ReceiveButton"));
            Assert.True(Game.RunUntil(() => Player.TipShown(3136)));
            Game.Frames(30);
            Assert.Equal(gold + 500, me.Gold);
            Assert.True(Device.Click("WorldBossRewardPanel/ColseButton"));
            Assert.True(Device.Click("WorldBossPanel/BG/ColseButton"));
            Assert.True(Game.RunUntil(() => Game.Window("WorldBossPanel") == null));
        }
    }
}
