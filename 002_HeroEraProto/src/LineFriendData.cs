/*
 * Field-only holder for a LINE player's id, name, URL, status, sign and image. LineIconID starts
 * at 1, most strings start empty and IsDownImage starts false.
 */
using UnityEngine;

public class LineFriendData
{
    public int LineIconID = 1;
    public string LinePlayerID = string.Empty;
    public string LinePlayerName = string.Empty;
    public string LinePlayerURL = string.Empty;
    public string LinePlayerStatus = string.Empty;
    public string LinePlayerMD5 = "dasflgjlsglsjgolisjhlsdf";
    public string LinePlayerSign = string.Empty;
    public Texture2D LinePlayerImage = null;
    public bool IsDownImage = false;
}
