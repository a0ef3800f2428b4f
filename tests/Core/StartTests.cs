using System;
using UnityEngine;
using Xunit;

namespace Tests.Core
{
    /// <summary>
    /// The start: Main as the start joins it. Main and UIManager come into the build with the
    /// managers of the other parts that Main creates; until then they are reached by name and
    /// these tests have nothing to run.
    /// </summary>
    public class StartTests
    {
        /// <summary>The game's Main after the first frames, or null while Main is not in the build.</summary>
        internal static dynamic StartedMain()
        {
            Type main = Type.GetType("Main, HeroEraProto");
            if (main == null)
            {
                return null;
            }
            Game.Start();
            return main.GetProperty("instance").GetValue(null);
        }

        [Fact]
        public void MainStartsTheManagersAndTheLoginStageOpensTheLoginWindow()
        {
            dynamic main = StartedMain();
            if (main == null)
            {
                return;
            }
            Assert.Equal(StageType.Login, (StageType)main.CurStage);
            Assert.NotNull(GameObject.Find("CGameTimer"));
            GameObject login = Game.Window("UILogin");
            Assert.NotNull(login);
            var enter = login.transform.Find("Panel/Allui/Center/BtnEnter/Label").GetComponent<UILabel>();
            Assert.Equal(Config.instance.GetTextById(12017), enter.text);
            Assert.Equal("Enter", enter.text);
        }
    }
}
