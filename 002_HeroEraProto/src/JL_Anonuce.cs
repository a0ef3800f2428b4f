/*
 * Shows announcements whose ids come from UserDataManager.AnnounList, skipping any id with no
 * announcement table row. Themes are listed in a scrolling wrap list, and the selected entry's
 * title and text fill the content area. Selection is held in each entry's Select flag, and the
 * first entry starts selected. OnInit builds the list, and OnOpen must run after it to find the
 * title and text labels before ShowSelectText. An empty list hides the list and content and shows
 * the ShowTip object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class JL_Anonuce : UIWin
{
    private ValvaniaWrapContent WrapContent;
    /// <summary>
    /// One entry per found row. After any click exactly one entry has Select set.
    /// </summary>
    private List<AnnoceData> AnnocePropertyList = new List<AnnoceData>();
    private GameObject TitleText;
    private GameObject TextObject;
    protected override void OnInit()
    {
        base.OnInit();
        UIEventListener.Get(base.transform.Find("MainContainer/BoxContent/BtnConfirm").gameObject).onClick = delegate (GameObject obj)
        {
            UIManager.Instance().CloseWindow(WinID.AnnouncementPanel, null);
        };
        // Cleared first so entries from a previous init are not appended twice.
        this.AnnocePropertyList.Clear();
        List<int> announList = MonoSingleton<UserDataManager>.Instance().AnnounList;
        for (int i = 0; i < announList.Count; i++)
        {
            int row_id = announList[i];
            Property row = Config.Instance.GetRow(Config.Table.announcement, row_id);
            if (row != null)
            {
                AnnoceData annoceData = new AnnoceData();
                annoceData.Select = false;
                annoceData.Theme = row.GetProperty<string>(PID.Theme, string.Empty);
                annoceData.Title = row.GetProperty<string>(PID.Title, string.Empty);
                annoceData.Text = row.GetProperty<string>(PID.Text, string.Empty);
                this.AnnocePropertyList.Add(annoceData);
            }
        }
        Transform transform = base.transform.Find("MainContainer/BoxTitleList");
        Transform transform2 = base.transform.Find("MainContainer/BoxContent/ScrollView");
        Transform transform3 = base.transform.Find("MainContainer/ShowTip");
        Transform transform4 = base.transform.Find("MainContainer/BoxContent/Title");
        if (this.AnnocePropertyList.Count == 0)
        {
            transform.gameObject.SetActive(false);
            transform2.gameObject.SetActive(false);
            transform3.gameObject.SetActive(true);
            transform4.gameObject.SetActive(false);
            return;
        }
        transform.gameObject.SetActive(true);
        transform2.gameObject.SetActive(true);
        transform3.gameObject.SetActive(false);
        transform4.gameObject.SetActive(true);
        // Preselects the first entry so the content area has text when the window opens.
        this.AnnocePropertyList[0].Select = true;
        this.WrapContent = base.transform.Find("MainContainer/BoxTitleList/ScrollView/Wrap").GetComponent<ValvaniaWrapContent>();
        this.WrapContent.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(this.OnInitializeItem);
        this.WrapContent.Init(0, this.AnnocePropertyList.Count);
    }
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        this.TitleText = base.transform.Find("MainContainer/BoxContent/Title").gameObject;
        this.TextObject = base.transform.Find("MainContainer/BoxContent/ScrollView/Content").gameObject;
        this.ShowSelectText();
    }
    protected override void OnClose()
    {
        base.OnClose();
    }
    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        // realIndex is the position in AnnocePropertyList. Indices outside it are ignored.
        if (realIndex >= 0 && realIndex < this.AnnocePropertyList.Count)
        {
            this.SetGridData(go.transform, this.AnnocePropertyList[realIndex]);
        }
    }
    private void SetGridData(Transform transform, AnnoceData data)
    {
        bool flag = true;
        transform.GetComponent<UILabel>().text = data.Theme;
        // flag is always true, so the marker simply follows data.Select.
        transform.Find("selected").gameObject.SetActive(data.Select == flag);
        // Clears every flag, marks this entry, repaints the visible rows so only its marker stays
        // on, then shows its text.
        UIEventListener.Get(transform.gameObject).onClick = delegate (GameObject obj)
        {
            for (int i = 0; i < this.AnnocePropertyList.Count; i++)
            {
                this.AnnocePropertyList[i].Select = false;
            }
            data.Select = true;
            this.WrapContent.RefreshChildData(false);
            this.ShowSelectText();
        };
    }
    /// <summary>
    /// Uses the first selected entry. With none selected, as with an empty list, the labels are
    /// left unchanged.
    /// </summary>
    private void ShowSelectText()
    {
        AnnoceData annoceData = null;
        for (int i = 0; i < this.AnnocePropertyList.Count; i++)
        {
            if (this.AnnocePropertyList[i].Select)
            {
                annoceData = this.AnnocePropertyList[i];
                break;
            }
        }
        if (annoceData == null)
        {
            return;
        }
        this.TitleText.GetComponent<UILabel>().text = annoceData.Title;
        this.TextObject.GetComponent<UILabel>().text = annoceData.Text;
        // Resets the scroll view position so a newly chosen text is not left at the previous
        // scroll offset.
        base.transform.Find("MainContainer/BoxContent/ScrollView").GetComponent<UIScrollView>().ResetPosition();
    }
}
