/*
 * Declares MainScene2 as a JL_Scene subclass whose only member is an empty constructor.
 */
using UnityEngine;

public class MainScene2 : JL_Scene
{
    public MainScene2(){ }
}
