/// <summary>
/// A stage of the game (login, main UI, battle): Main enters the new stage after the old one quits.
/// </summary>
public class CGameStageBase
{
    public virtual void Enter(params object[] args)
    {
    }

    public virtual void Quit()
    {
    }
}
