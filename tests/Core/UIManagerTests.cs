using System;
using UnityEngine;
using Xunit;

namespace Tests.Core
{
    /// <summary>The window stack of the UIManager that Main starts, with the close types of the windows.</summary>
    public class UIManagerTests
    {
        [Fact]
        public void CloseTypesHideOrDestroyTheWindowBelowAndTheStackKeepsItsTop()
        {
            if (StartTests.StartedMain() == null)
            {
                return;
            }
            Type type = Type.GetType("UIManager, HeroEraProto");
            dynamic manager = type.GetMethod("Instance").Invoke(null, null);
            Func<WinID, UIWin> getUI = id => (UIWin)type.GetMethod("GetUI", new[] { typeof(WinID) }).Invoke(null, new object[] { id });
            manager.CloseAll(true);
            Assert.False(manager.IsOpen(WinID.UILogin));

            UIWin below = manager.OpenWindow(WinID.WaitPanel, null, new object[] { 0 });
            UIWin top = manager.OpenWindow(WinID.UserAgreement, null, new object[0]);
            Assert.True(below.gameObject.activeSelf);
            Assert.True(manager.CheckIsWindowOpen(WinID.UserAgreement));
            manager.CloseWindow(WinID.UserAgreement, null);
            Assert.True(manager.CheckIsWindowOpen(WinID.WaitPanel));

            top.closeType = eCloseType.ClosePrev1;
            manager.OpenWindow(WinID.UserAgreement, null, new object[0]);
            Assert.False(below.gameObject.activeSelf);
            Assert.True(manager.IsOpen(WinID.WaitPanel));
            manager.CloseWindow(WinID.UserAgreement, null);
            Assert.True(below.gameObject.activeSelf);
            Assert.Same(top, getUI(WinID.UserAgreement));

            top.closeType = eCloseType.ClosePrev3;
            manager.OpenWindow(WinID.UserAgreement, null, new object[0]);
            manager.CloseWindow(WinID.UserAgreement, null);
            Game.Frames(1);
            Assert.Null(getUI(WinID.UserAgreement));
            Assert.True(manager.CheckIsWindowOpen(WinID.WaitPanel));

            manager.CloseAll(true);
            Assert.False(manager.IsOpen(WinID.WaitPanel));
            manager.OpenWindow(WinID.UILogin, null, new object[0]);
        }
    }
}
