/*
 * An empty MonoBehaviour; its constructor, Start and Update do nothing.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class PopUpTip : MonoBehaviour {

    public PopUpTip()
    {
        
    }

    void Start () {
	
	}
	
	void Update () {
	
	}
}
