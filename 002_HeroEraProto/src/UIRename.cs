/*
 * A rename window that fills in a random name on open and keeps the confirm button enabled only
 * while the text passes IsOverTwoChar and does not contain text 11005. Confirm checks a cooldown
 * and then the name rules in order, sets a tip on failure and sends the rename request. The window
 * closes only on success.
 */
using System;
using System.Linq;
using UnityEngine;

public class UIRename : UIWin
{
    private UILabel input;
    private UILabel tips;
    private GameObject btnSure;

    /// <summary>
    /// Characters rejected by IsValidName, including the space.
    /// </summary>
    char[] illegalCharArray_ = { '\\', '/', ':', '*', '?', '<', '>', '|', ' ' };

    protected override void OnInit()
    {
        base.OnInit();
        InitItem();
    }

    void InitItem()
    {
        input = transform.Find("Input/Label").GetComponent<UILabel>();
        tips = transform.Find("Tips").GetComponent<UILabel>();

        GameObject btnRandom = transform.Find("BtnRandom").gameObject;
        UIEventListener.Get(btnRandom).onClick = (GameObject go) =>
        {
            tips.text = string.Empty;
            input.text = Config.Instance.GetRandomName();
        };
        btnSure = transform.Find("BtnSure").gameObject;
        UIEventListener.Get(btnSure).onClick = (GameObject go) =>
        {
            // Clicks inside the cooldown are ignored.
            if (!Utils.Instance.CheckCDTime(go))
                return;
            string name = input.text;
            // isAllNum sets its own tip when it returns true. An empty name also counts as all
            // digits.
            if (isAllNum(name))
                return;
            if (!IsValidName(name))
                return;
            // The window stays open when the request reports failure.
            MonoSingleton<CPlayerDataManger>.instance.ReqRename(name, (bool ret) =>
            {
                if (ret)
                    UIManager.Instance().CloseWindow(ID);
            });
        };

        GameObject nameInput = transform.Find("Input").gameObject;
        UIEventListener.Get(nameInput).onSelect = (GameObject go, bool select) =>
        {
            if (select)
            {
                tips.text = string.Empty;
            }
        };

        GameObject close = transform.Find("BtnClose").gameObject;
        UIEventListener.Get(close).onClick = (GameObject go) =>
        {
            UIManager.Instance().CloseWindow(ID);
        };
    }


    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        tips.text = string.Empty;
        input.text = Config.Instance.GetRandomName();
        UpdateButtonSate();
    }

    void UpdateButtonSate()
    {
        // A null text or one containing text 11005 always disables the button.
        bool invalidText = (input.text == null) || input.text.Contains(Config.instance.GetTextById(11005));
        bool overTwoChar = IsOverTwoChar(input.text);
        bool enbale = (invalidText == true) ? false : overTwoChar;
        Utils.SetButtonEanble(btnSure, enbale);
    }

    /// <summary>
    /// True if any character code is above 255, so a single CJK character passes. Otherwise the
    /// length must exceed 1, or exceed 2 when '|' is present: "ab" passes and "a|" does not.
    /// </summary>
    bool IsOverTwoChar(string str)
    {
        foreach (char a in str)
        {
            int x = Convert.ToInt32(a);
            if (x > 255)
                return true;
        }

        if (str.Contains("|"))
        {
            if (str.Length > 2)
                return true;
        }
        else if (str.Length > 1)
            return true;

        return false;
    }

    /// <summary>
    /// The button state is re-evaluated every frame, so it follows typing without any input events.
    /// </summary>
    void Update()
    {
        UpdateButtonSate();
    }

    private bool isAllNum(string name)
    {
        foreach (char ch in name)
        {
            if (ch < '0' || ch > '9')
                return false;
        }
        tips.text = Config.instance.GetTextById(36927);
        return true;
    }

    /// <summary>
    /// 判断确认输入内容是否合法
    /// </summary>
    private bool IsValidName(string name)
    {
        // Checks run in order (listed characters, the config's illegal strings, then a minimum
        // length of 2), and only the first failure's tip is shown.
        for (int i = 0; i < name.Length; i++)
        {
            if (Array.IndexOf(illegalCharArray_, name[i]) >= 0)
            {
                tips.text = Config.instance.GetTextById(36925);
                return false;
            }
        }

        if (Config.instance.ContainIllegalString(name))
        {
            tips.text = Config.instance.GetTextById(36925);
            return false;
        }
        else if (name.Length < 2)
        {
            tips.text = Config.instance.GetTextById(36923);
            return false;
        }
        return true;
    }
}
