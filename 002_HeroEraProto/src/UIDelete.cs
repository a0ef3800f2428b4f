/*
 * Del destroys the attached GameObject one second after it is called.
 */
using UnityEngine;

public class UIDelete : MonoBehaviour 
{
	#region 生命
    public void Del()
    {
        Destroy(gameObject, 1f);
    }
	#endregion
}
