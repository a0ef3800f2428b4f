using Xunit;

namespace Tests.Core
{
    /// <summary>
    /// The window stack of the UIManager that Main starts, with the close types of the windows. It
    /// opens its windows on top of whatever is open and leaves the stack as it found it.
    /// </summary>
    public class UIManagerTests
    {
        [Fact]
        public void CloseTypesHideOrDestroyTheWindowBelowAndTheStackKeepsItsTop()
        {
            Game.Start();
            var manager = UIManager.Instance();

            UIWin below = manager.OpenWindow(WinID.WaitPanel, null, 0);
            UIWin top = manager.OpenWindow(WinID.UserAgreement);
            Assert.True(below.gameObject.activeSelf);
            Assert.True(manager.CheckIsWindowOpen(WinID.UserAgreement));
            manager.CloseWindow(WinID.UserAgreement);
            Assert.True(manager.CheckIsWindowOpen(WinID.WaitPanel));

            top.closeType = eCloseType.ClosePrev1;
            manager.OpenWindow(WinID.UserAgreement);
            Assert.False(below.gameObject.activeSelf);
            Assert.True(manager.IsOpen(WinID.WaitPanel));
            manager.CloseWindow(WinID.UserAgreement);
            Assert.True(below.gameObject.activeSelf);
            Assert.Same(top, UIManager.GetUI(WinID.UserAgreement));

            top.closeType = eCloseType.ClosePrev3;
            manager.OpenWindow(WinID.UserAgreement);
            manager.CloseWindow(WinID.UserAgreement);
            Game.Frames(1);
            Assert.Null(UIManager.GetUI(WinID.UserAgreement));
            Assert.True(manager.CheckIsWindowOpen(WinID.WaitPanel));

            manager.CloseWindow(WinID.WaitPanel);
            Assert.False(manager.IsOpen(WinID.WaitPanel));
        }
    }
}
