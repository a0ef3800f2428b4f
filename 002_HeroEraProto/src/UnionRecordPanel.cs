/*
 * Shows union battle reports in one scrolling list of text rows. The two tab buttons ask
 * LeagueFightDatamanage for report type 1 or 2 (page 1, 15 entries); the reply arrives as
 * JL_UpdateLeagueReportData carrying the report type, and ShowRecordData swaps in that type's list
 * from the manager's dictionary and resets the wrap. The listener lives only between OnOpen and
 * OnClose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UnionRecordPanel : UIWin
{
    /// <summary>
    /// Holds the manager's list for the last shown type, and it persists across close and reopen.
    /// </summary>
    private List<LeagueReportData> RecordDataList = new List<LeagueReportData>();
    private Transform UBRecordPanel;
    private ValvaniaWrapContent WrapUBRecordPanel;
    protected override void OnInit()
    {
        base.OnInit();
        this.InitUBRecordPanel();
    }
    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        // The wrap is looked up on every open, so ShowRecordData works only after OnOpen has run.
        this.WrapUBRecordPanel = base.transform.Find("MainContainer/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        this.WrapUBRecordPanel.Init(0, this.RecordDataList.Count);
        this.WrapUBRecordPanel.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(this.OnInitializeItem_Record);
        CSystemEventManager.AddEventListener(ESystemEventType.JL_UpdateLeagueReportData, new CSystemEventManager.EventCallBack<object>(this.UpdateLeagueReportData));
    }
    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_UpdateLeagueReportData, new CSystemEventManager.EventCallBack<object>(this.UpdateLeagueReportData));
    }
    private void UpdateLeagueReportData(object obj)
    {
        // The event payload must be a boxed int; the cast throws for null or any other type.
        ReportType mode = (ReportType)((int)obj);
        this.ShowRecordData(mode);
    }
    private void InitUBRecordPanel()
    {
        UIEventListener.Get(base.transform.Find("CloseBtn").gameObject).onClick = (delegate(GameObject obj)
        {
            UIManager.Instance().CloseWindow(WinID.UnionRecordPanel, null);
        });
        Transform transform = base.transform.Find("MainContainer/BtnList");
        transform.Find("BtnAll/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48715);
        UIEventListener.Get(transform.Find("BtnAll").gameObject).onClick = (delegate(GameObject obj)
        {
            // Arguments are the report type, the page and the page size; the first value matches
            // the ReportType the reply later carries.
            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQ_BATTLE_RECORD(1, 1, 15);
        });
        transform.Find("BtnUnion/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48716);
        UIEventListener.Get(transform.Find("BtnUnion").gameObject).onClick = (delegate(GameObject obj)
        {
            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQ_BATTLE_RECORD(2, 1, 15);
        });
    }
    private void ShowRecordData(ReportType NowReportType)
    {
        // An unknown type only logs an error and leaves the current list and rows as they were.
        if (MonoSingleton<LeagueFightDatamanage>.instance.LeagueReportDataDic.ContainsKey(NowReportType))
        {
            this.RecordDataList = MonoSingleton<LeagueFightDatamanage>.instance.LeagueReportDataDic[NowReportType];
            this.WrapUBRecordPanel.Init(0, this.RecordDataList.Count);
        }
        else
        {
            Logger.LogError("战报数据不存在~！", new object[0]);
        }
    }
    private void OnInitializeItem_Record(GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < this.RecordDataList.Count)
        {
            this.SetRecordGridData(go.transform, this.RecordDataList[realIndex]);
        }
    }
    private void SetRecordGridData(Transform T, LeagueReportData data)
    {
        // Each row is a single label holding the report's full text.
        T.GetComponent<UILabel>().text = data.ReportContent;
    }
}
