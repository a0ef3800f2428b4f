using UnityEngine;
using Xunit;
using Device = Start.Device;

namespace Tests.Union
{
    /// <summary>A fight started from a window, run by the player loop to its result window, and left as the player leaves it.</summary>
    static class Fight
    {
        /// <summary>Runs the fight to its result window; whether it was won.</summary>
        public static bool RunToTheResult()
        {
            Assert.True(Game.RunUntil(() => Game.Window("FightPanel") != null, 120f));
            Assert.True(Game.RunUntil(() => Game.Window("FightResultPanel") != null, 60f));
            return NoSingleton<Race.BeRaceData>.Instance().Win;
        }

        /// <summary>The result window's exit back to the main scene.</summary>
        public static void Leave()
        {
            // the result window's shown layer: a victory's confirm button, or the failure or finish layer itself
            // (the window opens its exits two seconds after it opens)
            Transform layers = Game.Window("FightResultPanel").transform.Find("UIPanel");
            Assert.True(Game.RunUntil(() => layers.Find("VictoryLayer/Layer/BtnConfirm").gameObject.activeSelf));
            string exit = layers.Find("VictoryLayer").gameObject.activeSelf ? "VictoryLayer/Layer/BtnConfirm" : layers.Find("FailureLayer").gameObject.activeSelf ? "FailureLayer" : "FinishLayer";
            Assert.True(Device.Click("FightResultPanel/UIPanel/" + exit));
            Assert.True(Game.RunUntil(() => Game.Window("MainPanel") != null && !NoSingleton<Race.BeRaceData>.Instance().IsInFighting, 30f));
        }
    }
}
