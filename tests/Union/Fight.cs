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
            GameObject result = Game.Window("FightResultPanel");
            bool victory = result.transform.Find("UIPanel/VictoryLayer").gameObject.activeSelf;
            Assert.True(Device.Click(victory ? "FightResultPanel/UIPanel/VictoryLayer/Layer/BtnConfirm" : "FightResultPanel/UIPanel/FailureLayer"));
            Assert.True(Game.RunUntil(() => Game.Window("MainPanel") != null && !NoSingleton<Race.BeRaceData>.Instance().IsInFighting, 30f));
        }
    }
}
