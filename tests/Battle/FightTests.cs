using Race;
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

        [Fact]
        public void ATutorialFightRunsInThePlayerLoopUntilOneSideWins()
        {
            GeMain main = FightToItsEnd();
            LeaveTheFight();
            Assert.True(main.RoundGameNum > 1);
            Assert.True(main.IsWin);   // my captain's army is the stronger one
        }
    }
}
