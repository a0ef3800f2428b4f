using UnityEngine;
using Xunit;

namespace Tests.Core
{
    /// <summary>The start: Main as the start joins it, up to the login stage's window.</summary>
    public class StartTests
    {
        [Fact]
        public void MainStartsTheManagersAndTheLoginStageOpensTheLoginWindow()
        {
            Game.Start();

            Assert.NotNull(Main.instance);
            Assert.NotNull(GameObject.Find("CGameTimer"));
            UIWin login = UIManager.GetUI(WinID.UILogin);
            Assert.NotNull(login);
            var enter = login.transform.Find("Panel/Allui/Center/BtnEnter/Label").GetComponent<UILabel>();
            Assert.Equal("Enter", enter.text);
            Assert.Equal(Config.instance.GetTextById(12017), enter.text);
        }
    }
}
