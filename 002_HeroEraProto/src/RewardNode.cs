/*
 * Tags a reward point by zone, route and index, and puts its collider on the interact layer.
 */
using UnityEngine;

public class RewardNode : MonoBehaviour {

	public int zoneID;
	public int routeID;
	public int rewardIndex;
	
	private Collider co;
	
	void Start ()
	{
		co = GetComponentInChildren<Collider>();
		if (!co)
		{
			Logger.LogError(string.Format("{0} must has an collider child!", name));
		}
		else
		{
			co.gameObject.layer = Utils.LayerInteract;
		}
		
	}
	
}
