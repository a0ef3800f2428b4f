/*
 * Shows the arena war reports held in PvpDataManager's WarReportList. They appear in a
 * wrap-content list that reuses its item objects and fills each one through OnInitializeItem.
 * Opening the panel subscribes to new-report events and rebuilds the list, and closing it
 * unsubscribes.
 */
using UnityEngine;

/// <summary>
/// Arena battle history in a recycled scroll list, newest report first: each challenge's rival,
/// won or lost, and when.
/// </summary>
public class ArenaRecordPanel : UIWin
{
    private ValvaniaWrapContent m_wrapContent;

    protected override void OnInit()
    {
        base.OnInit();
        transform.Find("Layer/Title/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48406);
        m_wrapContent = transform.Find("Layer/ScrollView/WrapContent").GetComponent<ValvaniaWrapContent>();
        m_wrapContent.onInitializeItem = OnInitializeItem;
        UIEventListener.Get(transform.Find("Layer/CloseBtn").gameObject).onClick = delegate
        {
            UIManager.Instance().CloseWindow(ID, null);
        };
    }

    protected override void OnOpen(params object[] args)
    {
        // A report pushed while the panel shows is listed at once.
        CSystemEventManager.AddEventListener(ESystemEventType.PVP_NewWarReport, RefreshList);
        base.OnOpen(args);
        RefreshList();
    }

    protected override void OnClose()
    {
        // This must pair with the registration in OnOpen. The event hub keeps duplicate
        // registrations, so without it each later open would add another RefreshList call, and a
        // closed panel would keep being refreshed.
        CSystemEventManager.RemoveEventListener(ESystemEventType.PVP_NewWarReport, RefreshList);
        base.OnClose();
    }

    private void RefreshList()
    {
        // Runs both on open and from the event, so the row count always matches
        // WarReportList.Count at that moment.
        m_wrapContent.Init(0, MonoSingleton<PvpDataManager>.instance.WarReportList.Count);
    }

    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        // The last report in the list shows at the top.
        realIndex = MonoSingleton<PvpDataManager>.instance.WarReportList.Count - 1 - realIndex;
        // With five reports, display rows 0 to 4 map to list indexes 4 down to 0. A row past the
        // count gives a negative index, and that item is left as it was.
        if (realIndex >= 0 && realIndex < MonoSingleton<PvpDataManager>.instance.WarReportList.Count)
        {
            ReportEntity data = MonoSingleton<PvpDataManager>.instance.WarReportList[realIndex];
            Transform item = go.transform;
            item.Find("IsWinFlag").GetComponent<UISprite>().spriteName = data.isWin ? "TianTi_IconShengLi" : "TianTi_ShiBai";
            item.Find("Icon").GetComponent<UISprite>().spriteName = data.roleEntity.icon;
            item.Find("Name/Label").GetComponent<UILabel>().text = data.roleEntity.name;
            // Text 4038 is a format string whose {0} takes the rival's level.
            item.Find("Level/Label").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4038), data.roleEntity.level);
            item.Find("Power/Label").GetComponent<UILabel>().text = data.roleEntity.power.ToString();
            item.Find("Time").GetComponent<UILabel>().text = data.time;
        }
    }
}
