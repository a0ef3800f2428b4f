/*
 * MonoBehaviour base whose virtual Reset is empty, for subclasses to override.
 */
using UnityEngine;

public class ResetObject : MonoBehaviour
{
	ResetObject[] resetComponents ;

    public virtual void Reset()
    {
    }
}
