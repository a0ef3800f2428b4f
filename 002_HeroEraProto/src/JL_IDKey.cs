/*
 * A Unity component that holds one public integer, IDKey, on its GameObject.
 */
using UnityEngine;

public class JL_IDKey : MonoBehaviour
{
    public int IDKey;
}
