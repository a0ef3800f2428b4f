/*
 * Holds one league report entry as an ID and its text, set through the constructor or the
 * properties.
 */
using UnityEngine;

public class LeagueReportData  {

    private int _ReportID;
    private string _ReportContent = string.Empty; 
 

    public LeagueReportData() { }

    public LeagueReportData(int ID, string Content)
    {
        _ReportID = ID;
        _ReportContent = Content;
    }

    public int ReportID
    {
        set { _ReportID = value; }
        get { return _ReportID; }
    }

    public string ReportContent
    {
        set { _ReportContent = value; }
        get { return _ReportContent; }
    }
}
