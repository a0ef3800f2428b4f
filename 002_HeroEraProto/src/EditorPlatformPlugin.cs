using UnityEngine;

/// <summary>
/// The editor has no native host, so every notification is ignored.
/// </summary>
class EditorPlatformPlugin : PlatformPlugin {

	public EditorPlatformPlugin() : base() {}
	
	//native side notify unity3d client
	public override void OnNotify(U3DCallback api, JsonData param)
	{
	}
}
