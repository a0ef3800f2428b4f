/*
 * Drives a rig whose first child holds the camera: AlignTo copies another rig's parent, pose,
 * field of view and culling mask, then swaps which rig is active; Reset reparents to Main.instance
 * and restores the original mask.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour {

	#region 

	int oldCullingMask;

	#endregion	// Private Variables
	#region 

	Camera controledCamera;
	public Camera ControledCamera{
		get{
			// Fetched once and cached, recording the mask at that moment; AlignTo reads this
			// before overwriting the mask, so the original is captured first.
			if (controledCamera==null) {
				Transform p = transform.GetChild(0);
				if(p){
					controledCamera = p.GetComponent<Camera>();
					oldCullingMask = controledCamera.cullingMask;
				}
			}
			return controledCamera;
		}
	}
	#endregion

	#region

	public void AlignTo (CameraControl target) {
		if(this!=target){
			transform.parent = target.transform.parent;
			transform.localPosition = target.transform.localPosition;
			transform.localRotation = target.transform.localRotation;
			ControledCamera.fieldOfView = target.ControledCamera.fieldOfView;
			ControledCamera.transform.localPosition = target.ControledCamera.transform.localPosition;
			ControledCamera.transform.localEulerAngles=target.ControledCamera.transform.localEulerAngles;
			ControledCamera.cullingMask = target.ControledCamera.cullingMask;
			target.gameObject.SetActive(false);
			gameObject.SetActive(true);
		}
	}
	public void Reset () {
		transform.parent = Main.instance.transform;
		ControledCamera.cullingMask = oldCullingMask;
	}
	#endregion
}
