using UnityEngine;

/// <summary>
/// The main scene's camera script: while the scene runs, a tap that no NGUI widget took goes to
/// the main scene's click event (a building, a monster or the boss under the finger).
/// </summary>
public class MainSceneCameraMove : MonoBehaviour
{
	/// <summary>
	/// Whether the main scene's camera may be dragged about.
	/// </summary>
	public static bool IsRun = false;

	void Update()
	{
		if (IsRun && Input.GetMouseButtonUp(0) && UICamera.hoveredObject == null)
		{
			MonoSingleton<JL_MainSceneDataManage>.instance.MainSceneClickEvent();
		}
	}
}
