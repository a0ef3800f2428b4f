/// <summary>The battle stage: the battle (GeMain) runs its own windows.</summary>
public class CGameBattleStage : CGameStageBase
{
}
