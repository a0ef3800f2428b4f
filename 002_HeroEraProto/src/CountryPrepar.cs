/*
 * Drives the country-battle preparation window. OnInit wires the back, rank and shop buttons.
 * OnOpen paints the panel once with 999 and then subscribes UpdateMainPanel to UpdatePreparPanel
 * events, which pass the phase as an int. For phases 1 and 2, UpdateMainPanel binds the
 * ColdDownTime label to a C_GameTimer countdown whose id is kept in CountryBattleManage.MyData, so
 * a reopened window rebinds that countdown instead of adding a second one. When a countdown ends,
 * or TimeControl says it is already over, NextChange runs one second later and requests
 * cross-server info again; closing unsubscribes and clears IsOpenCountryBattle.
 */
using UnityEngine;
using System.Collections;

public class CountryPrepar : UIWin {

    #region Tag
    private Transform m_Time;
    #endregion

    public CountryPrepar()
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        transform.Find("BtnRank/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(5066);
        transform.Find("Shop/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(11068);

        UIEventListener.Get(transform.Find("BtnBack").gameObject).onClick = (go) =>
        {
            UIManager.Instance().CloseWindow(WinID.CountryPrepar);
        };

        UIEventListener.Get(transform.Find("BtnRank").gameObject).onClick = (go) =>
        {
            // Requests the main rank list with city id 0, then opens CountryRankPanel with the
            // same two values, which its OnOpen reads as args[0] and args[1].
            MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_REQCROSSRANKLIST((int)CountFightRankType.RankType_Main, 0);
            UIManager.Instance().OpenWindow(WinID.CountryRankPanel, null, new object[] { (int)CountFightRankType.RankType_Main, 0 });
        };

        UIEventListener.Get(transform.Find("Shop").gameObject).onClick = (go) =>
        {
            MonoSingleton<ShopUIManage>.instance.OpenShopWindow(WinID.UIShop_5);
        };

        m_Time = transform.Find("ColdDownTime");
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // 999 matches no phase case, so the first paint hides the countdown label and shows text
        // 4404 until an UpdatePreparPanel event supplies a real phase.
        UpdateMainPanel(999);
        //添加推送
        CSystemEventManager.AddEventListener<int>(ESystemEventType.UpdatePreparPanel, UpdateMainPanel);
    }

    protected override void OnClose()
    {
        base.OnClose();
        //删除推送
        CSystemEventManager.RemoveEventListener<int>(ESystemEventType.UpdatePreparPanel, UpdateMainPanel);
        MonoSingleton<CountryBattleManage>.instance.IsOpenCountryBattle = false;
    }

    /// <summary>
    /// 更新主界面,1是报名时间,2是备战时间
    /// </summary>
    private void UpdateMainPanel(int type)
    {
        // Every call starts from a hidden enter button and an enabled countdown label; only phase
        // 1 shows the button again, and phase 3 or any other value hides the label again.
        Transform T1 = m_Time.Find("BtnEnter");
        T1.gameObject.SetActive(false);
        int StrID = 0;
        m_Time.GetComponent<UILabel>().enabled = true;
        CountdownData tempdata;
        switch (type)
        {
            case 1:
                StrID = 4402;
                T1.gameObject.SetActive(true);
                T1.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(MonoSingleton<CountryBattleManage>.instance.MyData.IsSign == 1 ? 48616 : 48615);
                // Assigning onClick replaces the previous handler, so repeated updates never stack
                // sign-up handlers; once IsSign is 1, a click returns without sending anything.
                UIEventListener.Get(m_Time.Find("BtnEnter").gameObject).onClick = (GameObject go) =>
                {
                    if (MonoSingleton<CountryBattleManage>.instance.MyData.IsSign == 1)
                    {
                        return;
                    }
                    else
                    {
                        MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_SIGNUP();
                    }
                };
                // Greys the enter button only when already signed up, in step with the label text
                // chosen above.
                Utils.GreyObject(T1, MonoSingleton<CountryBattleManage>.instance.MyData.IsSign == 1, true, true, true);

                // TimeControl returns an object array whose first element is a bool; when it is
                // false no countdown is bound, and NextChange is only scheduled one second later.
                object[] h_Time = MonoSingleton<C_GameTimer>.instance.TimeControl(MonoSingleton<CountryBattleManage>.instance.CountryData.Apply, GameTimeType.GameTime_CountryCombat);
                if (!(bool)h_Time[0])
                {
                    //时间归0后调协议
                    Invoke("NextChange", 1);//秒结束时间
                }
                else
                {
                    // An id of zero or less means no countdown exists yet, so a new CountdownData
                    // is created and its TimeOnlyID is stored in MyData. Otherwise the stored
                    // countdown is pointed at this window's label with a new end callback, so one
                    // countdown outlives the window closing and reopening.
                    if (MonoSingleton<CountryBattleManage>.instance.MyData.ApplyTimeId <= 0)
                    {
                        tempdata = new CountdownData(MonoSingleton<CountryBattleManage>.instance.CountryData.Apply,
                        m_Time.GetComponent<UILabel>(),
                        GameTimeType.GameTime_CountryCombat, () =>
                       {
                           //时间归0后调协议
                           Invoke("NextChange", 1);//秒结束时间
                       });
                        MonoSingleton<CountryBattleManage>.instance.MyData.ApplyTimeId = tempdata.TimeOnlyID;
                        MonoSingleton<C_GameTimer>.instance.AddCountdownData(tempdata);
                    }
                    else
                    {
                        MonoSingleton<C_GameTimer>.instance.UpdateCountdownData(
                            MonoSingleton<CountryBattleManage>.instance.MyData.ApplyTimeId,
                            m_Time.GetComponent<UILabel>(),
                            () =>
                            {
                                //时间归0后调协议
                                Invoke("NextChange", 1);//秒结束时间                               
                            });
                    }
                }
                break;
            // Same flow as phase 1 but driven by CountryData.Prepare and PrepareTimeId, and with
            // no sign-up button.
            case 2:
                StrID = 4403;
                object[] h_Time1 = MonoSingleton<C_GameTimer>.instance.TimeControl(MonoSingleton<CountryBattleManage>.instance.CountryData.Prepare, GameTimeType.GameTime_CountryCombat);
                if (!(bool)h_Time1[0])
                {
                    //时间归0后调协议
                    Invoke("NextChange", 1);//秒结束时间
                }
                else
                {
                    if (MonoSingleton<CountryBattleManage>.instance.MyData.PrepareTimeId <= 0)
                    {
                        tempdata = new CountdownData(MonoSingleton<CountryBattleManage>.instance.CountryData.Prepare,
                        m_Time.GetComponent<UILabel>(),
                        GameTimeType.GameTime_CountryCombat, () =>
                       {
                           //时间归0后调协议
                           Invoke("NextChange", 1);//秒结束时间
                       });
                        MonoSingleton<CountryBattleManage>.instance.MyData.PrepareTimeId = tempdata.TimeOnlyID;
                        MonoSingleton<C_GameTimer>.instance.AddCountdownData(tempdata);
                    }
                    else
                    {
                        MonoSingleton<C_GameTimer>.instance.UpdateCountdownData(
                            MonoSingleton<CountryBattleManage>.instance.MyData.PrepareTimeId,
                            m_Time.GetComponent<UILabel>(),
                            () =>
                            {
                                //时间归0后调协议
                                Invoke("NextChange", 1);//秒结束时间                               
                            });
                    }
                }
                break;
            // Phase 3 and the default share one outcome: text 4404 with the countdown label
            // hidden.
            case 3:
                StrID = 4404;
                m_Time.GetComponent<UILabel>().enabled = false;
                break;
            default:
                StrID = 4404;
                m_Time.GetComponent<UILabel>().enabled = false;
                break;
        }
        m_Time.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(StrID);
    }

    /// <summary>
    /// Reached only through Invoke with the string "NextChange", so renaming this method without
    /// changing those strings silently stops the scheduled call.
    /// </summary>
    private void NextChange()
    {
        MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_REQCROSSINFO();
    }
}
