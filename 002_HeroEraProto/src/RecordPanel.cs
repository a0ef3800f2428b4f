/*
 * Shows a scrolling list of text log lines for one of four record kinds, chosen by the first open
 * argument cast to RecordType. SetLogData picks the title and the string list for that kind, then
 * passes the list length to the wrap content, whose item callback fills each row from LogList.
 * While the panel is open, the mystery grow record event reloads the list whatever kind is shown.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 记录界面
/// </summary>
public class RecordPanel : UIWin
{
    private ValvaniaWrapContent WrapContentRecord;
    private UILabel TitleLabel;
    private List<string> LogList = new List<string>();
    /// <summary>
    /// Default kind; OnOpen always overwrites it from args[0].
    /// </summary>
    private RecordType LogType = RecordType.Record_MysteryTree;

    protected override void OnInit()
    {
        base.OnInit();
        UIEventListener.Get(transform.Find("CloseBtn").gameObject).onClick = (obj) =>
        {
            UIManager.Instance().CloseWindow(WinID.RecordPanel);
        };
        TitleLabel = transform.Find("MainContainer/Title").GetComponent<UILabel>();
        WrapContentRecord = transform.Find("MainContainer/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        WrapContentRecord.onInitializeItem = InitializeItemRecord;
    }
    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateMysteryGrowRecord, UpdateMysteryGrowRecord);
        LogType = (RecordType)((int)args[0]);
        SetLogData();
    }
    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateMysteryGrowRecord, UpdateMysteryGrowRecord);
    }

    private void UpdateMysteryGrowRecord(object obj)
    {
        SetLogData();
    }

    private void SetLogData()
    {
        switch (LogType)
        {
            //奇遇人生
            case RecordType.Record_MysteryTree:
                TitleLabel.text = Config.instance.GetTextById(48433);
                //奇遇树种植记录
                LogList = MonoSingleton<MysteryTreeDataManage>.instance.GrowRecordList;
                break;
            //联赛
            case RecordType.Record_League:
                TitleLabel.text = Config.instance.GetTextById(48464);
                // For the first three kinds LogList refers to the manager's own list, so rows read
                // its current contents.
                LogList = MonoSingleton<LeagueDataManage>.instance.LeagueLogDataList;
                break;
            //国战
            case RecordType.Record_Country:
                TitleLabel.text = Config.instance.GetTextById(48711);
                LogList = MonoSingleton<CountryBattleManage>.instance.CountryLogDataList;
                break;
            //国王
            case RecordType.Rank_King:
                TitleLabel.text = Config.instance.GetTextById(48751);
                LogList = new List<string>();
                // Walks the bullet screen list from the last entry back, so with three entries
                // LogList gets items 2, 1, 0 in that order.
                for (int i = MonoSingleton<PvpDataManager>.instance.BulletScreenDataList.Count; i > 0; i--)
                {
                    LogList.Add(MonoSingleton<PvpDataManager>.instance.BulletScreenDataList[i - 1].GetHistoryData());
                }
                break;
            default:
                Logger.LogError("日志类型出错。");
                break;
        }
        // Runs again on every reload so the item count matches the new list.
        WrapContentRecord.Init(0, LogList.Count);
    }

    void InitializeItemRecord(GameObject obj, int index, int DataIndex)
    {
        // Rows whose data index falls outside the list keep whatever text they had.
        if (DataIndex >= 0 && DataIndex < LogList.Count)
        {
            obj.GetComponent<UILabel>().text = LogList[DataIndex];
        }
    }
}
