using cmd;
using HeroEraProto;
using Race;
using Sellelio.Unity.Net.Client;
using UnityEngine;
using Xunit;

namespace Tests.Battle
{
    /// <summary>
    /// A fight as the game joins it: the race data set, the fight scene's battle started with its
    /// windows, and the player loop running it frame by frame to its end.
    /// </summary>
    public class FightTests
    {
        static GeMain FightToItsEnd()
        {
            if (GameObject.Find("Main") == null)
            {
                global::Start.Scene.Build(Game.Port);   // the scene as the start builds it
                Game.Frames(1);
            }
            Assert.True(NoSingleton<BeRaceData>.Instance().InitDataFromNewGuide(1));
            GeMain main = new GeMain();
            JL_FightScene.instance.SetRaceMain(main);
            Assert.NotNull(Game.Window("FightPanel"));
            Assert.True(Game.RunUntil(() => main.GameIsOver, 60f));
            return main;
        }

        /// <summary>The fight's windows close, as the main scene closes them when the player goes back.</summary>
        static void LeaveTheFight()
        {
            UIManager.Instance().CloseWindow(WinID.FightResultPanel);
            UIManager.Instance().CloseWindow(WinID.FightPanel);
        }

        /// <summary>A server reply handed on as the network layer hands a decoded packet.</summary>
        static void ServerSends(CmdMainType command, object message)
        {
            PackageHandler.Do(CmdRootType.CMD_ROOT_FB, command, new ProtobufCommand(new MessageHead((ushort)CmdRootType.CMD_ROOT_FB, (ushort)command), message));
        }

        [Fact]
        public void ATutorialFightRunsInThePlayerLoopUntilOneSideWins()
        {
            GeMain main = FightToItsEnd();
            LeaveTheFight();
            Assert.True(main.RoundGameNum > 1);
            Assert.True(main.IsWin);   // my captain's army is the stronger one
        }

        [Fact]
        public void TheServersResultOfALevelFightPassesTheLevelAndOpensTheResultWindow()
        {
            GeMain main = FightToItsEnd();
            LevelDataManager levels = MonoSingleton<LevelDataManager>.instance;
            Assert.False(levels.CheckPassLevel(101));
            Assert.Equal(LevelDataManager.State_Lock, levels.ChapterDataList[0].LevelDataList[1].State);

            ServerSends(CmdMainType.ROOTFB_SC_PASS_ONE_FB_SEND, new FBProp { fb_id = 101, fb_star = 3, remain_times = 4 });
            ServerSends(CmdMainType.ROOTFB_SC_QUIT_FB_BATTLE_RETURN, new QuitFBBattleReturn { retcode = 1, area_fb_id = 1, fb_id = 101, fb_times = 4 });
            Game.Frames(2);

            Assert.True(levels.CheckPassLevel(101));
            Assert.Equal(102, levels.CurrentMaxLevelId);
            Assert.Equal(LevelDataManager.State_Open, levels.ChapterDataList[0].LevelDataList[1].State);
            GameObject result = Game.Window("FightResultPanel");
            bool victory = result != null && result.transform.Find("UIPanel/VictoryLayer").gameObject.activeSelf;
            LeaveTheFight();
            Assert.True(victory);
        }
    }
}
