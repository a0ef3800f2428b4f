/*
 * At Start, passes this object's renderer and its _MatCap property to TextureMgr.CheckRepeating.
 */
using UnityEngine;

public class MatCapChecker : MonoBehaviour
{
    private void Start()
    {
        TextureMgr.CheckRepeating(gameObject.GetComponent<Renderer>(), "_MatCap");
    }
}
