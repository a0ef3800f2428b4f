/*
 * Holds one selectable league flag entry: its selection flag, flag ID (default 1) and icon name,
 * stored with no further logic.
 */
using UnityEngine;

public class LeagueFlagInfo
{
    private bool _IsSelect;
    private int _LeagueFlagID = 1;
    private string _LeagueIcon = "null";
    //-----------------------------------------
    public bool IsSelect
    {
        set { _IsSelect = value; }
        get { return _IsSelect; }
    }

    public int LeagueFlagID
    {
        set{_LeagueFlagID = value;}
        get{return _LeagueFlagID;}
    }

    public string LeagueIcon
    {
        set { _LeagueIcon = value; }
        get { return _LeagueIcon; }
    }
}
