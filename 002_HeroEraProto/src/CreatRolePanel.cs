/*
 * Runs the character-creation screen: four role slots, each a button, icon and effect found by
 * number, plus a name input with random and start buttons. Clicking a slot stores its number, 1 to
 * 4, in LoginDataManager.m_selectRole and restyles the slots so only the chosen one is lit and
 * animated. The name field starts with a random name, and edits that pass Utils.CheckInputStr are
 * copied to m_playerName. The start button sends the create request with the stored role and name
 * once the name passes the same check.
 */
using UnityEngine;

public class CreatRolePanel : UIWin {
    private readonly char[] illegalCharArray_ = new char[] { '\\', '/', ':', '*', '?', '<', '>', '|', ' ', '[', ']' };

    #region 控件
    Transform Funtion;
    #endregion

    public System.Action<bool> OnCreateReturn;

    private Transform[] SelectBtn = new Transform[4];
    private Transform[] RoleIcon = new Transform[4];
    private Transform[] RoleEffict = new Transform[4];

    private SelectRoleType SelectRole = SelectRoleType.Role_One;

    public CreatRolePanel()
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        MonoSingleton<HelperDataManager>.instance.SetLoginPlayer(transform.GetComponent<AudioSource>());

        // Slots are numbered 1 to 4 in the hierarchy and stored at index i - 1; every effect
        // starts hidden.
        for (int i = 1; i <= 4; i++)
        {
            SelectBtn[i - 1] = transform.Find("MainContainer/SelectLord/LordList/Btn_" + i);
            RoleIcon[i - 1] = transform.Find("MainContainer/SelectLord/LordList/Icon_" + i);
            RoleEffict[i - 1] = transform.Find("EffictPanel/Role" + i);
            RoleEffict[i - 1].gameObject.SetActive(false);
        }
        transform.Find("MainContainer/SclectRoleTips").GetComponent<UILabel>().text = Config.instance.GetTextById(48684);
        transform.Find("MainContainer/InputName/Tag").GetComponent<UILabel>().text = Config.instance.GetTextById(48683);
        UIEventListener.Get(SelectBtn[0].gameObject).onClick = (GameObject go) =>
        {
            SelectRole = SelectRoleType.Role_One;
            SetSelectValue();
        };
        UIEventListener.Get(SelectBtn[1].gameObject).onClick = (GameObject go) =>
        {
            SelectRole = SelectRoleType.Role_Two;
            SetSelectValue();
        };
        // Slots 2 and 3 also react to clicks on their first child with the same handler as the
        // slot button; GetChild(0) throws if that child is missing.
        UIEventListener.Get(SelectBtn[1].GetChild(0).gameObject).onClick = (GameObject go) =>
        {
            SelectRole = SelectRoleType.Role_Two;
            SetSelectValue();
        };
        UIEventListener.Get(SelectBtn[2].gameObject).onClick = (GameObject go) =>
        {
            SelectRole = SelectRoleType.Role_Three;
            SetSelectValue();
        };
        UIEventListener.Get(SelectBtn[2].GetChild(0).gameObject).onClick = (GameObject go) =>
        {
            SelectRole = SelectRoleType.Role_Three;
            SetSelectValue();
        };
        UIEventListener.Get(SelectBtn[3].gameObject).onClick = (GameObject go) =>
        {
            SelectRole = SelectRoleType.Role_Four;
            SetSelectValue();
        };

        Funtion = transform.Find("MainContainer/InputName");

        Funtion.Find("ErrorTips").gameObject.SetActive(false);
        Funtion.Find("BeginGameBtn/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48685);
        UIEventListener.Get(Funtion.Find("BeginGameBtn").gameObject).onClick = (GameObject go) =>
        {
            //进入游戏
            UIInput T = Funtion.Find("InputName").GetComponent<UIInput>();

            // Nothing is sent when the name fails the check. m_selectRole is written only by
            // SetSelectValue, so the request carries the last clicked slot, or LoginDataManager's
            // own value if no slot was clicked.
            if (IsValidName(T.value))
            {
                //判断名字是否合法
                MonoSingleton<LoginDataManager>.instance.m_playerName = T.value;
                MonoSingleton<LoginDataManager>.instance.ROOTLEAGUE_CS_MAIN_CREATE_LEAGUE(MonoSingleton<LoginDataManager>.instance.m_selectRole, MonoSingleton<LoginDataManager>.instance.m_playerName);
                // Set right after the request is sent, not when a reply arrives.
                MonoSingleton<CPlayerDataManger>.Instance().NewCreateRole = true;
            }
        };

        UIInput temp = Funtion.Find("InputName").GetComponent<UIInput>();
        // Prefills the field so the player can start without typing a name.
        temp.value = Config.Instance.GetRandomName();
        UIEventListener.Get(Funtion.Find("RandomBtn").gameObject).onClick = (GameObject go) =>
        {
            UIInput T = Funtion.Find("InputName").GetComponent<UIInput>();
            T.value = Config.Instance.GetRandomName();
        };

        // EventDelegate.Set replaces any earlier onChange callbacks; an edit that fails the check
        // leaves m_playerName at the last valid value.
        EventDelegate.Set(Funtion.Find("InputName").GetComponent<UIInput>().onChange, new EventDelegate.Callback(() =>
        {
            UIInput T = Funtion.Find("InputName").GetComponent<UIInput>();
            if (IsValidName(T.value))
            {
                //判断名字是否合法
                MonoSingleton<LoginDataManager>.instance.m_playerName = T.value;
            }
        }));
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    /// <summary>
    /// Maps the enum to slot number 1 to 4 and then restyles; the default case leaves the stored
    /// role unchanged.
    /// </summary>
    private void SetSelectValue()
    {
        switch (SelectRole)
        {
            case SelectRoleType.Role_One:
                MonoSingleton<LoginDataManager>.instance.m_selectRole = 1;
                break;
            case SelectRoleType.Role_Two:
                MonoSingleton<LoginDataManager>.instance.m_selectRole = 2;
                break;
            case SelectRoleType.Role_Three:
                MonoSingleton<LoginDataManager>.instance.m_selectRole = 3;
                break;
            case SelectRoleType.Role_Four:
                MonoSingleton<LoginDataManager>.instance.m_selectRole = 4;
                break;
            default:
                break;
        }
        SetSelectColor();
    }

    private void SetSelectColor()
    {
        for (int i = 0; i < RoleIcon.Length; i++)
        {
            // Relies on the enum's integer value being the slot number: Role_One must cast to 1 so
            // that it lights index 0.
            if (i == ((int)SelectRole - 1))
            {
                RoleEffict[i].gameObject.SetActive(true);
                RoleIcon[i].GetComponent<UITexture>().color = new Color(1, 1, 1);
                Transform tempT = RoleIcon[i].Find("Role");
                tempT.gameObject.SetActive(true);
                // ResetToBeginning before Play(true) replays the scale-in from the start on every
                // click, even when the same slot is clicked twice.
                tempT.GetComponent<TweenScale>().ResetToBeginning();
                tempT.GetComponent<TweenScale>().Play(true);
                // The chosen slot turns off its TweenPosition and icon texture while its Role
                // child shows; unchosen slots turn both back on.
                RoleIcon[i].GetComponent<TweenPosition>().enabled = false;
                RoleIcon[i].GetComponent<UITexture>().enabled = false;

                // The name input appears and the selection hint hides as soon as any slot is
                // chosen.
                transform.Find("MainContainer/InputName").gameObject.SetActive(true);
                transform.Find("MainContainer/SclectRoleTips").gameObject.SetActive(false);
            }
            else
            {
                RoleEffict[i].gameObject.SetActive(false);
                // Unchosen icons are tinted mid grey: 128/255, about 0.5 in each channel.
                RoleIcon[i].GetComponent<UITexture>().color = new Color(128.0f / 255.0f, 128.0f / 255.0f, 128.0f / 255.0f);
                RoleIcon[i].Find("Role").gameObject.SetActive(false);
                RoleIcon[i].GetComponent<TweenPosition>().enabled = true;
                RoleIcon[i].GetComponent<UITexture>().enabled = true;
            }
        }
    }

    #region 判断和简易输入
    private bool IsValidName(string name)
    {
        // Validity comes wholly from Utils.CheckInputStr, which is also handed the ErrorTips
        // label.
        return Utils.CheckInputStr(name, Funtion.Find("ErrorTips").GetComponent<UILabel>());
    }

    #endregion
}
