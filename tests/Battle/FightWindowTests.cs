using Race;
using UnityEngine;
using Xunit;
using Device = Start.Device;

namespace Tests.Battle
{
    /// <summary>
    /// The fight window's buttons in a level's fight: the speed steps on, auto skill switches,
    /// and retreating loses the fight, which the server counts as the level's fight, and then
    /// opens the help to grow stronger (a team's skill button is clicked in the guide level's
    /// fight, FightTests).
    /// </summary>
    public class FightWindowTests
    {
        const string Bottom = "FightPanel/Container/BottomLayer/";

        [Fact]
        public void TheFightWindowsButtonsChangeTheFightAndRetreatLosesIt()
        {
            global::Tests.Home.Home.LogIn();
            global::Tests.Union.Player.FirstPage();
            LevelDataManager levels = MonoSingleton<LevelDataManager>.instance;
            JL_GameSetDataManage settings = MonoSingleton<JL_GameSetDataManage>.instance;
            int remain = levels.ChapterDataList[0].LevelDataList[0].RemainChanllengeTimes;
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/FirstPage/LevelBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_LevelChoose") != null));
            Game.Frames(1);
            Assert.True(Device.Click("JL_LevelChoose/Layer/ScrollView/UIWrapContent/Map/NormalLevelBtn_0"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_FightPrepare") != null));
            Assert.True(Device.Click("JL_FightPrepare/Panel/ConfirmBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("FightPanel") != null, 30f));
            GeMain fight = JL_FightScene.instance.GetGeMain;
            Assert.True(Game.RunUntil(() => Device.Find(Bottom + "TimeScale") != null));

            int speed = settings.FightTimeScale;
            Assert.True(Device.Click(Bottom + "TimeScale"));
            Assert.Equal(speed % 3 + 1, settings.FightTimeScale);   // 1.35 -> 2 -> 2.8 -> 1.35

            int auto = settings.AutoSkill;
            Assert.True(Device.Click(Bottom + "PlaySkill"));
            Assert.Equal(1 - auto, settings.AutoSkill);

            Assert.True(Device.Click(Bottom + "RetreatBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("PopupsPanel") != null));
            Assert.True(Device.Click("PopupsPanel/RightBtn"));
            Assert.True(fight.GameIsOver);
            Assert.False(fight.IsWin);
            Assert.True(Game.RunUntil(() => Game.Window("FightResultPanel") != null && levels.ChapterDataList[0].LevelDataList[0].RemainChanllengeTimes == remain - 1, 30f));
            Assert.True(Game.Window("FightResultPanel").transform.Find("UIPanel/FailureLayer").gameObject.activeSelf);
            Assert.True(Game.RunUntil(() => Device.Find("FightResultPanel/UIPanel/FailureLayer").GetComponent<BoxCollider>().enabled));
            Assert.True(Device.Click("FightResultPanel/UIPanel/FailureLayer"));
            Assert.True(Game.RunUntil(() => Game.Window("MainPanel") != null && GameObject.Find("FightScene") == null && Game.Window("FightPanel") == null, 30f));
            // back in the main scene the lost fight's help lists the ways to grow stronger; a row opens its window
            Assert.True(Game.RunUntil(() => Game.Window("HelpStrengthenPanel") != null));
            Assert.True(Device.Click("HelpStrengthenPanel/MainContainer/ScrollView/ItemList/1"));
            Assert.True(Game.RunUntil(() => Game.Window("EquipPanel") != null));
            UIManager.Instance().CloseWindow(WinID.EquipPanel);
            Assert.True(Device.Click("HelpStrengthenPanel/MainContainer/BtnConfirm"));
        }
    }
}
