/*
 * Drives a cross-server city battle window for one city: it shows the city's ownership, reward and
 * rankings, the city NPC's health, the player lists, and up to seven 3D models each for defenders
 * and attackers, and it sends attack, defend, purchase and garrison-city requests through
 * CountryBattleManage. OnInit runs once to find child transforms, set static text and wire the
 * fixed buttons. OnOpen and the HarrPanelUpdate event both take a CityData into m_CityData and run
 * the same refresh chain: SetCityInfo, SetNpcData, SetPlayerData, BtnShow, ModelShow,
 * UpDateAggressionPanel and OpenCityPanel. Most of the state is read from and written back to the
 * shared CountryBattleManage.instance.MyData and to the CityData object itself, so the countdown
 * callbacks and later refreshes see the changes made here.
 */
using System.Collections.Generic;
using UnityEngine;

public class HarryPanel : UIWin
{
    /// <summary>
    /// Selects which stat a player-list row shows: AttHP on the online tab and DefenseHP otherwise.
    /// OnInit's tab handlers set it, and SetPlayerData does not reset it.
    /// </summary>
    private PlayerListType PlayListType;
    Transform m_Att;
    /// <summary>
    /// The list the player-info scroll view is bound to. It points at either
    /// m_CityData.RealDataList or m_CityData.OnlineDataList, not at a copy, so changes to the city
    /// data show up on the next redraw.
    /// </summary>
    List<PlayerInfoData> TempList = new List<PlayerInfoData>();
    /// <summary>
    /// Model holders for the seven attacker slots and, on the next line, the seven defender slots.
    /// They start as null, and DelModel fills every entry before ModelShow and DrawAttPalyer call
    /// DeleteModel on them.
    /// </summary>
    JL_StairModel[] m_AttModels = new JL_StairModel[7];
    JL_StairModel[] m_DefModels = new JL_StairModel[7];
    /// <summary>
    /// The garrison slot, 1 or 2, that the city chooser is picking for. It is set by the BtnChange
    /// handlers and read when a candidate city is clicked.
    /// </summary>
    int ChooseType;
    /// <summary>
    /// Slot transforms "AttackList/Attack1".."Attack7" and "DefenseList/Defense1".."Defense7". The
    /// index matches m_AttModels and m_DefModels.
    /// </summary>
    Transform[] AttPlayModel = new Transform[7];
    Transform[] DefPlayModel = new Transform[7];
    /// <summary>
    /// Holds the NPC model under "NPC/Model". SetNpcData deletes it and replaces it on each
    /// refresh, so only one NPC model is alive at a time.
    /// </summary>
    JL_StairModel ModelArr = new JL_StairModel();

    UILabel m_RemainTime;

    Transform m_MirrorBtn;
    Transform m_BtnSet;

    #region 选择城市
    /// <summary>
    /// The city being shown. Every refresh method reads it, and OpenCityPanel's timer callbacks and
    /// SetNpcData write some of its fields back.
    /// </summary>
    CityData m_CityData;
    Transform m_ChoosePanl;
    Transform m_ChooseSet;
    ValvaniaWrapContent WrapContent_OnlinePlay;
    ValvaniaWrapContent m_ChooseWrap;
    /// <summary>
    /// Candidate cities for the garrison chooser, rebuilt by ChoosePanel and read by the wrap item
    /// callback.
    /// </summary>
    List<CityData> SelectCityData = new List<CityData>();
    Transform PlayerInfo;
    #endregion

    #region 初始化
    /// <summary>
    /// Runs once, before any OnOpen. It caches transforms, fills labels with localized text by id,
    /// finds the 7 attacker and 7 defender slot transforms, and attaches the handlers for the
    /// buttons that do not depend on the city.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        transform.Find("Set/MainContainer/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48605);
        m_ChoosePanl = transform.Find("SetChoose");
        m_ChooseSet = transform.Find("Set");
        m_ChooseSet.Find("MainContainer/Tips/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48913);
        m_BtnSet = transform.Find("BoxBtn/BtnShop");
        m_BtnSet.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48605);
        m_MirrorBtn = transform.Find("BoxBtn/Mirror");
        m_Att = transform.Find("ATT");
        m_ChooseWrap = m_ChoosePanl.Find("Scroll View/Warp").GetComponent<ValvaniaWrapContent>();
        m_RemainTime = transform.Find("ATT/ATTCD/CD").GetComponent<UILabel>();
        (m_RemainTime.transform.Find("Tips").GetComponent<UILabel>()).text = Config.instance.GetTextById(48746);
        transform.Find("SetChoose/MainContainer/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5105);
        (m_ChooseSet.Find("MainContainer/Choose1/BtnChange/BtnName")).GetComponent<UILabel>().text = Config.instance.GetTextById(5028);
        (m_ChooseSet.Find("MainContainer/Choose1/BtnDismiss/BtnName")).GetComponent<UILabel>().text = Config.instance.GetTextById(48469);
        (m_ChooseSet.Find("MainContainer/Choose2/BtnChange/BtnName")).GetComponent<UILabel>().text = Config.instance.GetTextById(5028);
        (m_ChooseSet.Find("MainContainer/Choose2/BtnDismiss/BtnName")).GetComponent<UILabel>().text = Config.instance.GetTextById(48469);

        (m_ChooseSet.Find("MainContainer/City/Tips")).GetComponent<UILabel>().text = Config.instance.GetTextById(5119);
        (transform.Find("Info/CityInfo2/Tips")).GetComponent<UILabel>().text = Config.instance.GetTextById(5095);
        (transform.Find("Info/CityInfo2/Tech")).GetComponent<UILabel>().text = Config.instance.GetTextById(5096);

        PlayerInfo = transform.Find("PlayerInfo");

        for (int i = 0; i < DefPlayModel.Length; i++)
        {
            // The slot names are 1-based, so index 0 maps to "Defense1".
            DefPlayModel[i] = transform.Find("DefenseList/Defense" + (i + 1));
        }

        for (int i = 0; i < AttPlayModel.Length; i++)
        {
            AttPlayModel[i] = transform.Find("AttackList/Attack" + (i + 1));
        }

        // The help button opens the question panel with a fixed content id.
        UIEventListener.Get(transform.Find("BtnHelp").gameObject).onClick = delegate (GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, 39266);
        };

        UIEventListener.Get(transform.Find("BtnChat").gameObject).onClick = delegate (GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.Talk_Button, null, (int)ChatType.CampBattle, 2);
        };

        Transform t = transform.Find("BoxBtn");
        (t.Find("BtnRecord/BtnName")).GetComponent<UILabel>().text = Config.instance.GetTextById(48711);
        // Asks the server for the record data and then opens the record window in mode 3. The
        // window shows whatever the reply fills in.
        UIEventListener.Get(t.Find("BtnRecord").gameObject).onClick = delegate (GameObject obj)
        {
            CountryBattleManage.instance.CROSS_SERVER_CS_REQCROSSRECORD();
            UIManager.Instance().OpenWindow(WinID.RecordPanel, null, 3);
        };

        (t.Find("BtnRank/BtnName")).GetComponent<UILabel>().text = Config.instance.GetTextById(5066);
        // Requests rank list type 2, page 0, and opens the rank panel with the same two arguments.
        UIEventListener.Get(t.Find("BtnRank").gameObject).onClick = delegate (GameObject obj)
        {
            CountryBattleManage.instance.CROSS_SERVER_CS_REQCROSSRANKLIST(2, 0);
            UIManager.Instance().OpenWindow(WinID.CountryRankPanel, null, 2, 0);
        };


        // A local captured by the toggle closure, so the open/closed state lives only in that
        // delegate. It flips on each click and moves the panel to x=705 (open) or x=1140 (closed).
        bool IsOpen = false;
        UIEventListener.Get(PlayerInfo.Find("Btn").gameObject).onClick = delegate (GameObject obj)
        {
            TweenPosition.Begin(PlayerInfo.gameObject, 0.5f, !IsOpen ? new Vector3(705, 150, 0) : new Vector3(1140, 150, 0));
            IsOpen = !IsOpen;
        };
        PlayerInfo.Find("Btn1/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(4381);
        UIEventListener.Get(PlayerInfo.Find("Btn1").gameObject).onClick = delegate (GameObject obj)
        {
            // Defender tab. It rebinds the list to RealDataList, switches the stat column to
            // DefenseHP and restarts the wrap at index 0 with the new count. The selected markers
            // are swapped by hand.
            TempList = m_CityData.RealDataList;
            PlayListType = PlayerListType.DefendType;
            WrapContent_OnlinePlay.Init(0, TempList.Count);
            PlayerInfo.Find("Btn1/selected").gameObject.SetActive(true);
            PlayerInfo.Find("Btn2/selected").gameObject.SetActive(false);
        };

        PlayerInfo.Find("Btn2/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(4063);
        UIEventListener.Get(PlayerInfo.Find("Btn2").gameObject).onClick = delegate (GameObject obj)
        {
            // Online tab. It uses the same steps as the defender tab with OnlineDataList and
            // AttHP.
            TempList = m_CityData.OnlineDataList;
            PlayListType = PlayerListType.OnlinePlayType;
            WrapContent_OnlinePlay.Init(0, TempList.Count);
            PlayerInfo.Find("Btn1/selected").gameObject.SetActive(false);
            PlayerInfo.Find("Btn2/selected").gameObject.SetActive(true);
        };

        //Ui层 增加返回时的货币
        var texture = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
        // Adds a currency bar for cross-server money and diamonds to this window. Its back
        // callback returns to the country battle panel, closes this window by its ID and asks the
        // server to refresh the cross info.
        List<CurrencyData> _dataList = new List<CurrencyData>();
        _dataList.Add(new CurrencyData(CurrencyType.CrossMoney));
        _dataList.Add(new CurrencyData(CurrencyType.Diamond));
        GameObject _tempObj = Object.Instantiate(texture);
        _tempObj.transform.SetParent(transform, false);
        _tempObj.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(48537), _dataList, delegate ()
        {
            UIManager.Instance().OpenWindow(WinID.CountryBattlePanel, null, false);
            UIManager.Instance().CloseWindow(ID);
            CountryBattleManage.instance.CROSS_SERVER_CS_REQCROSSINFO();
        });
    }
    /// <summary>
    /// args[0] must be the CityData and args[1] an int flag. A flag of 0 calls GreyObject with
    /// (true, false) on the attack button; any other value calls it with (false, true).
    /// </summary>
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        int IsAtt = (int)args[1];
        if (IsAtt == 0)
        {
            Utils.GreyObject(m_Att.Find("ATTButton"), true, false);
        }
        else
        {
            Utils.GreyObject(m_Att.Find("ATTButton"), false, true);
        }

        // Both garrison sub-panels are hidden on every open, so an earlier choice dialog does not
        // stay visible.
        m_ChoosePanl.gameObject.SetActive(false);
        m_ChooseSet.gameObject.SetActive(false);

        // m_CityData must be set before the refresh chain, since every following call reads it.
        m_CityData = (CityData)args[0];
        SetCityInfo();
        SetNpcData();
        SetPlayerData();
        BtnShow();
        ModelShow();
        UpDateAggressionPanel();
        OpenCityPanel();

        // These listeners are removed in OnClose with the same delegates. Any new listener added
        // here needs a matching removal there.
        CSystemEventManager.AddEventListener(ESystemEventType.OpenCityPanel, OpenCityPanel);
        CSystemEventManager.AddEventListener<CityData, int>(ESystemEventType.HarrPanelUpdate, HarrPanelUpdate);

        // One delayed call, 1.5 seconds after opening. It asks for fresh city info only if the
        // attack button's collider is still disabled.
        Invoke("UpdateHarryPanel", 1.5f);
    }
    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveEventListener(ESystemEventType.OpenCityPanel, OpenCityPanel);
        CSystemEventManager.RemoveEventListener<CityData, int>(ESystemEventType.HarrPanelUpdate, HarrPanelUpdate);
    }
    #endregion

    /// <summary>
    /// Handles the server push with new city data. It matches OnOpen's refresh except that the
    /// attack button is always passed (false, true), and the int argument is not used.
    /// </summary>
    private void HarrPanelUpdate(CityData data, int Type)
    {
        Utils.GreyObject(m_Att.Find("ATTButton"), false, true);
        m_ChoosePanl.gameObject.SetActive(false);
        m_ChooseSet.gameObject.SetActive(false);

        m_CityData = data;
        SetCityInfo();
        SetNpcData();
        SetPlayerData();
        BtnShow();
        ModelShow();
        UpDateAggressionPanel();
        OpenCityPanel();
    }

    /// <summary>
    /// Does nothing if the window has since closed. Otherwise a disabled BoxCollider on the attack
    /// button triggers a city info request for NowOpenCityID with argument 1.
    /// </summary>
    public void UpdateHarryPanel()
    {
        if (UIManager.Instance().IsOpen(WinID.HarryPanel))
        {
            if (m_Att.Find("ATTButton").GetComponent<BoxCollider>().enabled == false)
            {
                CountryBattleManage.instance.CROSS_SERVER_CS_REQCITYINFO(CountryBattleManage.instance.NowOpenCityID, 1);
            }
        }
    }

    #region 城市信息
    /// <summary>
    /// Fills the "Info" block with the city name, owner and country type, the three-country line,
    /// the reward with bonuses, the damage ranking or aggression value, and sets whether the attack
    /// button and counter show.
    /// </summary>
    void SetCityInfo()
    {
        Transform m_CityInfo = transform.Find("Info");
        (m_CityInfo.Find("CityName")).GetComponent<UILabel>().text = m_CityData.Name;

        (m_CityInfo.Find("CityName/Country")).GetComponent<UILabel>().text =
            string.Format("[01FFC0]{0}[-] [FFE200]{1}[-]", m_CityData.CountryName, CountryBattleManage.instance.GetCountryType(m_CityData.CityType));

        (m_CityInfo.Find("CityInfo1/Tips")).GetComponent<UILabel>().text = Config.instance.GetTextById(5094);
        (m_CityInfo.Find("CityInfo1/Country")).GetComponent<UILabel>().text
            = string.Format(Config.instance.GetTextById(5122), CountryBattleManage.instance.GetCountryByID(m_CityData, 1), CountryBattleManage.instance.GetCountryByID(m_CityData, 2), CountryBattleManage.instance.GetCountryByID(m_CityData, 3));

        // IsShow turns false only when the reward item exists but no tech row matches this
        // country's city count. In that case CityInfo3 or CityInfo4 is hidden as well.
        bool IsShow = true;
        // The tech row is keyed by the result of GetMyCityNum(0). If the reward item lookup
        // returns null, the CityInfo2 block is left as it was.
        int LevelId = CountryBattleManage.instance.GetMyCityNum(0);
        var item = ShopDataManager.instance.GetItemData(m_CityData.Reward[0]);
        if (item != null)
        {
            CnTech cnTech = null;
            if (CountryBattleManage.instance.CnTechDictionary.TryGetValue(LevelId, out cnTech))
            {
                m_CityInfo.Find("CityInfo2").gameObject.SetActive(true);
                CountryOfficeData officeData = null;
                // Finds the office entry whose Id matches the player's OfficeId. If there is no
                // match, CityInfo2 is shown but its labels and item are not updated.
                int index = CountryBattleManage.instance.OfficeList.FindIndex((CountryOfficeData x) =>
                {
                    return x.Id == CountryBattleManage.instance.MyData.OfficeId;
                });
                if (index >= 0)
                {
                    officeData = CountryBattleManage.instance.OfficeList[index];
                }

                if (officeData != null)
                {
                    (m_CityInfo.Find("CityInfo2/Tips")).GetComponent<UILabel>().text = Config.instance.GetTextById(5095);
                    (m_CityInfo.Find("CityInfo2/Tech")).GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(5096), officeData.AddResource, cnTech.ResourceAdd);
                    m_CityInfo.Find("CityInfo2/Item").gameObject.SetActive(true);
                    m_CityInfo.Find("CityInfo2/Item").GetComponent<UISprite>().spriteName = item.ItemIcon;
                    // Applies both percentage bonuses additively to the base reward and truncates.
                    // For example, Reward[1]=200, ResourceAdd=50 and AddResource=25 give
                    // 200*(1+0.5+0.25)=350, followed by the unit text.
                    m_CityInfo.Find("CityInfo2/Item/Num").GetComponent<UILabel>().text = (int)(m_CityData.Reward[1] * (1 + cnTech.ResourceAdd / 100f + officeData.AddResource / 100f)) + Config.instance.GetTextById(48910);
                }
            }
            else
            {
                IsShow = false;
                m_CityInfo.Find("CityInfo2").gameObject.SetActive(false);
            }
        }

        // Neutral cities and HQ cities show the top-three damage table (CityInfo3). Every other
        // city shows the aggression value (CityInfo4).
        if (m_CityData.AffiliationCountry == (int)CountryMap.Other || m_CityData.CityType == (int)CountryCityType.HQ)
        {
            m_CityInfo.Find("CityInfo3").gameObject.SetActive(IsShow);
            m_CityInfo.Find("CityInfo4").gameObject.SetActive(false);
            (m_CityInfo.Find("CityInfo3/Tips")).GetComponent<UILabel>().text = Config.instance.GetTextById(5097);

            (m_CityInfo.Find("CityInfo3/Tips1")).GetComponent<UILabel>().text = Config.instance.GetTextById(5098);
            // Reads DiamageValueList[0..2], so that list must hold at least three entries for
            // these cities.
            for (int i = 0; i < 3; i++)
            {
                var ins = m_CityInfo.Find("CityInfo3/Harm" + (i + 1));
                (ins).GetComponent<UILabel>().text = m_CityData.DiamageValueList[i].value.ToString();
                (ins.Find("Num")).GetComponent<UILabel>().text = CountryBattleManage.instance.GetCountryName(m_CityData.DiamageValueList[i].country);
            }
        }
        else
        {
            m_CityInfo.Find("CityInfo3").gameObject.SetActive(false);
            m_CityInfo.Find("CityInfo4").gameObject.SetActive(IsShow);
            (m_CityInfo.Find("CityInfo4/Tips")).GetComponent<UILabel>().text = Config.instance.GetTextById(5099);
            (m_CityInfo.Find("CityInfo4/Num")).GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4405), m_CityData.CountryMap != CountryBattleManage.instance.MyData.MyCountryType ? m_CityData.AggressionEnemy.ToString() : m_CityData.AggressionMy.ToString());
        }

        // The attack button and counter are shown as soon as one border city belongs to the
        // player's country, or if this city is the player's own. Otherwise each pass hides them.
        // With an empty BorderCity array nothing changes, and the previous visibility stays.
        for (int i = 0; i < m_CityData.BorderCity.Length; i++)
        {
            CityData temp = CountryBattleManage.instance.GetCity(m_CityData.BorderCity[i]);
            if (temp.AffiliationCountry == CountryBattleManage.instance.MyData.MyCountryType)
            {
                transform.Find("ATT/ATTButton").gameObject.SetActive(true);
                transform.Find("ATT/Times").gameObject.SetActive(true);
                break;
            }
            else if (m_CityData.AffiliationCountry == CountryBattleManage.instance.MyData.MyCountryType)
            {
                transform.Find("ATT/ATTButton").gameObject.SetActive(true);
                transform.Find("ATT/Times").gameObject.SetActive(true);
                break;
            }
            else
            {
                transform.Find("ATT/ATTButton").gameObject.SetActive(false);
                transform.Find("ATT/Times").gameObject.SetActive(false);
            }
        }
    }
    #endregion

    #region NPC信息
    /// <summary>
    /// Loads the city NPC's model and fills its health bar. It returns early if the NPC row or its
    /// monster row is missing. A missing tech row for GetMyCityNum(0) is only logged.
    /// </summary>
    void SetNpcData()
    {
        NpcData npcData = CountryBattleManage.instance.GetNpcData(m_CityData.CityId);
        CnTech cnTech = CountryBattleManage.instance.GetTech(CountryBattleManage.instance.GetMyCityNum(0));
        if (cnTech == null)
        {
            Debug.LogError("科技数据错误");
        }
        if (npcData == null)
        {
            Debug.LogError("Npc配置表读取失败");
            return;
        }
        Property PRO_NPC = Config.Instance.GetRow(Config.Table.monster, npcData.NpcBossID);
        if (PRO_NPC == null)
        {
            Debug.LogError("Npc配置表读取失败");
            return;
        }

        // The old model must be deleted before the new holder replaces it, or the earlier model
        // would stay under NPC/Model.
        ModelArr.DeleteModel();
        ModelArr = new JL_StairModel();
        ModelArr.LoadModel(PRO_NPC.GetProperty<int>(PID.Model), transform.Find("NPC/Model"), GamePoolType.ShowModel, 55, true);

        // The health multiplier comes from the tech row for the owning country's city count, not
        // the player's country.
        int MyNum = CountryBattleManage.instance.GetMyCityNum(m_CityData.AffiliationCountry);
        float value = CountryBattleManage.instance.GetTech(MyNum).NpcHp;
        if (CountryBattleManage.instance.GetCity(m_CityData.CityId).AffiliationCountry == (int)CountryMap.Other)
        {
            // For a neutral city, NowNpcHp is a percentage of NpcBossHp, so the slider works out
            // to NowNpcHp/100. For example, NowNpcHp=40 and NpcBossHp=5000 show 0.4 and
            // "2000/5000".
            transform.Find("NPC/Hp").GetComponent<UISlider>().value = ((m_CityData.NowNpcHp / 100f) * npcData.NpcBossHp) / npcData.NpcBossHp;
            transform.Find("NPC/Hp/EXP").GetComponent<UILabel>().text = (int)((m_CityData.NowNpcHp / 100f) * npcData.NpcBossHp) + "/" + npcData.NpcBossHp;
            transform.Find("NPC/Name").GetComponent<UILabel>().text = PRO_NPC.GetProperty<string>(PID.Name);

        }
        else
        {
            // CityState 100 shows the sign and sets the shared city data's NowNpcHp to 0, so the
            // bar below shows empty.
            transform.Find("NPC/Sign").gameObject.SetActive(m_CityData.CityState == 100);
            if (m_CityData.CityState == 100)
            {
                transform.Find("NPC/Sign").gameObject.SetActive(true);
                m_CityData.NowNpcHp = 0;
            }
            // For an owned city, the maximum HP is CountryBossHp scaled by (1 + tech NpcHp), and
            // NowNpcHp is a percentage of that. For example, 1000 with NpcHp 0.5 gives 1500, and
            // NowNpcHp=40 shows "600/1500" at 0.4.
            int mHp = (int)(npcData.CountryBossHp * value + npcData.CountryBossHp);
            int mNowHp = (int)((m_CityData.NowNpcHp / 100f) * mHp);
            transform.Find("NPC/Hp").GetComponent<UISlider>().value = (float)(mNowHp) / mHp;
            transform.Find("NPC/Hp/EXP").GetComponent<UILabel>().text = mNowHp + "/" + mHp;
            transform.Find("NPC/Name").GetComponent<UILabel>().text = PRO_NPC.GetProperty<string>(PID.Name);
        }
    }
    #endregion

    #region 玩家信息
    /// <summary>
    /// Resets the player-info drawer to its closed x=1140 position and to the defender tab. It
    /// binds the wrap's item callback and initializes the wrap with the defender count.
    /// </summary>
    void SetPlayerData()
    {
        PlayerInfo.Find("StaticObject/Title/TitleName1").GetComponent<UILabel>().text = Config.instance.GetTextById(5067);
        PlayerInfo.Find("StaticObject/Title/TitleName2").GetComponent<UILabel>().text = Config.instance.GetTextById(5091);
        PlayerInfo.Find("StaticObject/Title/TitleName3").GetComponent<UILabel>().text = Config.instance.GetTextById(5100);
        TweenPosition.Begin(PlayerInfo.gameObject, 0.5f, new Vector3(1140, 150, 0));
        WrapContent_OnlinePlay = PlayerInfo.Find("Scroll View/Wrap").GetComponent<ValvaniaWrapContent>();
        // The wrap calls this for each visible row. The callback reads TempList when it runs, so
        // later tab switches only need to reassign TempList and Init.
        WrapContent_OnlinePlay.onInitializeItem = OnlinePlayWarpContent;
        TempList = m_CityData.RealDataList;
        PlayerInfo.Find("Btn1/selected").gameObject.SetActive(true);
        PlayerInfo.Find("Btn2/selected").gameObject.SetActive(false);

        WrapContent_OnlinePlay.Init(0, TempList.Count);

    }
    void OnlinePlayWarpContent(GameObject go, int warpIndex, int realIndex)
    {
        // The wrap may ask for indexes outside the current list, for example after the list
        // shrinks. Those rows are left unchanged rather than throwing.
        if (realIndex >= 0 && realIndex < TempList.Count)
        {
            SetOnlinePlayWrapValue(go.transform, TempList[realIndex]);
        }
    }

    /// <summary>
    /// Fills one row with the name, the "x"-prefixed HP count for the active tab and the country
    /// name.
    /// </summary>
    void SetOnlinePlayWrapValue(Transform T, PlayerInfoData data)
    {
        T.Find("Name").GetComponent<UILabel>().text = data.RoleName;
        T.Find("Point").GetComponent<UILabel>().text = "x" + (PlayListType == PlayerListType.OnlinePlayType ? data.AttHP : data.DefenseHP);
        T.Find("Country").GetComponent<UILabel>().text = CountryBattleManage.instance.GetCountryName(data.CountryType);
    }
    #endregion

    #region 攻防玩家显示
    /// <summary>
    /// Starts or reconnects the revive countdown that drives the ATTCD label. It then refreshes the
    /// action-button text and the cooldown display. The defender timer id is kept in
    /// MyData.CityTimeId, and the attacker timer id is kept in MyData.AttRemainTime.
    /// </summary>
    void OpenCityPanel()
    {
        // The player's own city uses the defender flow. Any other city uses the attacker flow.
        if (m_CityData.AffiliationCountry == CountryBattleManage.instance.MyData.MyCountryType)         //防守方界面
        {
            if (CountryBattleManage.instance.MyData.DefRemainTime > 0)
            {
                // No timer id stored yet means none has been made for this death. A new countdown
                // then runs from DieTime (converted to local time, in seconds) to DieTime +
                // DefenseResurgence. For example, a begin of 1000 and a resurgence of 300 count to
                // 1300.
                if (CountryBattleManage.instance.MyData.CityTimeId <= 0)
                {
                    double BeginTime = CGameTimer.instance.DateTimeToSeconds(CGameTimer.instance.ConvertUtcToLocalTime(CountryBattleManage.instance.MyData.DieTime));
                    double Now = CGameTimer.instance.ServerCurTime;

                    CountdownData TimerData = new CountdownData(BeginTime, Now, BeginTime + CountryBattleManage.instance.CountryData.DefenseResurgence, m_RemainTime, () =>
                    {
                        // When the countdown ends, it clears the death time, cooldown and timer id
                        // so the next open starts clean. It then redraws the models and cooldown
                        // state.
                        CountryBattleManage.instance.MyData.DieTime = 0;
                        CountryBattleManage.instance.MyData.DefRemainTime = 0;
                        CountryBattleManage.instance.MyData.CityTimeId = 0;
                        RemainTime();
                    });

                    // Stores the timer id so later opens take the else branch and only rebind the
                    // label and callback instead of adding a second countdown.
                    CountryBattleManage.instance.MyData.CityTimeId = TimerData.TimeOnlyID;
                    C_GameTimer.instance.AddCountdownData(TimerData, true);
                }
                else
                {
                    // Reattaches the existing countdown to this window's label, with the same
                    // completion steps as a new timer.
                    C_GameTimer.instance.UpdateCountdownData(CountryBattleManage.instance.MyData.CityTimeId, m_RemainTime, () =>
                     {
                         CountryBattleManage.instance.MyData.DieTime = 0;
                         CountryBattleManage.instance.MyData.DefRemainTime = 0;
                         CountryBattleManage.instance.MyData.CityTimeId = 0;
                         RemainTime();
                     });
                }

            }

        }
        else                                                                                               //攻击方界面
        {
            // m_CityData.AttRemainTime marks that the attacker is down in this city.
            // MyData.AttRemainTime holds the timer id, and 0 or less means no timer exists yet.
            if (m_CityData.AttRemainTime > 0)                                                              //Model 死亡计时
            {
                if (CountryBattleManage.instance.MyData.AttRemainTime <= 0)
                {
                    // Builds a countdown from 0 to AttackResurgence seconds, using a different
                    // constructor from the defender timer.
                    CountdownData TimerData = new CountdownData(0d, (double)CountryBattleManage.instance.CountryData.AttackResurgence, m_RemainTime, () =>
                    {
                        // When it ends, it clears both cooldown fields and restores the player's
                        // own entry in OnlineDataList, matched by RoleId and server id, to RoleHP
                        // 100, so DrawAttPalyer no longer sets it to 0.
                        m_CityData.AttRemainTime = 0;
                        CountryBattleManage.instance.MyData.AttRemainTime = 0;
                        for (int i = 0; i < m_CityData.OnlineDataList.Count; i++)
                        {
                            if (m_CityData.OnlineDataList[i].RoleId == CPlayerDataManger.instance.AttributeData.Id && m_CityData.OnlineDataList[i].Server_id == CountryBattleManage.instance.MyData.MyServerID)
                            {
                                m_CityData.OnlineDataList[i].RoleHP = 100;
                                break;
                            }
                        }
                        RemainTime();
                    });

                    // The timer id is stored in the AttRemainTime field. A positive value there
                    // means the timer is already running on a later open.
                    CountryBattleManage.instance.MyData.AttRemainTime = TimerData.TimeOnlyID;
                    C_GameTimer.instance.AddCountdownData(TimerData, true);
                }
                else
                {
                    C_GameTimer.instance.UpdateCountdownData(CountryBattleManage.instance.MyData.AttRemainTime, m_RemainTime, () =>
                     {
                         m_CityData.AttRemainTime = 0;
                         CountryBattleManage.instance.MyData.AttRemainTime = 0;
                         for (int i = 0; i < m_CityData.OnlineDataList.Count; i++)
                         {
                             if (m_CityData.OnlineDataList[i].RoleId == CPlayerDataManger.instance.AttributeData.Id && m_CityData.OnlineDataList[i].Server_id == CountryBattleManage.instance.MyData.MyServerID)
                             {
                                 m_CityData.OnlineDataList[i].RoleHP = 100;
                                 break;
                             }
                         }
                         RemainTime();
                     });
                }

            }
        }

        // Called after the timer setup so the button text matches the cooldown state just found.
        UpDateAggressionPanel();

        RemainTime();
    }

    /// <summary>
    /// Sets the counter label to the defend count (DefNum) or the small-attack count
    /// (SmallAttackNum), with matching captions. The action button shows text 4382 while the
    /// matching cooldown is positive, and otherwise 4381 for defending or 4380 for attacking.
    /// </summary>
    private void UpDateAggressionPanel()
    {
        if (m_CityData.AffiliationCountry == CountryBattleManage.instance.MyData.MyCountryType)
        {
            m_Att.Find("Times").GetComponent<UILabel>().text = CountryBattleManage.instance.MyData.DefNum.ToString();
            m_Att.Find("Times/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4378);

            if (CountryBattleManage.instance.MyData.DefRemainTime > 0)
            {
                m_Att.Find("ATTButton/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(4382);
            }
            else
            {
                m_Att.Find("ATTButton/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(4381);
            }
        }
        else
        {
            m_Att.Find("Times").GetComponent<UILabel>().text = CountryBattleManage.instance.MyData.SmallAttackNum.ToString();
            m_Att.Find("Times/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4379);
            if (m_CityData.AttRemainTime > 0)
            {
                m_Att.Find("ATTButton/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(4382);
            }
            else
            {
                m_Att.Find("ATTButton/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(4380);
            }
        }
        // The diamond label in the cooldown block is set to the constant "10" on every refresh.
        m_Att.Find("ATTCD/Diamond").GetComponent<UILabel>().text = 10 + "";

        // The mirror button's caption depends on whether the player's clone is marked dead.
        m_MirrorBtn.Find("BtnName").GetComponent<UILabel>().text = CountryBattleManage.instance.MyData.IsClonDie ? Config.instance.GetTextById(5128) : Config.instance.GetTextById(5129);
    }

    /// <summary>
    /// Redraws all models, then shows the cooldown block only while the matching cooldown is
    /// positive. When neither is active, it hides the block and resets the action button caption.
    /// This is also the completion path of both countdowns.
    /// </summary>
    void RemainTime()
    {
        ModelShow();

        if (m_CityData.AffiliationCountry == CountryBattleManage.instance.MyData.MyCountryType && CountryBattleManage.instance.MyData.DefRemainTime > 0)
        {
            m_Att.Find("ATTCD").gameObject.SetActive(true);
        }
        else if (m_CityData.AffiliationCountry != CountryBattleManage.instance.MyData.MyCountryType && m_CityData.AttRemainTime > 0)
        {
            m_Att.Find("ATTCD").gameObject.SetActive(true);
        }
        else
        {
            m_Att.Find("ATTButton/Sprite").GetComponent<UILabel>().text = m_CityData.AffiliationCountry != CountryBattleManage.instance.MyData.MyCountryType ? Config.instance.GetTextById(4380) : Config.instance.GetTextById(4381);
            m_Att.Find("ATTCD").gameObject.SetActive(false);
        }
    }




    #endregion

    #region 模型显示
    /// <summary>
    /// Working list for the model slots. ModelShow fills it with defenders, and DrawAttPalyer
    /// replaces it with attackers.
    /// </summary>
    List<PlayerInfoData> BattleTempList = new List<PlayerInfoData>();
    /// <summary>
    /// Rebuilds both rows of character models. It deletes all 14 holders first, then fills up to
    /// seven defender slots and calls DrawAttPalyer for the attackers.
    /// </summary>
    public void ModelShow()
    {
        // DelModel leaves every holder non-null, which the DeleteModel calls in the slot loops
        // below depend on.
        DelModel();
        BattleTempList = new List<PlayerInfoData>();
        // For AffiliationCountry 4 only the attacker row is redrawn, and the defender loop is
        // skipped.
        if (m_CityData.AffiliationCountry == 4)
        {
            DrawAttPalyer();
            return;
        }
        for (int i = 0; i < m_CityData.RealDataList.Count; i++)
        {
            BattleTempList.Add(m_CityData.RealDataList[i]);
        }

        for (int i = 0; i < m_CityData.MirrorDataList.Count; i++)
        {
            // While the player's clone is dead, their own mirror entry (same RoleId and server) is
            // left out, so it is not drawn as a defender.
            if (CountryBattleManage.instance.MyData.IsClonDie && m_CityData.MirrorDataList[i].RoleId == CPlayerDataManger.instance.AttributeData.Id && m_CityData.MirrorDataList[i].Server_id == CountryBattleManage.instance.MyData.MyServerID)
            {
                continue;
            }
            BattleTempList.Add(m_CityData.MirrorDataList[i]);
        }

        // Moves the player's own entries ahead of the rest. List.Sort is unstable, so the relative
        // order of the other entries is not guaranteed to match the source lists.
        BattleTempList.Sort(delegate (PlayerInfoData dataA, PlayerInfoData dataB)
        {
            if (dataA.RoleId == CPlayerDataManger.instance.AttributeData.Id && dataA.Server_id == CountryBattleManage.instance.MyData.MyServerID && !(dataB.RoleId == CPlayerDataManger.instance.AttributeData.Id))
            {
                return -1;
            }
            else if (dataB.RoleId == CPlayerDataManger.instance.AttributeData.Id && dataB.Server_id == CountryBattleManage.instance.MyData.MyServerID && !(dataA.RoleId == CPlayerDataManger.instance.AttributeData.Id))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        });

        // Only the first seven entries get a slot. Slots past the list's count are deactivated,
        // and each slot gets a fresh holder before GetPlayModel fills it.
        for (int i = 0; i < DefPlayModel.Length; i++)
        {
            m_DefModels[i].DeleteModel();
            m_DefModels[i] = new JL_StairModel();
            DefPlayModel[i].gameObject.SetActive(false);

            if (i < BattleTempList.Count)
            {
                DefPlayModel[i].gameObject.SetActive(true);
                CountryBattleManage.instance.GetPlayModel(DefPlayModel[i], 0, BattleTempList[i].RoleName, BattleTempList[i].CountryType, BattleTempList[i].RoleHP, BattleTempList[i], m_DefModels[i]);
            }
        }

        DrawAttPalyer();
    }

    /// <summary>
    /// Collects online players from countries that own a border city of this one, excluding the
    /// city owner's own country. It puts the player's country first and fills up to seven attacker
    /// slots.
    /// </summary>
    void DrawAttPalyer()
    {
        BattleTempList = new List<PlayerInfoData>();
        for (int i = 0; i < m_CityData.BorderCity.Length; i++)
        {
            CityData cityData = CountryBattleManage.instance.GetCity(m_CityData.BorderCity[i]);
            // Border cities held by no country add nobody. Each added player's country must equal
            // that border city's owner.
            if (cityData.AffiliationCountry != (int)CountryMap.Other)
            {
                for (int j = 0; j < m_CityData.OnlineDataList.Count; j++)
                {
                    // The FindIndex check keeps a player from being added twice when two border
                    // cities share an owner.
                    if (m_CityData.OnlineDataList[j].CountryType == cityData.AffiliationCountry && m_CityData.OnlineDataList[j].CountryType != m_CityData.AffiliationCountry && BattleTempList.FindIndex(_data => _data == m_CityData.OnlineDataList[j]) < 0)
                    {
                        BattleTempList.Add(m_CityData.OnlineDataList[j]);
                    }

                }
            }

        }
        // Same-country players go first. The sort is unstable, so the order within each group is
        // not fixed.
        BattleTempList.Sort(delegate (PlayerInfoData dataA, PlayerInfoData dataB)
        {
            if (dataA.CountryType == CountryBattleManage.instance.MyData.MyCountryType && !(dataB.CountryType == CountryBattleManage.instance.MyData.MyCountryType))
            {
                return -1;
            }
            else if (dataB.CountryType == CountryBattleManage.instance.MyData.MyCountryType && !(dataA.CountryType == CountryBattleManage.instance.MyData.MyCountryType))
            {
                return 1;
            }
            else
            {
                return 0;
            }

        });
        for (int i = 0; i < AttPlayModel.Length; i++)
        {
            m_AttModels[i].DeleteModel();
            m_AttModels[i] = new JL_StairModel();
            AttPlayModel[i].gameObject.SetActive(false);

            if (BattleTempList.Count > i)
            {
                AttPlayModel[i].gameObject.SetActive(true);
                // While the player's attack cooldown runs, their own entry (matched by RoleId
                // only) is set to RoleHP 0 in the shared list, so their model is drawn as down.
                // The countdown's end restores it to 100.
                if (BattleTempList[i].RoleId == CPlayerDataManger.instance.AttributeData.Id && m_CityData.AttRemainTime > 0)
                {
                    BattleTempList[i].RoleHP = 0;
                }

                CountryBattleManage.instance.GetPlayModel(AttPlayModel[i], 0, BattleTempList[i].RoleName, BattleTempList[i].CountryType, BattleTempList[i].RoleHP, BattleTempList[i], m_AttModels[i]);
            }
        }
    }
    #endregion

    #region 按钮显示  按钮功能
    /// <summary>
    /// Shows the garrison and mirror buttons only on the player's own city. It reassigns the click
    /// handlers each refresh; assigning onClick replaces the previous delegate, so handlers do not
    /// pile up.
    /// </summary>
    void BtnShow()
    {
        m_BtnSet.gameObject.SetActive(m_CityData.AffiliationCountry == CountryBattleManage.instance.MyData.MyCountryType);
        m_MirrorBtn.gameObject.SetActive(m_CityData.AffiliationCountry == CountryBattleManage.instance.MyData.MyCountryType);

        //外交按钮  ---  驻城地调配
        UIEventListener.Get(m_BtnSet.gameObject).onClick = delegate
        {
            SetRetreatCityPanel();
        };

        //镜像复生按钮  
        UIEventListener.Get(m_MirrorBtn.gameObject).onClick = delegate
        {
            // If the player's mirror city no longer exists, a priced confirmation runs first. The
            // buy request with code 3 is sent only if diamonds suffice and DefNum is at least 2.
            // Otherwise, with a mirror city in place, code 3 is used for the defend-city change.
            if (!CountryBattleManage.instance.IsExistCity(CountryBattleManage.instance.MyData.OccupyMirrorID))
            {
                int Price = ShopUIManage.instance.GetBuyPrice(231);
                System.Action _1stVerifyCallback = delegate
                {
                    if (Utils.CheckCostCondition(CurrencyType.Diamond, Price))
                    {
                        if (CountryBattleManage.instance.MyData.DefNum >= 2)
                        {
                            CountryBattleManage.instance.CROSS_SERVER_CS_REQBUYATTNUM(3, m_CityData.CityId);
                        }
                        else
                        {
                            UITipManager.Instance().ShowPopupsById(3190);
                        }
                    }
                };
                UITipManager.Instance().ShowTipByID(3175, null, _1stVerifyCallback, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), Price);
                return;
            }
            CountryBattleManage.instance.CROSS_SERVER_CS_REQCHAGEDEFCITY(m_CityData.CityId, 3);
        };

        //防守/攻击次数按钮  ---  购买次数
        UIEventListener.Get(m_Att.Find("Times/ATTTimes").gameObject).onClick = delegate
        {
            // Both prices are worked out up front from the number already bought. Only the one
            // matching the city's side is used.
            int DefPrice = ShopUIManage.instance.GetBuyPrice(234, CountryBattleManage.instance.MyData.DefBuyNum);
            int AttPrice = ShopUIManage.instance.GetBuyPrice(233, CountryBattleManage.instance.MyData.SmallAttBuyNum);
            int mNum = 0;
            if (m_CityData.AffiliationCountry == CountryBattleManage.instance.MyData.MyCountryType)
            {
                // Remaining purchases are the VIP limit minus the number bought. For example,
                // DefenseLimit 5 with DefBuyNum 5 leaves 0, so popup 1113 shows and nothing is
                // offered.
                mNum = CPlayerDataManger.instance.AttributeData.VipPower.DefenseLimit - CountryBattleManage.instance.MyData.DefBuyNum;
                if (mNum <= 0)
                {
                    UITipManager.Instance().ShowPopupsById(1113);
                    return;
                }
                //购买防守次数
                System.Action _1stVerifyCallback = delegate
                {
                    if (Utils.CheckCostCondition(CurrencyType.Diamond, DefPrice))
                    {
                        // Buy code 4 is the defend-count purchase, and code 1 below is the
                        // attack-count purchase. Both are sent only after the diamond check in the
                        // confirm callback.
                        CountryBattleManage.instance.CROSS_SERVER_CS_REQBUYATTNUM(4, 0);
                    }
                };
                UITipManager.Instance().ShowTipByID(3177, null, _1stVerifyCallback, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), DefPrice, mNum);
            }
            else
            {
                mNum = CPlayerDataManger.instance.AttributeData.VipPower.AttackLimit - CountryBattleManage.instance.MyData.SmallAttBuyNum;
                if (mNum <= 0)
                {
                    UITipManager.Instance().ShowPopupsById(1113);
                    return;
                }
                //购买攻击次数
                System.Action _1stVerifyCallback = delegate
                {
                    if (Utils.CheckCostCondition(CurrencyType.Diamond, AttPrice))
                    {
                        CountryBattleManage.instance.CROSS_SERVER_CS_REQBUYATTNUM(1, 0);
                    }
                };
                UITipManager.Instance().ShowTipByID(3176, null, _1stVerifyCallback, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), AttPrice, mNum);
            }

        };

        //攻击/驻防按钮  ---  发送攻击/驻防请求
        UIEventListener.Get(m_Att.Find("ATTButton").gameObject).onClick = delegate
        {
            int DefPrice = ShopUIManage.instance.GetBuyPrice(234, CountryBattleManage.instance.MyData.DefBuyNum);
            int AttPrice = ShopUIManage.instance.GetBuyPrice(233, CountryBattleManage.instance.MyData.SmallAttBuyNum);
            int mNum = 0;

            // Actions run only when MyData.State is 0. State 3 shows a text tip, and any other
            // state shows popup 3184.
            if (CountryBattleManage.instance.MyData.State == 0)
            {
                //是否是防守状态
                if (m_CityData.AffiliationCountry == CountryBattleManage.instance.MyData.MyCountryType)             //防守
                {
                    // During the defend cooldown the button sends buy code 5 instead of defending,
                    // which matches its 4382 caption.
                    if (CountryBattleManage.instance.MyData.DefRemainTime > 0)                                         //防守冷却中?
                    {
                        CountryBattleManage.instance.CROSS_SERVER_CS_REQBUYATTNUM(5, 0);
                        return;
                    }
                    // With no defends left, the button opens the same purchase flow as the counter
                    // button instead of the request.
                    if (CountryBattleManage.instance.MyData.DefNum <= 0)
                    {
                        mNum = CPlayerDataManger.instance.AttributeData.VipPower.DefenseLimit - CountryBattleManage.instance.MyData.DefBuyNum;
                        if (mNum <= 0)
                        {
                            UITipManager.Instance().ShowPopupsById(1113);
                            return;
                        }
                        //购买防守次数
                        System.Action _1stVerifyCallback = delegate
                        {
                            if (Utils.CheckCostCondition(CurrencyType.Diamond, DefPrice))
                            {
                                CountryBattleManage.instance.CROSS_SERVER_CS_REQBUYATTNUM(4, 0);
                            }
                        };
                        UITipManager.Instance().ShowTipByID(3177, null, _1stVerifyCallback, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), DefPrice, mNum);
                        return;
                    }
                    // Defending is requested as a defend-city change with mode 2.
                    CountryBattleManage.instance.CROSS_SERVER_CS_REQCHAGEDEFCITY(m_CityData.CityId, 2);
                }
                else                                                                   //攻击
                {
                    // The attacker path checks, in order: a null border list, a city in state 100
                    // (popup 3191), and an active cooldown (buy code 6). Then it needs a border
                    // city owned by the player's country.
                    if (m_CityData.BorderCity == null)
                    {
                        Logger.LogError("没有相邻城池");
                        return;
                    }
                    if (m_CityData.CityState == 100)
                    {
                        UITipManager.Instance().ShowPopupsById(3191);//获胜者不能攻打当前敌国城池
                        return;
                    }
                    //冷却
                    if (m_CityData.AttRemainTime > 0)
                    {
                        CountryBattleManage.instance.CROSS_SERVER_CS_REQBUYATTNUM(6, 0);
                        return;
                    }
                    for (int i = 0; i < m_CityData.BorderCity.Length; i++)
                    {
                        CityData temp = CountryBattleManage.instance.GetCity(m_CityData.BorderCity[i]);
                        // The first adjacent own city decides the outcome. With attacks left it
                        // sends the battle request, and otherwise it offers to buy more. Either
                        // way the handler returns.
                        if (temp.AffiliationCountry == CountryBattleManage.instance.MyData.MyCountryType)
                        {
                            if (CountryBattleManage.instance.MyData.SmallAttackNum <= 0)
                            {
                                mNum = CPlayerDataManger.instance.AttributeData.VipPower.AttackLimit - CountryBattleManage.instance.MyData.SmallAttBuyNum;
                                if (mNum <= 0)
                                {
                                    UITipManager.Instance().ShowPopupsById(1113);
                                    return;
                                }
                                //购买攻击次数
                                System.Action _1stVerifyCallback = delegate
                                {
                                    if (Utils.CheckCostCondition(CurrencyType.Diamond, AttPrice))
                                    {
                                        CountryBattleManage.instance.CROSS_SERVER_CS_REQBUYATTNUM(1, 0);
                                    }
                                };
                                UITipManager.Instance().ShowTipByID(3176, null, _1stVerifyCallback, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), AttPrice, mNum);
                            }
                            else
                            {
                                CountryBattleManage.instance.CROSS_SERVER_CS_REQCITYBATTLE(m_CityData.CityId, 0);
                            }
                            return;
                        }
                    }
                    // Reached only when no border city belongs to the player's country.
                    UITipManager.Instance().ShowPopupsById(3195);//当前攻打城镇无相邻相邻城镇，无法直接攻打！
                }
            }
            else if (CountryBattleManage.instance.MyData.State == 3)
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40176));
            }
            else
            {
                UITipManager.Instance().ShowPopupsById(3184);//排队中，不能发动攻击
            }
        };
    }
    #endregion

    #region 驻城地选择
    /// <summary>
    /// Opens the garrison dialog showing the current city and both garrison slots (blank when a
    /// slot id is 0 or less). It rebuilds the shared MyCountryList and wires the dialog's buttons.
    /// </summary>
    private void SetRetreatCityPanel()
    {
        m_ChooseSet.gameObject.SetActive(true);
        int ID = CountryBattleManage.instance.MyData.OccupyReallyID;
        if (ID >= 0)
        {
            (m_ChooseSet.Find("MainContainer/City")).GetComponent<UILabel>().text = CountryBattleManage.instance.GetCity(ID).Name;
        }

        (m_ChooseSet.Find("MainContainer/Choose1/City")).GetComponent<UILabel>().text = CountryBattleManage.instance.MyData.FirHoledCity <= 0 ? null : CountryBattleManage.instance.GetCity(CountryBattleManage.instance.MyData.FirHoledCity).Name;
        (m_ChooseSet.Find("MainContainer/Choose1/Tips")).GetComponent<UILabel>().text = Config.instance.GetTextById(5120);
        (m_ChooseSet.Find("MainContainer/Choose2/City")).GetComponent<UILabel>().text = CountryBattleManage.instance.MyData.SecHoledCity <= 0 ? null : CountryBattleManage.instance.GetCity(CountryBattleManage.instance.MyData.SecHoledCity).Name;
        (m_ChooseSet.Find("MainContainer/Choose2/Tips")).GetComponent<UILabel>().text = Config.instance.GetTextById(5121);

        UIEventListener.Get(m_ChooseSet.Find("CloseBtn").gameObject).onClick = delegate
        {
            m_ChooseSet.gameObject.SetActive(false);
        };

        // MyCountryList is shared state on the manager. It is cleared and refilled here from
        // AggerssionList with the player's country's cities, and ChoosePanel depends on this
        // having run first.
        CountryBattleManage.instance.MyCountryList.Clear();                                   //遍历出当前我方阵容城市
        for (int i = 0; i < CountryBattleManage.instance.AggerssionList.Count; i++)
        {
            if (CountryBattleManage.instance.AggerssionList[i].AffiliationCountry == CountryBattleManage.instance.MyData.MyCountryType)
            {
                CountryBattleManage.instance.MyCountryList.Add(CountryBattleManage.instance.AggerssionList[i]);
            }
        }

        UIEventListener.Get(m_ChooseSet.Find("MainContainer/Choose1/BtnChange").gameObject).onClick = delegate
        {
            // ChooseType must be set before ChoosePanel, because the candidate buttons read it
            // when clicked.
            ChooseType = 1;
            ChoosePanel();
        };

        UIEventListener.Get(m_ChooseSet.Find("MainContainer/Choose2/BtnChange").gameObject).onClick = delegate
        {
            ChooseType = 2;
            ChoosePanel();
        };

        UIEventListener.Get(m_ChooseSet.Find("MainContainer/Choose1/BtnDismiss").gameObject).onClick = delegate
        {
            // Clearing a slot sends SETHOLEDUP with city 0 and closes both dialogs. An empty slot
            // shows a tip instead.
            if (CountryBattleManage.instance.MyData.FirHoledCity > 0)
            {
                CountryBattleManage.instance.CROSS_SERVER_CS_SETHOLEDUP(1, 0);
                m_ChoosePanl.gameObject.SetActive(false);
                m_ChooseSet.gameObject.SetActive(false);
            }
            else
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40177));
            }
        };
        UIEventListener.Get(m_ChooseSet.Find("MainContainer/Choose2/BtnDismiss").gameObject).onClick = delegate
        {
            if (CountryBattleManage.instance.MyData.SecHoledCity > 0)
            {
                CountryBattleManage.instance.CROSS_SERVER_CS_SETHOLEDUP(2, 0);
                m_ChoosePanl.gameObject.SetActive(false);
                m_ChooseSet.gameObject.SetActive(false);
            }
            else
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40178));
            }
        };


        UIEventListener.Get(m_ChoosePanl.Find("CloseBtn").gameObject).onClick = delegate
        {
            m_ChoosePanl.gameObject.SetActive(false);
        };

        // The chooser wrap's item callback is assigned here, before ChoosePanel first calls Init
        // on it.
        m_ChooseWrap.onInitializeItem = ChooseWrapContentItem;


    }

    /// <summary>
    /// Builds the candidate list from MyCountryList. It leaves out the cities already in slot 1 or
    /// 2, the current city (OccupyReallyID) and cities of type JC. It then rebinds the wrap from
    /// index 0.
    /// </summary>
    private void ChoosePanel()
    {
        m_ChoosePanl.gameObject.SetActive(true);
        SelectCityData = new List<CityData>();
        for (int i = 0; i < CountryBattleManage.instance.MyCountryList.Count; i++)
        {
            if (CountryBattleManage.instance.MyCountryList[i].CityId == CountryBattleManage.instance.MyData.SecHoledCity || CountryBattleManage.instance.MyCountryList[i].CityId == CountryBattleManage.instance.MyData.FirHoledCity
                || CountryBattleManage.instance.MyCountryList[i].CityId == CountryBattleManage.instance.MyData.OccupyReallyID || CountryBattleManage.instance.MyCountryList[i].CityType == (int)CountryCityType.JC)
            {
                continue;
            }
            SelectCityData.Add(CountryBattleManage.instance.MyCountryList[i]);
        }

        m_ChooseWrap.Init(0, SelectCityData.Count);
    }

    /// <summary>
    /// Ignores wrap indexes outside SelectCityData, as the player list does.
    /// </summary>
    void ChooseWrapContentItem(GameObject go, int WrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < SelectCityData.Count)
        {
            SetChooseCiryItem(go.transform, SelectCityData[realIndex]);
        }
    }

    /// <summary>
    /// The parameter hides the m_CityData field, so everything here, including the click closure,
    /// uses the candidate city and not the city this panel shows.
    /// </summary>
    void SetChooseCiryItem(Transform T, CityData m_CityData)
    {
        T.Find("Icon").GetComponent<UISprite>().spriteName = m_CityData.Icon;
        string mType = null;
        // Only the JC, GXZ and HQ types have a caption. Other types leave the label null.
        switch (m_CityData.CityType)
        {
            case (int)CountryCityType.JC:
                mType = Config.instance.GetTextById(5103);
                break;
            case (int)CountryCityType.GXZ:
                mType = Config.instance.GetTextById(5102);
                break;
            case (int)CountryCityType.HQ:
                mType = Config.instance.GetTextById(5104);
                break;
        }
        T.Find("Tips").GetComponent<UILabel>().text = mType;
        T.Find("City").GetComponent<UILabel>().text = m_CityData.Name;

        T.Find("BtnChoose/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(5028);

        UIEventListener.Get(T.Find("BtnChoose").gameObject).onClick = delegate
        {
            // ChooseType is read when the click happens, so it follows whichever slot's BtnChange
            // opened the chooser last. Any value other than 1 sets slot 2.
            if (ChooseType == 1)
            {
                CountryBattleManage.instance.CROSS_SERVER_CS_SETHOLEDUP(1, m_CityData.CityId);
            }
            else
            {
                CountryBattleManage.instance.CROSS_SERVER_CS_SETHOLEDUP(2, m_CityData.CityId);
            }

            m_ChoosePanl.gameObject.SetActive(false);
            m_ChooseSet.gameObject.SetActive(false);
        };
    }

    #endregion
    /// <summary>
    /// Deletes any model in the seven attacker and seven defender holders and puts a fresh holder
    /// in each. Both arrays are then fully non-null even on the first call, when they held nulls.
    /// </summary>
    private void DelModel()
    {
        for (int i = 0; i < 7; i++)
        {
            if (m_AttModels[i] != null)
            {
                m_AttModels[i].DeleteModel();
            }
            m_AttModels[i] = new JL_StairModel();
            if (m_DefModels[i] != null)
            {
                m_DefModels[i].DeleteModel();
            }
            m_DefModels[i] = new JL_StairModel();
        }
    }

}
