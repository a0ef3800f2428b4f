/*
 * Shows the user agreement one page at a time. Index is a zero-based page, and page n is row n+1
 * of the UserAgreement config table. BtnShow sets the label and the arrow buttons from the current
 * language's page count. Next and previous change Index, reset the scroll bar and call BtnShow;
 * OnOpen calls it to draw the current page.
 */
using UnityEngine;

public class UserAgreement : UIWin
{
    /// <summary>
    /// 内容
    /// </summary>
    private UILabel m_Content;

    /// <summary>
    /// 下一页
    /// </summary>
    private Transform m_NextBtn;
    /// <summary>
    /// 上一页
    /// </summary>
    private Transform m_LastBtn;

    UIScrollBar LabelValue;
    /// <summary>
    /// The current page; OnOpen does not reset it.
    /// </summary>
    private int Index;

    protected override void OnInit()
    {
        base.OnInit();

        transform.Find("MainContainer/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(12005);
        m_Content = transform.Find("MainContainer/BoxContent/ScrollView/Content").GetComponent<UILabel>();
        m_NextBtn = transform.Find("NextPage");
        m_LastBtn = transform.Find("LastPage");
        LabelValue = transform.Find("MainContainer/BoxContent/LabelValue").GetComponent<UIScrollBar>();

        transform.Find("MainContainer/BtnConfirm/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48545);
        UIEventListener.Get(transform.Find("MainContainer/BtnConfirm").gameObject).onClick = delegate (GameObject obj)
        {
            UIManager.Instance().CloseWindow(WinID.UserAgreement);
        };
        m_NextBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(12027);
        UIEventListener.Get(m_NextBtn.gameObject).onClick = delegate (GameObject obj)
        {
            Index++;
            // The scroll bar goes back to 0 for each new page.
            LabelValue.value = 0;
            BtnShow();
        };
        m_LastBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(12026);
        UIEventListener.Get(m_LastBtn.gameObject).onClick = delegate (GameObject obj)
        {
            Index--;
            LabelValue.value = 0;
            BtnShow();
        };
    }

    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        BtnShow();

    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    void BtnShow()
    {
        // Count is the last page index, so pages 0..Count exist: 2 gives rows 1–3. Languages not
        // listed keep 2.
        int Count = 2;

        switch (Main.instance.Language_Type)
        {
            case LanguageType.简体中文:
                Count = 2;
                break;
            case LanguageType.繁体中文:
                Count = 8;
                break;
            case LanguageType.英文:
                Count = 13;
                break;
        }
        m_LastBtn.gameObject.SetActive(Index > 0);
        m_NextBtn.gameObject.SetActive(Index < Count);
        // A missing row gives an empty string; ProcessText then updates the label at once.
        m_Content.text = Config.Instance.GetColumn<string>(Config.Table.UserAgreement, Index + 1, PID.Value, string.Empty);
        m_Content.ProcessText();
    }

}
