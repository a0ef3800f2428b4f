/*
 * Empty MonoBehaviour with no fields or methods, so attaching it adds nothing.
 */
using UnityEngine;

public class IYunSkyPay  :MonoBehaviour{
    
}
