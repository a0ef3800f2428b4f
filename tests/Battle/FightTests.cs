using System.Collections.Generic;
using Race;
using UnityEngine;
using Xunit;

namespace Tests.Battle
{
    /// <summary>
    /// A fight as the game joins it: the race data set, the fight scene's battle started with its
    /// windows, and the player loop running it frame by frame to its end; a bare engine replaying
    /// it from its seed (as the fight window's skip does) ends the same.
    /// </summary>
    public class FightTests
    {
        /// <summary>The tutorial fight, started as the game starts a fight: the fight scene loads and the battle begins in it.</summary>
        static GeMain FightToItsEnd()
        {
            global::Tests.Home.Home.LogIn();
            Assert.True(NoSingleton<BeRaceData>.Instance().InitDataFromNewGuide(1));
            GeMain main = null;
            MonoSingleton<JL_MainSceneDataManage>.instance.AddFightScene(() =>
            {
                main = new GeMain();
                JL_FightScene.instance.SetRaceMain(main);
            });
            Assert.True(Game.RunUntil(() => main != null && Game.Window("FightPanel") != null));
            Assert.True(Game.RunUntil(() => main.GameIsOver, 60f));
            return main;
        }

        /// <summary>Back to the main scene, as the result window's exits go.</summary>
        static void LeaveTheFight()
        {
            CSystemEventManager.Trigger(ESystemEventType.CleanFightData);
            MonoSingleton<JL_MainSceneDataManage>.instance.UpdateScene(false);
            Assert.True(Game.RunUntil(() => Game.Window("MainPanel") != null && !NoSingleton<BeRaceData>.Instance().IsInFighting && GameObject.Find("FightScene") == null && Game.Window("FightPanel") == null, 30f));
        }

        [Fact]
        public void ATutorialFightRunsInThePlayerLoopUntilOneSideWinsAndItsReplayEndsAlike()
        {
            GeMain main = FightToItsEnd();
            Assert.True(main.RoundGameNum > 1);
            Assert.True(main.IsWin);   // my captain's army is the stronger one

            // the fight window's skip replays the fight in a bare engine from its seed and commands
            Assert.True(NoSingleton<BeRaceData>.Instance().InitDataFromNewGuide(1));
            BeMain replay = new BeMain();
            replay.FightModel = main.FightModel;
            replay.Initialize(main.GetRandom().GetSeed());
            replay.ActiveCommand = new List<BeCommand>(main.CommandList);
            replay.StartTime = main.StartTime;
            replay.MyBattleState = new List<int>(main.MyBattleState);
            replay.UpdateMyBattleSkillInitState();
            for (int i = 0; i < 20000 && !replay.GameIsOver; i++)
            {
                replay.Update(replay.FreamTime);
            }
            Assert.Equal(main.FrameCount, replay.FrameCount);
            Assert.Equal(main.IsWin, replay.IsWin);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(main.m_akCampMy[i].GetTeamCurHp(), replay.m_akCampMy[i].GetTeamCurHp());
                Assert.Equal(main.m_akCampEnemy[i].GetTeamCurHp(), replay.m_akCampEnemy[i].GetTeamCurHp());
            }
            LeaveTheFight();
        }
    }
}
