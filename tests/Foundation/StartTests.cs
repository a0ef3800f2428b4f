/*
 * Builds the Main scene if no test has yet, then drives Program.Run's command loop. wait and tree
 * return true and quit returns false. tree writes each object's name under its parent, indented by
 * depth.
 */
using System.IO;
using Start;
using UnityEngine;
using Xunit;

namespace Tests.Foundation
{
    public class StartTests
    {
        [Fact]
        public void TheStartBuildsTheSceneRunsTheLoopAndAnswersTree()
        {
            var main = GameObject.Find("Main") ?? Scene.Build(Game.Port);
            var output = new StringWriter();

            Assert.True(Program.Run("wait 2", output));
            Assert.True(Program.Run("tree", output));
            Assert.False(Program.Run("quit", output));

            // Removing carriage returns lets the expected text match whatever line ending the
            // writer uses.
            var tree = output.ToString().Replace("\r", "");
            Assert.Contains("CameraControl\n    Camera\n", tree);
            Assert.Contains("  UIRoot\n    2DCamera\n    UIManager\n", tree);
            Assert.NotNull(main.transform.Find("UIRoot/2DCamera").GetComponent<Camera>());
        }
    }
}
