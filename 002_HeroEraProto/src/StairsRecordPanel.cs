/*
 * Lists ladder battle records in a recycled scroll view: OnInit hooks OnInitializeItem into the
 * wrap content and wires the close button, and each OnOpen starts the wrap content with the
 * current record count. Whenever the wrap content needs a row filled, the row index is reversed
 * into the report list and InitRecordItem fills the row from that report.
 */
using UnityEngine;

public class StairsRecordPanel : UIWin
{
    private Transform m_closeBtn;

    private Transform m_scrollView;

    private Transform m_wrapContent;

    protected override void OnOpen(params object[] args)
    {
        ValvaniaWrapContent atheosWrapContent = m_wrapContent.GetComponent<ValvaniaWrapContent>();
        base.OnOpen(args);
        atheosWrapContent.Init(0, MonoSingleton<PvpDataManager>.instance.StairsReportList.Count);
    }

    protected override void OnInit()
    {
        base.OnInit();
        transform.Find("Layer/Title/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48406);
        m_scrollView = transform.Find("Layer/ScrollView");
        m_wrapContent = transform.Find("Layer/ScrollView/WrapContent");
        m_closeBtn = transform.Find("Layer/CloseBtn");
        ValvaniaWrapContent atheosWrapContent = m_wrapContent.GetComponent<ValvaniaWrapContent>();
        atheosWrapContent.onInitializeItem = OnInitializeItem;
        UIEventListener.Get(m_closeBtn.gameObject).onClick = delegate
        {
            UIManager.Instance().CloseWindow(ID, null);
        };
    }

    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Indices count from the list's end: with 10 reports, row 0 shows report 9 and row 9 shows
        // report 0, so the last entry in the list appears first.
        realIndex = MonoSingleton<PvpDataManager>.instance.StairsReportList.Count - 1 - realIndex;
        // Rows whose reversed index falls outside the list are left as they were.
        if (realIndex >= 0 && realIndex < MonoSingleton<PvpDataManager>.instance.StairsReportList.Count)
        {
            ReportEntity data = MonoSingleton<PvpDataManager>.instance.StairsReportList[realIndex];
            InitRecordItem(go.transform, data);
        }
    }

    private void InitRecordItem(Transform item, ReportEntity data)
    {
        // The win or loss sprite is picked from the report's isWin flag.
        if (data.isWin)
        {
            item.Find("IsWinFlag").GetComponent<UISprite>().spriteName = "TianTi_IconShengLi";
        }
        else
        {
            item.Find("IsWinFlag").GetComponent<UISprite>().spriteName = "TianTi_ShiBai";
        }
        item.Find("Icon").GetComponent<UISprite>().spriteName = data.roleEntity.icon;
        item.Find("Name/Label").GetComponent<UILabel>().text = data.roleEntity.name;
        // Text entry 4038 is used as a format string with the level as its only argument.
        item.Find("Level/Label").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4038), data.roleEntity.level);
        item.Find("Level").GetComponent<UILabel>().text =string.Empty;
        item.Find("Power/Label").GetComponent<UILabel>().text = data.roleEntity.power.ToString();
        item.Find("Time").GetComponent<UILabel>().text = data.time;
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
}
