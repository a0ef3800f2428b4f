/*
 * Runs the ladder ranking window: a scrolling ranking list, a 3D model of the selected player,
 * challenge and two daily-action buttons, and a barrage of chat lines drifting across the screen.
 * OnInit wires all buttons and collects the barrage label pool once, OnOpen asks PvpDataManager
 * for ranking and daily-action data and subscribes to its system events, and OnClose removes those
 * same listeners. Server replies come back through the events: KingData feeds the model, the Zan
 * and MoBai events spawn a barrage line and regrey the buttons, and TodayIsClick starts replaying
 * stored barrage entries. Whether the barrage is shown is kept in the PlayerPrefs key "ChatScene"
 * (0 shows it, 1 hides it), and Update moves active labels left and retires them to the pool
 * GetChatObj draws from.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using HeroEraProto;
using UnityEngine;

/// <summary>
/// 竞技场膜拜,排行榜
/// </summary>

public class KingStatue : UIWin
{
    /// <summary>
    /// Set up with the model containers in OnInit, given each challenge reply in KingData and
    /// destroyed in OnClose.
    /// </summary>
    private KingManager m_kingUnitManager = new KingManager();
    private ValvaniaWrapContent WrapContent;
    /// <summary>
    /// Row count last passed to WrapContent.Init; UpdateData compares it with the current list to
    /// choose between a full rebuild and a plain refresh.
    /// </summary>
    private int NowDataNum;
    /// <summary>
    /// Currently selected ranking entry; its IsSelect flag drives the row highlight in
    /// SetGridValue, and the three list buttons refuse to act while it is null.
    /// </summary>
    private RankingListData NowSelectData;
    /// <summary>
    /// Last challenge reply for the selected player; a row click clears it, so Btn1 shows popup
    /// 40102 until KingData delivers the new reply.
    /// </summary>
    private ArenaChallengeReturn fightData;

    private Transform m_BarrageBox;
    private Transform m_BarrageShowPanal;

    /// <summary>
    /// Pool of barrage labels, seeded from the BulletScreen children and grown by GetChatObj when
    /// every label is in use.
    /// </summary>
    private List<Transform> m_BarrageShowList = new List<Transform>();
    /// <summary>
    /// Entries still waiting to be replayed by OpenChatScene; each shown entry is removed and the
    /// list is refilled from the manager once empty.
    /// </summary>
    private List<BulletScreen> ChatDataList = new List<BulletScreen>();
    private UILabel InputText;
    /// <summary>
    /// Placeholder text for the barrage input; the send handler treats it the same as empty input.
    /// </summary>
    private readonly string TipsStr = Config.instance.GetTextById(5172);

    public KingStatue()
    { 
      
    }

    protected override void OnInit()
    {
        base.OnInit();

        // Writes back the stored value, or 0 if absent, so the key always exists afterwards and a
        // first-time player gets the barrage shown.
        PlayerPrefs.SetInt("ChatScene", PlayerPrefs.HasKey("ChatScene") ? PlayerPrefs.GetInt("ChatScene") : 0);

        #region

        UIEventListener.Get(this.transform.Find("CloseBtn").gameObject).onClick = delegate (GameObject obj)
        {
            UIManager.Instance().CloseWindow(WinID.KingStatue);
        };

        Transform BtnList = this.transform.Find("RankingList/BtnList");
        BtnList.Find("Btn4/TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48386);
        BtnList.Find("Btn1/TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48387);
        BtnList.Find("Btn2/TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48388);
        BtnList.Find("Btn3/TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48389);

        // Challenge button: needs a selection and its challenge reply, and compares the first
        // unit's name with the local player's name so the player cannot challenge themself.
        UIEventListener.Get(BtnList.Find("Btn1").gameObject).onClick = delegate (GameObject obj)
        {
            if (NowSelectData == null)
            {
                UITipManager.Instance().ShowPopupsById(40089);
                return;
            }

            if (fightData != null)
            {
                if (fightData.unit_data[0].sname != MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name)
                {
                   MonoSingleton<PvpDataManager>.instance.RankPK(fightData, WinID.KingStatue);

                }
                else
                {
                    UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3145));
                }
            }
            else
            {
                UITipManager.Instance().ShowPopupsById(40102);
            }
        };

        UIEventListener.Get(BtnList.Find("Btn2").gameObject).onClick = delegate (GameObject obj)
        {
            if (NowSelectData == null)
            {
                UITipManager.Instance().ShowPopupsById(40089);
                return;
            }

            // Btn2 and Btn3 send the same request with type 1 or 2 for the selected role;
            // SetBtnChange greys them from ToDayIsZan and ToDayIsMoBai respectively.
            MonoSingleton<PvpDataManager>.instance.ROOTRANK_CS_LEAGUEWEEKAREAN_LIKE(1, NowSelectData.RoleID);
        };

        UIEventListener.Get(BtnList.Find("Btn3").gameObject).onClick = delegate (GameObject obj)
        {
            if (NowSelectData == null)
            {
                UITipManager.Instance().ShowPopupsById(40089);
                return;
            }

            MonoSingleton<PvpDataManager>.instance.ROOTRANK_CS_LEAGUEWEEKAREAN_LIKE(2, NowSelectData.RoleID);
        };



        m_BarrageBox = this.transform.Find("BarrageBox");
        m_BarrageBox.Find("BG/LabelBg/label").GetComponent<UILabel>().text = Config.instance.GetTextById(48390);
        m_BarrageBox.Find("Btn2/TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48391);
        m_BarrageBox.Find("Btn1/TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48540);
        m_BarrageBox.Find("SelectNoMore/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48392);

        InputText = m_BarrageBox.Find("Content").GetComponent<UILabel>();
        InputText.text = TipsStr;
        UIEventListener.Get(m_BarrageBox.Find("SelectNoMore").gameObject).onClick = delegate (GameObject obj)
        {
            OpenOrClose();
        };

        // Send handler order: reject empty or placeholder text, enforce the shared 12-second
        // cooldown, truncate, reject whitespace-only text, replace illegal words, then send.
        // SendTime is stamped before the later checks, so a message rejected for whitespace still
        // starts the cooldown.
        UIEventListener.Get(m_BarrageBox.Find("Btn1").gameObject).onClick = delegate(GameObject obj)
        {
            //发送
              byte[] str = System.Text.Encoding.Default.GetBytes(InputText.text);
            if (string.IsNullOrEmpty(InputText.text) || InputText.text == TipsStr)
            {
                UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3102));
                return;
            }

            if (Time.time - MonoSingleton<PvpDataManager>.instance.SendTime < 12)
            {
                UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(40087));
                return;
            }
            MonoSingleton<PvpDataManager>.instance.SendTime = Time.time;

            // Long input is cut to its first 40 characters when it is 120 or more bytes in the
            // default encoding or over 80 characters; for example a 90-character message is sent
            // as its first 40.
            if (str.Length >= 120 || InputText.text.Length > 80)
            {
                InputText.text = InputText.text.Substring(0, 40);
            }

            string btext = InputText.text;

            if (Config.instance.ContainAllSpace(btext))
            {
                UITipManager.Instance().ShowPopupsById(3102);
                return;
            }
            
            Config.instance.ContainAndReplaceIllegalString(ref btext);
            // A value of 1 means the barrage is hidden; OpenOrClose flips it back on so the sender
            // can see their own line.
            if (PlayerPrefs.GetInt("ChatScene") == 1)
            {
                OpenOrClose();
            }


            MonoSingleton<PvpDataManager>.instance.ROOTRANK_CS_LEAGUEDANMU_SEND(btext);

            // Both the UIInput value and the label are reset, leaving the placeholder visible for
            // the next message.
            InputText.GetComponent<UIInput>().value = string.Empty;
            InputText.text = TipsStr;
        };

        UIEventListener.Get(m_BarrageBox.Find("Btn2").gameObject).onClick = delegate (GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.RecordPanel, null, 4);
        };

        UIEventListener.Get(m_BarrageBox.Find("BG/BackButton").gameObject).onClick = delegate (GameObject obj)
        {
            m_BarrageBox.gameObject.SetActive(false);
        };
        UIEventListener.Get(BtnList.Find("Btn4").gameObject).onClick = delegate (GameObject obj)
        {
            m_BarrageBox.gameObject.SetActive(true);
        };

   

        m_BarrageShowPanal = this.transform.Find("BulletScreen");
        // Every child of BulletScreen joins the pool; GetChatObj clones the first one, so the
        // panel relies on having at least one child.
        for (int i = 0; i < m_BarrageShowPanal.childCount; i++)
        {
            m_BarrageShowList.Add(m_BarrageShowPanal.GetChild(i));
        }

        this.transform.Find("RankingList/ScrollView/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48647);
        WrapContent = this.transform.Find("RankingList/ScrollView/Wrap").GetComponent<ValvaniaWrapContent>();
        // WrapContent calls OnInitializeItem for each visible row, passing the list position as
        // realIndex.
        WrapContent.onInitializeItem = OnInitializeItem;
        #endregion

        #region  模型
        Transform m_UnitListUITra = transform.Find("PanelModel/ModelPosition/UnitList");
        Transform m_NameListUITra = transform.Find("PanelModel/ModelPosition/NameList");
        Transform m_ShadowListUITra = transform.Find("PanelModel/ModelPosition/ShadowList");
        Transform m_EffListUITra = transform.Find("PanelModel/ModelPosition/EffList");
        m_kingUnitManager.Init(m_UnitListUITra.gameObject, m_NameListUITra.gameObject, m_EffListUITra.gameObject);
        #endregion

    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);

        // Labels still active from a previous opening are hidden so stale lines do not reappear.
        for (int i = 0; i < m_BarrageShowList.Count; i++)
        {
            m_BarrageShowList[i].gameObject.SetActive(false);
        }

        m_BarrageBox.gameObject.SetActive(false);
        // The barrage panel and the Select checkmark mirror each other: panel shown for 0,
        // checkmark shown for 1.
        m_BarrageShowPanal.gameObject.SetActive(PlayerPrefs.GetInt("ChatScene") == 0);

        m_BarrageBox.Find("SelectNoMore/Select").gameObject.SetActive(PlayerPrefs.GetInt("ChatScene") == 1);

        MonoSingleton<PvpDataManager>.instance.ROOTRANK_CS_LEAGUEWEEKAREAN_LIKEGET();
        MonoSingleton<PvpDataManager>.instance.AskServerRankData_TianTi();
        // The count comes from whatever list the manager holds right now; when the requested data
        // arrives, the JL_UpdateRankPanal event runs UpdateData to catch up.
        NowDataNum = MonoSingleton<PvpDataManager>.instance.RankList_TianTi.Count;
        
        if (NowDataNum > 0)
        {
            // The top entry is selected by default and its challenge data requested, which later
            // arrives through KingData.
            NowSelectData = MonoSingleton<PvpDataManager>.instance.RankList_TianTi[0];
            MonoSingleton<PvpDataManager>.instance.ROOTPVP_CS_RANKPVPCHALLENGE_REQ(NowSelectData.RoleName, 401);
            NowSelectData.IsSelect = true;
        }
        WrapContent.Init(0, NowDataNum);
        // Each listener added here has a matching removal in OnClose.
        CSystemEventManager.AddEventListener<AllRankType>(ESystemEventType.JL_UpdateRankPanal, UpdateData);
        CSystemEventManager.AddEventListener<ArenaChallengeReturn>(ESystemEventType.TianTiKingData, KingData);
        CSystemEventManager.AddEventListener<string>(ESystemEventType.TianTiKingData_Zan, TianTiKingData_Zan);
        CSystemEventManager.AddEventListener<string>(ESystemEventType.TianTiKingData_MoBai, TianTiKingData_MoBai);
        CSystemEventManager.AddEventListener(ESystemEventType.TianTiKingData_TodayIsClick, TianTiKingData_TodayIsClick);
        SetBtnChange();
    }

    protected override void OnClose()
    {
        base.OnClose();

        CSystemEventManager.RemoveEventListener<AllRankType>(ESystemEventType.JL_UpdateRankPanal, UpdateData);
        CSystemEventManager.RemoveEventListener<ArenaChallengeReturn>(ESystemEventType.TianTiKingData, KingData);
        CSystemEventManager.RemoveEventListener<string>(ESystemEventType.TianTiKingData_Zan, TianTiKingData_Zan);
        CSystemEventManager.RemoveEventListener<string>(ESystemEventType.TianTiKingData_MoBai, TianTiKingData_MoBai);
        CSystemEventManager.RemoveEventListener(ESystemEventType.TianTiKingData_TodayIsClick, TianTiKingData_TodayIsClick);
        // Entries belong to the manager's shared list, so the flag is cleared here or the row
        // would still be highlighted on the next opening.
        if (NowSelectData != null)
        {
            NowSelectData.IsSelect = false;
        }
        m_kingUnitManager.Destroy();
    }

    private void SetBtnChange()
    {
        Transform BtnList = this.transform.Find("RankingList/BtnList");
        // Each button is passed its daily flag compared with 1 and the negation of that result, so
        // Btn2 follows ToDayIsZan and Btn3 follows ToDayIsMoBai.
        Utils.GreyObject(BtnList.Find("Btn2").transform, MonoSingleton<PvpDataManager>.instance.ToDayIsZan == 1, MonoSingleton<PvpDataManager>.instance.ToDayIsZan != 1, true);
        Utils.GreyObject(BtnList.Find("Btn3").transform, MonoSingleton<PvpDataManager>.instance.ToDayIsMoBai == 1, MonoSingleton<PvpDataManager>.instance.ToDayIsMoBai != 1, true);
    }

    /// <summary>
    /// Copies the manager's barrage entries into ChatDataList and starts a replay coroutine; every
    /// call appends another copy and starts another coroutine.
    /// </summary>
    void TianTiKingData_TodayIsClick()//模拟弹幕的时候
    {
        for (int i = 0; i < MonoSingleton<PvpDataManager>.instance.BulletScreenDataList.Count; i++)
        {
            ChatDataList.Add(MonoSingleton<PvpDataManager>.instance.BulletScreenDataList[i]);
        }
        StartCoroutine(OpenChatScene());
        SetBtnChange();
    }

    /// <summary>
    /// Shows the incoming text as a barrage line and regreys the buttons from the updated daily
    /// flags.
    /// </summary>
    void TianTiKingData_MoBai(string str)
    {
        GetChatObj(str);
        SetBtnChange();
    }

    /// <summary>
    /// Also refreshes the rows, because each row displays the entry's like count.
    /// </summary>
    void TianTiKingData_Zan(string str)
    {
        GetChatObj(str);
        SetBtnChange();
        if (WrapContent != null)
        {
            WrapContent.RefreshChildData();
        }
    }

    /// <summary>
    /// The reply is kept for the challenge button, and the first unit's level, icon and name are
    /// copied into a fresh RoleEntity shown with the model.
    /// </summary>
    void KingData(ArenaChallengeReturn msg)
    {
        fightData = msg;
        RoleEntity _roleEntity = new RoleEntity();
        _roleEntity.equipList.Clear();
        _roleEntity.level = msg.unit_data[0].lev;
        _roleEntity.icon = Config.instance.GetRoleIconInId(msg.unit_data[0].icon);
        _roleEntity.name = msg.unit_data[0].sname;
        
        m_kingUnitManager.UpdateShow(msg.unit_data, _roleEntity);
    }


    /// <summary>
    /// The tips label is shown only for an empty list. When the count changed, the old selection is
    /// cleared, the top entry is selected and the list rebuilt. Otherwise the selection is rebound
    /// by RoleName to the matching entry in the current list and marked selected, keeping the old
    /// reference when no name matches.
    /// </summary>
    void UpdateData(AllRankType type = AllRankType.Ranking_Max)
    {
        transform.Find("RankingList/ScrollView/Tips").gameObject.SetActive(MonoSingleton<PvpDataManager>.instance.RankList_TianTi.Count <= 0);
        if (NowDataNum != MonoSingleton<PvpDataManager>.instance.RankList_TianTi.Count)
        {
            if (NowSelectData != null)
            {
                NowSelectData.IsSelect = false;
            }
            NowDataNum = MonoSingleton<PvpDataManager>.instance.RankList_TianTi.Count;

            if (NowDataNum > 0)
            {
                NowSelectData = MonoSingleton<PvpDataManager>.instance.RankList_TianTi[0];
                NowSelectData.IsSelect = true;
                MonoSingleton<PvpDataManager>.instance.ROOTPVP_CS_RANKPVPCHALLENGE_REQ(NowSelectData.RoleName, 401);
            }
            WrapContent.Init(0, NowDataNum);
        }
        else
        {
            if (NowSelectData != null)
            {
                for (int i = 0; i < MonoSingleton<PvpDataManager>.instance.RankList_TianTi.Count; i++)
                {
                    if (MonoSingleton<PvpDataManager>.instance.RankList_TianTi[i].RoleName == NowSelectData.RoleName)
                    {
                        NowSelectData = MonoSingleton<PvpDataManager>.instance.RankList_TianTi[i];
                        NowSelectData.IsSelect = true;
                        break;
                    }
                }
            }

            WrapContent.RefreshChildData();
        }

    }

    void OnInitializeItem(GameObject Obj, int wrapIndex, int realIndex)
    {
        // Guards against WrapContent asking for positions outside the current list.
        if (realIndex >= 0 && realIndex < MonoSingleton<PvpDataManager>.instance.RankList_TianTi.Count)
        {
            // Displayed rank is one-based: realIndex 0 is rank 1.
            SetGridValue(Obj.transform, MonoSingleton<PvpDataManager>.instance.RankList_TianTi[realIndex], realIndex + 1);
        }
    }

    void SetGridValue(Transform Tsf, RankingListData data, int RankIndex)
    {
        Tsf.Find("Click").gameObject.SetActive(data.IsSelect);

        Tsf.Find("Icon").GetComponent<UISprite>().spriteName = data.Ranking_IconString;
        Tsf.Find("Icon/IconBg/VIP_Lv").GetComponent<UILabel>().text = ("V" + data.Ranking_VipLv);

        Tsf.Find("Name").GetComponent<UILabel>().text = data.Ranking_Name;

        Tsf.Find("LeagueName").GetComponent<UILabel>().text = data.Ranking_NameTwo;
        Tsf.Find("CombatEffectiveness/Value").GetComponent<UILabel>().text = data.Ranking_Value.ToString();

        Tsf.Find("Zan/Value").GetComponent<UILabel>().text = data.Ranking_Nlove.ToString();

        // All rank markers are hidden first, then exactly one is shown: ranks 1 to 3 use sprites
        // "Ranking_icon_nub1" to "Ranking_icon_nub3", and later ranks use a number label, so
        // realIndex 4 shows "5".
        Transform TraRankMonitor = Tsf.Find("RankManage");
        for (int i = 0; i < TraRankMonitor.childCount; i++)
        {
            TraRankMonitor.GetChild(i).gameObject.SetActive(false);
        }
        if (RankIndex <= 3 && RankIndex >= 1)
        {
            UISprite Rank_Sprite = TraRankMonitor.Find("Rank_Sprite").GetComponent<UISprite>();
            Rank_Sprite.gameObject.SetActive(true);
            Rank_Sprite.spriteName = "Ranking_icon_nub" + RankIndex;
        }
        else
        {
            UILabel Rank_Label = TraRankMonitor.Find("Rank_Label").GetComponent<UILabel>();
            Rank_Label.gameObject.SetActive(true);
            Rank_Label.text = (RankIndex).ToString();
        }

        // The handler is replaced each time the row is rebound, so it always captures the entry
        // currently in that row.
        UIEventListener.Get(Tsf.gameObject).onClick = delegate (GameObject obj)
        {
            if (NowSelectData == data)
            {
                return;
            }


            // Btn3 is visible only when the clicked entry has the same RoleName as the top-ranked
            // entry.
            transform.Find("RankingList/BtnList/Btn3").gameObject.SetActive(data.RoleName == MonoSingleton<PvpDataManager>.instance.RankList_TianTi[0].RoleName);
            // Relies on an existing selection, which OnOpen or UpdateData sets whenever the list
            // has rows to click.
            NowSelectData.IsSelect = false;
            data.IsSelect = true;
            NowSelectData = data;
            // Clearing the old challenge reply stops Btn1 from challenging the previous player
            // before the new reply arrives.
            fightData = null;
            WrapContent.RefreshChildData();
            MonoSingleton<PvpDataManager>.instance.ROOTPVP_CS_RANKPVPCHALLENGE_REQ(data.RoleName, 401);

        };//显示面板
    }


    /// <summary>
    /// Replays barrage entries forever: shows one at a random index, waits a random 2 to 5 seconds,
    /// removes it, and refills from the manager once the list runs out. While both lists are empty
    /// it polls every 0.1 seconds.
    /// </summary>
    IEnumerator OpenChatScene()
    {
        float time = UnityEngine.Random.Range(2f, 5f);
        int index = UnityEngine.Random.Range(0, ChatDataList.Count - 1);
        while (true)
        {
            if (ChatDataList.Count > 0)
            {
                GetChatObj(ChatDataList[index].GetBulletScreenData());
                yield return new WaitForSeconds(time);
                ChatDataList.RemoveAt(index);
                if (ChatDataList.Count <= 0)
                {
                    for (int i = 0; i < MonoSingleton<PvpDataManager>.instance.BulletScreenDataList.Count; i++)
                    {
                        ChatDataList.Add(MonoSingleton<PvpDataManager>.instance.BulletScreenDataList[i]);
                    }
                }
                time = UnityEngine.Random.Range(2f, 5f);
                index = UnityEngine.Random.Range(0, ChatDataList.Count - 1);
            }
            else
            {
                for (int i = 0; i < MonoSingleton<PvpDataManager>.instance.BulletScreenDataList.Count; i++)
                {
                    ChatDataList.Add(MonoSingleton<PvpDataManager>.instance.BulletScreenDataList[i]);
                }
                yield return new WaitForSeconds(0.1f);
            }
        }
    }

    /// <summary>
    /// Flips the Select checkmark, shows the barrage panel exactly when the checkmark is off, and
    /// saves 1 or 0 to "ChatScene". When the barrage is being shown again, every pooled label is
    /// hidden first so old lines do not resume mid-screen.
    /// </summary>
    void OpenOrClose()
    {
        GameObject Senconds = m_BarrageBox.Find("SelectNoMore/Select").gameObject;
        Senconds.SetActive(!Senconds.activeSelf);
        m_BarrageShowPanal.gameObject.SetActive(!Senconds.activeSelf);
        PlayerPrefs.SetInt("ChatScene", Senconds.activeSelf ? 1 : 0);
        if (!Senconds.activeSelf)
        {
            for (int i = 0; i < m_BarrageShowList.Count; i++)
            {
                m_BarrageShowList[i].gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 显示弹幕
    /// </summary>
    /// <param name="content"></param>
    void GetChatObj(string content)//弹幕拿没有使用的
    {
        GameObject nowchat = null;
        for (int i = 0; i < m_BarrageShowList.Count; i++)
        {
            if (!m_BarrageShowList[i].gameObject.activeSelf)
            {
                nowchat = m_BarrageShowList[i].gameObject;
                break;
            }
        }
        if (nowchat == null)
        {
            nowchat = Instantiate(m_BarrageShowList[0].gameObject, m_BarrageShowPanal, false) as GameObject;
            m_BarrageShowList.Add(nowchat.transform);
        }
        nowchat.GetComponent<UILabel>().text = content;
        nowchat.transform.localPosition = new Vector3(1300, UnityEngine.Random.Range(-350f, 450f), 0);
        nowchat.gameObject.SetActive(true);


    }

    /// <summary>
    /// Each active label moves along its own negative x axis by 0.32 units per second and is
    /// deactivated once its local x reaches -1420, which returns it to the pool.
    /// </summary>
    void Update()
    {
        for (int i = 0; i < m_BarrageShowList.Count; i++)
        {
            if (m_BarrageShowList[i].gameObject.activeSelf)
            {
                m_BarrageShowList[i].Translate(new Vector3(-0.32f * Time.deltaTime, 0f, 0f));
                if (m_BarrageShowList[i].localPosition.x <= -1420)
                {
                    m_BarrageShowList[i].gameObject.SetActive(false);
                }
            }
        }
    }
}
