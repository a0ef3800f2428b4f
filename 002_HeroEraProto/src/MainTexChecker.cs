/*
 * On start, passes this object's Renderer and the "_MainTex" property name to
 * TextureMgr.CheckRepeating.
 */
using UnityEngine;
public class MainTexChecker : MonoBehaviour {
	void Start()
    {
        TextureMgr.CheckRepeating(gameObject.GetComponent<Renderer>(), "_MainTex");
    }
}
