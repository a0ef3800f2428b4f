/// <summary>
/// Whether the main scene's camera may be dragged about.
/// </summary>
public static class MainSceneCameraMove
{
	public static bool IsRun = false;
}
