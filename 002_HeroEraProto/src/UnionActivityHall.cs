/*
 * Lists the alliance activities in a scrolling wrap view and keeps their red-dot and finished
 * markers current. Each row is filled by position from UnionDataManager.UnionActivityList. A row
 * is greyed and labelled with its unlock level while the player's league level is below that
 * level, and it gets a click action chosen by activity id. While open, the window listens for
 * Union_UpdateAvtivityPanel, which the kits and bless replies in UnionDataManager raise, and
 * redraws the markers. The marker code ties the Generals1, Generals2 and Generals3 rows to list
 * entries 0, 1 and 2. Closing unsubscribes and triggers JL_UnionActivityPrompt.
 */
using System;
using UnityEngine;
using HeroEraProto;


//联盟活动大厅
public class UnionActivityHall : UIWin
{

    #region UI Variable
    //问号面板
    private Transform m_QustionPanel;

    private ValvaniaWrapContent m_WrapContent;
    #endregion

    #region Function
    protected override void OnInit ()
    {
        base.OnInit ();

        UIEventListener.Get (transform.Find ("ColseButton").gameObject).onClick = delegate(GameObject obj)
        {
            UIManager.Instance().CloseWindow(WinID.UnionActivityHall);
        };

        //initialize your components here.
        m_WrapContent = transform.Find ("RoomContainer/ScrollView/WrapUnion").GetComponent<ValvaniaWrapContent> ();
        // Init gets the activity count as it is now, so UnionDataManager.InitData must already
        // have loaded the activity table.
        m_WrapContent.onInitializeItem = WrapContentItem;
        m_WrapContent.Init(0, MonoSingleton<UnionDataManager>.instance.UnionActivityList.Count);

        m_QustionPanel = transform.Find ("QuestionPanel");
        m_QustionPanel.gameObject.SetActive (false);
        // The question panel starts hidden with its back button hidden too. The back button only
        // hides the panel again.
        m_QustionPanel.Find ("BG/BackButton").gameObject.SetActive (false);
        UIEventListener.Get (m_QustionPanel.Find ("BG/BackButton").gameObject).onClick = delegate
        {
            m_QustionPanel.gameObject.SetActive(false);
        };
    }

    protected override void OnOpen (params object[] args)
    {
        // Subscribing here means any kits or bless reply handled while this window is open redraws
        // its markers.
        CSystemEventManager.AddListener(ESystemEventType.Union_UpdateAvtivityPanel,UpdatePanel);

        MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_SC_QEQ_FACIONT_WINE (0);
        // Draws the markers at once from the data the managers already hold.
        UpdatePanel (null);
        base.OnOpen (args);
    }

    protected override void OnClose ()
    {
        CSystemEventManager.RemoveListener(ESystemEventType.Union_UpdateAvtivityPanel, UpdatePanel);
        // The prompt event fires on every close so other views can refresh their alliance activity
        // red dot.
        CSystemEventManager.Trigger(ESystemEventType.JL_UnionActivityPrompt);
        base.OnClose ();
    }

    //粗略地设置每一项的值
    private void WrapContentItem(GameObject obj, int wrapIndx, int realIndex)
    {
        // Indices outside the activity list leave the row as it is. For example, realIndex 4 with
        // four activities draws nothing.
        if (realIndex >= 0 && realIndex < MonoSingleton<UnionDataManager>.instance.UnionActivityList.Count)
        {
            SetGridValue(obj.transform, MonoSingleton<UnionDataManager>.instance.UnionActivityList[realIndex]);
        }
    }

    private void SetGridValue(Transform T,UnionActivityData data)
    {
        // The background comes from Resources under UIIcon. If no asset has that name, the load
        // returns null and the row shows no texture.
        T.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("UIIcon/" + data.UnionActivityIcon);
        T.Find("Name").GetComponent<UISprite>().spriteName = data.UnionActivityNameIcon;
        T.Find("DESC").GetComponent<UILabel>().text = data.UnionActivityDescription;
        T.Find("Lock").GetComponent<UILabel>().text = data.UnionActivityclearLevel + "级联盟解锁";
        // Greying and the Lock label use the same test. For example, league level 3 against clear
        // level 5 greys the row and shows the lock.
        Utils.GreyObject(T,MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueLv<data.UnionActivityclearLevel,true,true);
        T.Find("Lock").gameObject.SetActive(MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueLv < data.UnionActivityclearLevel);
        // The click action depends on the activity id, not on the row position. Ids other than 1-4
        // get no handler from this method.
        switch (data.UnionActivityId)
        {
            case 1:
                UIEventListener.Get(T.gameObject).onClick = delegate(GameObject obj)
                {
                    // The league level is read again at click time, so a level gained after
                    // drawing counts.
                    if (MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueLv>= data.UnionActivityclearLevel)
                    {
                        // The kits window opens only while PromptManager reports a kit available.
                        // Otherwise it shows popup 3154, the same one the kits reply uses on
                        // failure.
                        if (MonoSingleton<PromptManager>.instance.CheckUnionActivitykitsPrompt())
                        {
                            UIManager.Instance().OpenWindow(WinID.UnionActivityBrocade);
                        }
                        else
                        {
                            UITipManager.Instance().ShowPopupsById(3154);
                        }
                    }
                    else
                    {
                        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40230), 3.0f);
                    }
                };
                break;
            case 2:
                UIEventListener.Get(T.gameObject).onClick = delegate(GameObject obj)
                {
                    if (MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueLv >= data.UnionActivityclearLevel)
                    {
                        UIManager.Instance().OpenWindow(WinID.UnionActivityLatern);
                        // Opens the window first and then asks LeagueDataManage for faction detail
                        // info to fill it.
                        MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FACTION_DETAIL_INFO();
                    }
                    else
                    {
                        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40230), 3.0f);
                    }
                };
                break;
            case 3:
                // The Num counter is visible only when unlocked. CheckWinePrompt sets its text.
                T.Find("Num").gameObject.SetActive(MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueLv >= data.UnionActivityclearLevel);
                UIEventListener.Get(T.gameObject).onClick = delegate(GameObject obj)
                {
                    if (MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueLv >= data.UnionActivityclearLevel)
                    {
                        UIManager.Instance().OpenWindow(WinID.UnionActivityWine);
                    }
                    else
                    {
                        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40230), 3.0f);
                    }
                };
                break;
            case 4:
                UIEventListener.Get(T.gameObject).onClick = delegate(GameObject obj)
                {
                    // Activity 4 shows tip 40231 whatever the league level, so it never opens a
                    // window.
                    UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40231), 3.0f);
                };
                break;
            default:break;
        }
    }
    public void UpdatePanel(object obj)
    {
        ReqFactionWineRetMsg WineDataList = MonoSingleton<LeagueDataManage>.instance.LeagueActiveData;
        // Order matters: kits, bless and wine markers first. The Generals3 Finished flag is set
        // last, so it replaces whatever CheckWinePrompt left there.
        CheckKitsPrompt();
        CheckBlessPrompt();
        CheckWinePrompt();

        transform.Find("RoomContainer/ScrollView/WrapUnion/Generals3/Finished").gameObject.SetActive(MonoSingleton<LeagueDataManage>.instance.WineIsFinish);

    }

    public void CheckBlessPrompt()
    {
        // Entry 1 of the activity list gates the bless row, so the list needs at least two
        // entries.
        if (MonoSingleton<UnionDataManager>.instance.UnionActivityList[1].UnionActivityclearLevel <=
            MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueLv)
        {
            // This sets the base value. The loop below can only switch the marker on, never off.
            transform.Find("RoomContainer/ScrollView/WrapUnion/Generals2/Prompt").gameObject.SetActive(MonoSingleton<PromptManager>.instance.CheckUnionActivityBlessPrompt());

            for (int i = 0; i < MonoSingleton<LeagueDataManage>.instance.UnionBlessDataList.Count; i++)
            {
                // GetGoodsInfo must run first because it writes this entry's threshold into the
                // shared UnionDataManager.Completion read on the next line. An entry with no
                // LaternReward row keeps the previous entry's threshold.
                GetGoodsInfo(MonoSingleton<LeagueDataManage>.instance.UnionBlessDataList[i].GoodsId);
                // A bless entry lights the marker when its progress reaches the threshold and its
                // award slot is still below 1. For example, Pross 5, Completion 5 and slot 0 light
                // it. The bless award reply later writes the 1-based id into the slot, which stops
                // it counting.
                if (MonoSingleton<LeagueDataManage>.instance.UnionBlessDataList[i].Pross >= MonoSingleton<UnionDataManager>.instance.Completion &&
                    MonoSingleton<LeagueDataManage>.instance.JudgeBlessRewardArray[i] < 1)
                {
                    transform.Find("RoomContainer/ScrollView/WrapUnion/Generals2/Prompt").gameObject.SetActive(true);
                }
            }
            
        }
        else
        {
            // A locked bless activity hides both markers.
            transform.Find("RoomContainer/ScrollView/WrapUnion/Generals2/Prompt").gameObject.SetActive(false);
            transform.Find("RoomContainer/ScrollView/WrapUnion/Generals2/Finished").gameObject.SetActive(false);
        }
    }

    private void GetGoodsInfo(int ID)
    {
        // Copies the reward id, amount and completion threshold of a LaternReward row into
        // UnionDataManager. A missing row leaves the previous values in place.
        Property properitem = Config.instance.GetRow(Config.Table.LaternReward, ID);
        if (properitem != null)
        {   
            MonoSingleton<UnionDataManager>.instance.RewardId = properitem.GetProperty<int>(PID.Reward);
            MonoSingleton<UnionDataManager>.instance.Num = properitem.GetProperty<int>(PID.Num);
            MonoSingleton<UnionDataManager>.instance.Completion = properitem.GetProperty<int>(PID.Completion);
        }
    }

    public void CheckKitsPrompt()
    {
        if (MonoSingleton<UnionDataManager>.instance.UnionActivityList[0].UnionActivityclearLevel <=
            MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueLv)
        {
            // When unlocked, exactly one of Prompt and Finished is shown: Prompt while a kit is
            // available, Finished once it is not.
            if (MonoSingleton<PromptManager>.instance.CheckUnionActivitykitsPrompt())
            {
                transform.Find("RoomContainer/ScrollView/WrapUnion/Generals1/Prompt").gameObject.SetActive(true);
                transform.Find("RoomContainer/ScrollView/WrapUnion/Generals1/Finished").gameObject.SetActive(false);
            }
            else
            {
                transform.Find("RoomContainer/ScrollView/WrapUnion/Generals1/Prompt").gameObject.SetActive(false);
                transform.Find("RoomContainer/ScrollView/WrapUnion/Generals1/Finished").gameObject.SetActive(true);

            }
        }
        else
        {
            // A locked kits activity hides both markers.
            transform.Find("RoomContainer/ScrollView/WrapUnion/Generals1/Prompt").gameObject.SetActive(false);
            transform.Find("RoomContainer/ScrollView/WrapUnion/Generals1/Finished").gameObject.SetActive(false);
        }
    }
    public void CheckWinePrompt()
    {
        ReqFactionWineRetMsg WineDataList = MonoSingleton<LeagueDataManage>.instance.LeagueActiveData;
        // Entry 2 of the activity list gates the wine row, so the list needs at least three
        // entries.
        if (MonoSingleton<UnionDataManager>.instance.UnionActivityList[2].UnionActivityclearLevel <= MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueLv)
        {
            // Only the Prompt is set here. UpdatePanel sets Finished from
            // LeagueDataManage.WineIsFinish.
            transform.Find("RoomContainer/ScrollView/WrapUnion/Generals3/Prompt").gameObject.SetActive(MonoSingleton<PromptManager>.instance.CheckUnionActivityWinePrompt());

        }
        else
        {
            transform.Find("RoomContainer/ScrollView/WrapUnion/Generals3/Prompt").gameObject.SetActive(false);
            transform.Find("RoomContainer/ScrollView/WrapUnion/Generals3/Finished").gameObject.SetActive(false);
        }
        // Set whether or not the row is locked. The count of wine units goes over a fixed 3, for
        // example two units read "2/3".
        transform.Find("RoomContainer/ScrollView/WrapUnion/Generals3/Num").GetComponent<UILabel>().text = WineDataList.wine_unit.Count + "/" + 3;
        transform.Find("RoomContainer/ScrollView/WrapUnion/Generals3/Num/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4122);
        
    }
    #endregion
}
