using System.Linq;
using Race;
using UnityEngine;
using Xunit;
using Device = Start.Device;

namespace Tests.Battle
{
    /// <summary>
    /// A level's fight from the main screen: the level choice opens on its chapter map, a level is
    /// chosen, the formation set (a captain put on the field), the fight confirmed, and the battle runs in the player loop until one side wins;
    /// the server stand-in takes the result and the result window shows it.
    /// </summary>
    public class LevelFightJobTests
    {
        [Fact]
        public void ALevelChosenOnTheMainScreenIsFoughtToItsEndAndItsResultShown()
        {
            global::Tests.Home.Home.LogIn();
            global::Tests.Union.Player.FirstPage();   // the main panel's first button page, with the level button
            LevelDataManager levels = MonoSingleton<LevelDataManager>.instance;
            int energy = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Energy;
            int remain = levels.ChapterDataList[0].LevelDataList[0].RemainChanllengeTimes;   // the guide level's test may have fought it

            Assert.True(Device.Click("MainPanel/BottomFunctionModel/FirstPage/LevelBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_LevelChoose") != null));
            Assert.True(Device.Click("JL_LevelChoose/Layer/ScrollView/UIWrapContent/Map/NormalLevelBtn_0"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_FightPrepare") != null));
            Assert.Equal("Bandit camp", Device.Find("JL_FightPrepare/Panel/LevelName").GetComponent<UILabel>().text);

            // the formation: the archers' captain goes on the field with them
            Assert.True(Device.Click("JL_FightPrepare/BtnFormation"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_Formation") != null));
            Assert.True(Device.Click("JL_Formation/MainContainer/BoxRight/Formation/ArmsType_2"));
            Assert.True(Device.Click("JL_Formation/MainContainer/BoxLeft/Hero/HeroScroll/WrapContent/Hero"));
            Assert.True(Device.Click("JL_Formation/MainContainer/BtnSave"));
            Assert.True(Game.RunUntil(() => MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(2).Hero_ShangZheng > 0, 30f));
            Assert.True(Device.Click("JL_Formation/MainContainer/BtnClose"));
            Assert.Null(Game.Window("JL_Formation"));

            Assert.True(Device.Click("JL_FightPrepare/Panel/ConfirmBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("FightPanel") != null, 30f));
            Assert.Null(Game.Window("JL_LevelChoose"));
            GeMain fight = JL_FightScene.instance.GetGeMain;
            Assert.Equal(101, levels.NowLevelId);
            Assert.True(Game.RunUntil(() => MonoSingleton<CPlayerDataManger>.instance.AttributeData.Energy == energy - 6));
            Assert.Contains(fight.m_akCampMy[1].UnitList.Cast<BeUnit>(), unit => unit != null && unit.IsWuJiang && unit.TypeID == 100002);
            // its soldiers untrained (training row 0), with no base nor equipment bonus: no damage bonus nor reduction
            Assert.All(fight.m_akCampMy[1].UnitList.Cast<BeUnit>().Where(unit => unit != null && !unit.IsWuJiang), unit => Assert.Equal((0f, 0f), (unit.DamageAdd, unit.DamageSub)));
            // and the bonus of their generals' Middle row (heroPosPRM 21, branch 1): defence up 25%
            Assert.All(fight.m_akCampMy[1].UnitList.Cast<BeUnit>().Where(unit => unit != null && !unit.IsWuJiang), unit => Assert.Equal(MonoSingleton<ShiBingDataManage>.instance.ShiBingData[unit.TypeID].ShiBing_DEF * 1.25f, unit.Defense));

            Assert.True(Game.RunUntil(() => fight.GameIsOver, 60f));
            Assert.True(fight.IsWin);
            Assert.True(Game.RunUntil(() => Game.Window("FightResultPanel") != null && levels.CheckPassLevel(101), 30f));
            Assert.True(Game.Window("FightResultPanel").transform.Find("UIPanel/VictoryLayer").gameObject.activeSelf);
            Assert.NotEqual(LevelDataManager.State_Lock, levels.ChapterDataList[0].LevelDataList[1].State);   // the next level opens
            Assert.Equal(remain - 1, levels.ChapterDataList[0].LevelDataList[0].RemainChanllengeTimes);

            // the result window lets the player go back to the main scene after a moment
            Assert.True(Game.RunUntil(() => Device.Find("FightResultPanel/UIPanel/VictoryLayer/Layer/BtnConfirm") != null));
            Assert.True(Device.Click("FightResultPanel/UIPanel/VictoryLayer/Layer/BtnConfirm"));
            Assert.True(Game.RunUntil(() => Game.Window("MainPanel") != null && !NoSingleton<BeRaceData>.Instance().IsInFighting && GameObject.Find("FightScene") == null && Game.Window("FightPanel") == null, 30f));
        }
    }
}
