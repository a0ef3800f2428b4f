/// <summary>The main UI stage: the main scene (JL_MainScene) opens its windows as it loads.</summary>
public class CGameMainUIStage : CGameStageBase
{
}
