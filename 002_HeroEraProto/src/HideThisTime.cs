/*
 * Reset shows the object and restarts a timer that hides it after destroyTime seconds; repeated
 * resets do not stack timers.
 */
using UnityEngine;

public class HideThisTime : ResetObject
{
	public float destroyTime;

	public HideThisTime()
	{
	}

	public override void Reset()
	{
		if (!this.gameObject.activeSelf)
		{
			this.gameObject.SetActive(true);
		}
		this.CancelInvoke("HideFun");
		this.Invoke("HideFun", this.destroyTime);
	}

	private void HideFun()
	{
		this.gameObject.SetActive(false);
	}
}
