/// <summary>A stage for trying things out; it does nothing of its own.</summary>
public class TestStage : CGameStageBase
{
}
