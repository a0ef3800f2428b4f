/*
 * Holds one hero template's display, cost and unlock fields as plain public fields, with no
 * behaviour of its own.
 */
using UnityEngine;

public class HeroTemplateInfo
{
    public int id;

    public int quality;

    public string name;

    public string descr;

    public int cost;

    public string costIcon;

    public int costId;

    public string icon;

    public string border;

    public int levelLimit;

    public int fameLimit;

    public int mapId;

    public int wildMapId;

    public int vipLevelLimit;

    public int payLimit;

    public bool isGet;
}
