/*
 * Component holding a single public destroyTime value and no logic.
 */
using UnityEngine;

public class DestroyThisTime : MonoBehaviour {
    public float destroyTime;
}
