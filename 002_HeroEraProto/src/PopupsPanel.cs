/*
 * Shows a modal message box, either with one middle button or with left and right buttons. OnOpen
 * picks the layout from the argument count. One string shows the message with the default confirm
 * text, two entries add a confirm callback, and three add left and right callbacks. The showDialog
 * overloads and showConfirmDialog can also be called directly. Each of them sets the panel depth,
 * switches the active buttons and rebinds their click handlers. Every button runs its callback, if
 * there is one, and then closes the window. A non-empty nomoreStr shows a check box whose state is
 * stored in PlayerPrefs under that key.
 */
using UnityEngine;
using System;

public class PopupsPanel : UIWin
{
    private Transform m_content;
    private Transform m_leftBtn;
    private Transform m_rightBtn;
    private Transform m_middleBtn;
    private Transform m_SelectNoMore;
    private Transform m_mask;
    private TweenScale tweenScale;

    protected override void OnOpen(object[] args)
    {

        base.OnOpen(args);

        SetDepth();

        // With null args, or with more than three entries, no show method runs, so the labels and
        // handlers keep the values from the previous use.
        if (args != null)
        {
            if (args.Length == 1)
            {
                string content = (string)args[0];
                // Passing string.Empty as nomoreStr hides the "no more" check box.
                showDialog(content, null, Config.instance.GetTextById(48545), string.Empty);
            }
            else if (args.Length == 2)
            {
                string content = (string)args[0];
                // The "as" cast yields null for anything that is not an Action, and the button
                // then only closes the window.
                Action confirmCallback = args[1] as Action;
                showDialog(content, confirmCallback, string.Empty, string.Empty);
            }
            else if (args.Length == 3)
            {
                string content = (string)args[0];
                Action leftBtnCallback = args[1] as Action;
                Action rightBtnCallbcak = args[2] as Action;
                showDialog(content, leftBtnCallback, rightBtnCallbcak,Config.instance.GetTextById( 48546),Config.instance.GetTextById( 48545));
            }
        }
    }

    protected override void OnClose()
    {
        base.OnClose();

    }

    protected override void OnInit()
    {
        base.OnInit();

        m_content = transform.FindChild("Content");
        m_mask = transform.FindChild("Mask");
        m_middleBtn = transform.FindChild("MiddleBtn");
        m_middleBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48657);

        m_leftBtn = transform.FindChild("LeftBtn");
        m_leftBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById( 48546);
    
        m_rightBtn = transform.FindChild("RightBtn");
        m_rightBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48545);

        transform.Find("Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48543);

        m_SelectNoMore = transform.Find("SelectNoMore");
        m_SelectNoMore.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48806);
    }

    /// <summary>
    /// An empty confirmStr falls back to the configured confirm text. A non-empty nomoreStr serves
    /// as a PlayerPrefs key: the check mark is shown when the key stores 1, and clicking the box
    /// toggles the value.
    /// </summary>
    public void showDialog(string content, Action confirmCallback, string confirmStr = "", string nomoreStr = "")
    {
        SetDepth();

        if (confirmStr == string.Empty)
            confirmStr = Config.instance.GetTextById(48545);

        // The check mark is restored from PlayerPrefs before the box is made visible below.
        if(nomoreStr != string.Empty)
            m_SelectNoMore.Find("Select").gameObject.SetActive(PlayerPrefs.GetInt(nomoreStr, 0) == 1);

        m_leftBtn.gameObject.SetActive(false);
        m_rightBtn.gameObject.SetActive(false);
        m_middleBtn.gameObject.SetActive(true);
        m_SelectNoMore.gameObject.SetActive(nomoreStr != string.Empty);

        m_middleBtn.Find("Label").GetComponent<UILabel>().text = confirmStr;
        m_content.GetComponent<UILabel>().text = content;

        // The callback runs before CloseWindow is called.
        UIEventListener.Get(m_middleBtn.gameObject).onClick = (GameObject go) =>
        {
            if (confirmCallback != null)
                confirmCallback();

            UIManager.Instance().CloseWindow(ID);
        };

        // Turning the flag on stores 1 and today's day of the month under the key plus "Day". For
        // example, key "K" on the 15th stores K=1 and KDay=15. Turning it off stores 0 and leaves
        // the Day entry as it is. PlayerPrefs.Save then writes both to disk at once.
        Action selectnoMore = () => {

            if (nomoreStr != string.Empty) {
                if (PlayerPrefs.GetInt(nomoreStr, 0) == 0) {
                    m_SelectNoMore.Find("Select").gameObject.SetActive(true);
                    PlayerPrefs.SetInt(nomoreStr, 1);
                    DateTime temp_time = DateTime.Now;
                    int day = temp_time.Day;
                    PlayerPrefs.SetInt(nomoreStr + "Day", day);
                }
                else {
                    m_SelectNoMore.Find("Select").gameObject.SetActive(false);
                    PlayerPrefs.SetInt(nomoreStr, 0);
                }
                PlayerPrefs.Save();
            }
        };

        UIEventListener.Get(m_SelectNoMore.gameObject).onClick = (GameObject go) => {
            selectnoMore();
        };
    }
    /// <summary>
    /// This two-button variant never touches m_SelectNoMore, so the check box keeps whatever
    /// visibility an earlier call gave it.
    /// </summary>
    public void showDialog(string content, Action leftBtnCallback, Action rightBtnCallbcak , string leftBtnStr = "", string rightBtnStr = "")
    {
        SetDepth();

        if (leftBtnStr == string.Empty)
            leftBtnStr = Config.instance.GetTextById(48546);
        if (rightBtnStr == string.Empty)
            rightBtnStr = Config.instance.GetTextById(48545);

        m_leftBtn.gameObject.SetActive(true);
        m_rightBtn.gameObject.SetActive(true);
        m_middleBtn.gameObject.SetActive(false);
 
        m_content.GetComponent<UILabel>().text = content;
        m_rightBtn.Find("Label").GetComponent<UILabel>().text = rightBtnStr;
        m_leftBtn.Find("Label").GetComponent<UILabel>().text = leftBtnStr;

        UIEventListener.Get(m_rightBtn.gameObject).onClick = (GameObject go) =>
        {
            if (rightBtnCallbcak != null)
                rightBtnCallbcak();

            UIManager.Instance().CloseWindow(ID);
        };

        UIEventListener.Get(m_leftBtn.gameObject).onClick = (GameObject go) =>
        {
            if (leftBtnCallback != null)
                leftBtnCallback();

            UIManager.Instance().CloseWindow(ID);
        };
    }

    /// <summary>
    /// Works like the two-button showDialog and adds the "no more" box. The check mark here changes
    /// only on clicks and is not read from PlayerPrefs when the dialog is shown.
    /// </summary>
    public void showConfirmDialog(string content, Action leftBtnCallback, Action rightBtnCallbcak, string leftBtnStr = "", string rightBtnStr = "", string nomoreStr = "")
    {
        SetDepth();

        if (leftBtnStr == string.Empty)
            leftBtnStr = Config.instance.GetTextById(48546);
        if (rightBtnStr == string.Empty)
            rightBtnStr = Config.instance.GetTextById(48545);

        m_leftBtn.gameObject.SetActive(true);
        m_rightBtn.gameObject.SetActive(true);
        m_middleBtn.gameObject.SetActive(false);
        m_SelectNoMore.gameObject.SetActive(nomoreStr != string.Empty);

        m_content.GetComponent<UILabel>().text = content;
        m_rightBtn.Find("Label").GetComponent<UILabel>().text = rightBtnStr;
        m_leftBtn.Find("Label").GetComponent<UILabel>().text = leftBtnStr;

        UIEventListener.Get(m_rightBtn.gameObject).onClick = (GameObject go) =>
        {
            if (rightBtnCallbcak != null)
                rightBtnCallbcak();

            UIManager.Instance().CloseWindow(ID);
        };

        UIEventListener.Get(m_leftBtn.gameObject).onClick = (GameObject go) =>
        {
            if (leftBtnCallback != null)
                leftBtnCallback();

            UIManager.Instance().CloseWindow(ID);
        };


        // Same toggle as in the single-button showDialog: it flips the stored flag between 0 and
        // 1, records the day when turning it on, and saves.
        Action selectnoMore = () => {

            if (nomoreStr != string.Empty) {
                if (PlayerPrefs.GetInt(nomoreStr, 0) == 0) {
                    m_SelectNoMore.Find("Select").gameObject.SetActive(true);
                    PlayerPrefs.SetInt(nomoreStr, 1);
                    DateTime temp_time = DateTime.Now;
                    int day = temp_time.Day;
                    PlayerPrefs.SetInt(nomoreStr + "Day", day);
                }
                else {
                    m_SelectNoMore.Find("Select").gameObject.SetActive(false);
                    PlayerPrefs.SetInt(nomoreStr, 0);
                }
                PlayerPrefs.Save();
            }
        };

        UIEventListener.Get(m_SelectNoMore.gameObject).onClick = (GameObject go) => {
            selectnoMore();
        };

    }

    private void SetDepth()
    {
        // The depth is set on open and again by each show method, so this panel draws above NGUI
        // panels with a lower depth.
        transform.GetComponent<UIPanel>().depth = 118;
    }
}
