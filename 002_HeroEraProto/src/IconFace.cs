/*
 * Window item with no members beyond what WinItem provides.
 */
using UnityEngine;
using HeroEraProto;

public class IconFace : WinItem {

}
