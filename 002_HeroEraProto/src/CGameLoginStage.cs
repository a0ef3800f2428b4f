/// <summary>The login stage: its window is the login window.</summary>
public class CGameLoginStage : CGameStageBase
{
    public override void Enter(params object[] args)
    {
        UIManager.Instance().OpenWindow(WinID.UILogin, null, args);
    }

    public override void Quit()
    {
        UIManager.Instance().CloseWindow(WinID.UILogin);
    }
}
