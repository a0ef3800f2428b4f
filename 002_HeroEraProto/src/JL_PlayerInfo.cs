/*
 * Builds and refreshes the player profile window. OnInit looks up the child widgets once by path,
 * fills fixed captions from text ids and wires the world-level tip and the account button. OnOpen
 * binds the main and sub-window buttons, subscribes to rank and league events and requests
 * level-ranking data. UpdateLeagueInfo fills the name, experience bar, level and rank labels from
 * the player data managers. JL_UpdateRankPanal turns the returned level ranking into a world level
 * and a bonus percentage. OnClose removes the listeners OnOpen added.
 */
using UnityEngine;
using System;

public class JL_PlayerInfo : UIWin
{
    #region 系统变量
    #region GobjectTransForm

    private GameObject Button_Colse;
    private GameObject Button_1;
    private GameObject Button_2;
    private GameObject Button_3;
    private GameObject Button_4;
    private GameObject Button_5;

    private GameObject SetNameButton_Close;
    private GameObject SetNameButton_Sure;

    private GameObject GriftButton_Sure;

    private UILabel Name;
    private UILabel EXP;
    private UISlider EXPSlider;
    private UILabel LV;
    private UILabel LvLabel;
    private UILabel Sports;
    private UILabel SportsLbel;
    private UILabel TianTi;
    private UILabel TianTiLabel;
    private UILabel Honor;
    private UILabel HonorLabel;
    private UILabel JiangHun;
    private UILabel JiangHunLabel;
    private UILabel Patrol;
    private UILabel PatrolLabel;

    //下面是自己添加的组
    private Transform RoleInfo;

    private Transform WorldLvLabel;

    #endregion GobjectTransForm

    #region Event

    private static UIEventListener.VoidDelegate clickDelegate1;
    private static UIEventListener.VoidDelegate clickDelegate2;
    private static UIEventListener.VoidDelegate clickDelegate3;
    private static UIEventListener.VoidDelegate clickDelegate4;
    private static UIEventListener.VoidDelegate clickDelegate5;
    private static UIEventListener.VoidDelegate clickDelegate6;

    #endregion Event

    #region Eaction

    private static Action cachedAction;

    #endregion Eaction

    #region 自己添加
    /// <summary>
    /// Gift code typed into the gift window. It is copied from the input on every change and sent
    /// with the exchange request, and stays empty until the player types.
    /// </summary>
    private string sdkId = string.Empty;
    #endregion 

    #endregion 系统变量

    #region 初始化函数

    /// <summary>
    /// Runs before OnOpen, and the fields it sets are reused on every opening. Each path must exist
    /// in the window's hierarchy, or Find returns null and the following .gameObject or
    /// GetComponent call throws.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        Button_Colse = transform.Find("BG/CloseButton").gameObject;
        Button_1 = transform.Find("BG/TitleBg/SetButton").gameObject;
        Button_2 = transform.Find("BG/BackButton").gameObject;
        Button_3 = transform.Find("BG/SetButton").gameObject;
        Button_4 = transform.Find("BG/GiftButton").gameObject;
        Button_5 = transform.Find("BG/ComradeButton").gameObject;

        SetNameButton_Close = transform.Find("BG/SetNameWindow/CloseWindows").gameObject;
        SetNameButton_Sure = transform.Find("BG/SetNameWindow/SureButton").gameObject;
        GriftButton_Sure = transform.Find("BG/GiftWindow/SureButton").gameObject;
        transform.Find("BG/GiftWindow/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(4072);
        Name = transform.Find("BG/TitleBg/Name").GetComponent<UILabel>();
        EXP = transform.Find("BG/EXP_Slide/EXP").GetComponent<UILabel>();
        EXPSlider = transform.Find("BG/EXP_Slide").GetComponent<UISlider>();
        LV = transform.Find("BG/LV").GetComponent<UILabel>();
        LvLabel = transform.Find("BG/LV/Label").GetComponent<UILabel>();
        Sports = transform.Find("BG/SportsRank").GetComponent<UILabel>();
        SportsLbel = transform.Find("BG/SportsRank/Label").GetComponent<UILabel>();
        
		TianTi = transform.Find("BG/TianTiRank").GetComponent<UILabel>();
        TianTiLabel = transform.Find("BG/TianTiRank/Label").GetComponent<UILabel>();
        Honor = transform.Find("BG/Honor").GetComponent<UILabel>();
        HonorLabel = transform.Find("BG/Honor/Label").GetComponent<UILabel>();
        JiangHun = transform.Find("BG/JiangHun").GetComponent<UILabel>();
        JiangHunLabel = transform.Find("BG/JiangHun/Label").GetComponent<UILabel>();
        Patrol = transform.Find("BG/Patrol").GetComponent<UILabel>();
        PatrolLabel = transform.Find("BG/Patrol/Label").GetComponent<UILabel>();
        RoleInfo = transform.Find("BG/RoleBg");

        transform.Find("BG/GiftWindow/SureButton/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48545);
        transform.Find("BG/BackButton/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48401);
        transform.Find("BG/SetButton/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48402);
        transform.Find("BG/GiftButton/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48403);
        transform.Find("BG/ComradeButton/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48656);
        // The role id is inserted into text 3013 as its format argument here at init, so it is not
        // rebuilt on later openings.
        transform.Find("BG/RoleID").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(3013), CPlayerDataManger.instance.AttributeData.Id);
        WorldLvLabel = transform.Find("BG/WorldLv");
        WorldLvLabel.Find("Add/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48853);
        WorldLvLabel.Find("tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48852);
        WorldLvLabel.Find("tips/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48921);

        // The tips label opens the Tips panel and its Mask closes it. OnOpen hides the panel
        // again, so each opening starts with it closed.
        UIEventListener.Get(WorldLvLabel.Find("tips").gameObject).onClick = delegate(GameObject obj)
        {
            WorldLvLabel.Find("tips/Tips").gameObject.SetActive(true);
        };
        UIEventListener.Get(WorldLvLabel.Find("tips/Tips/Mask").gameObject).onClick = delegate(GameObject obj)
        {
            WorldLvLabel.Find("tips/Tips").gameObject.SetActive(false);
        };
        UIEventListener.Get(transform.Find("BG/AccountButton").gameObject).onClick = delegate { LineManage.instance.LianDongAccount(); };
    }

    /// <summary>
    /// Wires the buttons and windows, subscribes to events, asks the server for the level ranking
    /// and fills the labels, all on each opening.
    /// </summary>
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // The account button appears only on iPhone when the line data has no LinePlayerMD5 yet.
        transform.Find("BG/AccountButton").gameObject.SetActive(Application.platform == RuntimePlatform.IPhonePlayer && string.IsNullOrEmpty(LineManage.instance.MyLineData.LinePlayerMD5));
        // The listener is added before the level ranking is requested, so the update event raised
        // for the reply reaches JL_UpdateRankPanal.
        CSystemEventManager.AddEventListener<AllRankType>(ESystemEventType.JL_UpdateRankPanal, JL_UpdateRankPanal);
        PvpDataManager.instance.AskServerRankData_LV();
        InitUIButton();
        InitUIWindows();
        AddNetwork();
        // UpdateLeagueInfo runs once directly here. After that it runs again on each league event
        // that AddNetwork subscribed to.
        UpdateLeagueInfo();
        RoleInfo.Find("Role").GetComponent<UISprite>().spriteName = CPlayerDataManger.Instance().AttributeData.IconString;
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // On iPhone the gift button shows only when the last server's dh value is 1. On other
            // platforms it keeps whatever state it already has.
            Button_4.gameObject.SetActive(ServerManager.instance.LastServer.dh == 1 ? true : false);
        }
        WorldLvLabel.Find("tips/Tips").gameObject.SetActive(false);
    }

    /// <summary>
    /// Removes the three listeners OnOpen added, using the same handler references, so they stop
    /// firing while the window is closed.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveEventListener<AllRankType>(ESystemEventType.JL_UpdateRankPanal, JL_UpdateRankPanal);
        DelNetwork();
    }

    /// <summary>
    /// Reacts only to the level ranking. The world level is the integer mean of Ranking_Value over
    /// RankList_LV, or 0 when the list is empty.
    /// </summary>
    private void JL_UpdateRankPanal(AllRankType RankType)
    {
        if (RankType == AllRankType.Ranking_LV)
        {
            int WorldLv = 0;
            int nowlv = 0;
            for (int i = 0; i < PvpDataManager.instance.RankList_LV.Count; i++)
            {
                nowlv += PvpDataManager.instance.RankList_LV[i].Ranking_Value;
            }
            // The count check prevents a division by zero on an empty ranking and leaves the world
            // level at 0.
            if (PvpDataManager.instance.RankList_LV.Count != 0)
            {
                WorldLv = nowlv / PvpDataManager.instance.RankList_LV.Count;
            }


            WorldLvLabel.Find("Lv").GetComponent<UILabel>().text = WorldLv.ToString();
            int lv1 = 0, lv2 = 0, lv3 = 0;
            // Three values are read from Price table row 242, entries 1 to 3. lv1 is the level at
            // or below which the bonus is 0%, lv2 divides the level gap and lv3 multiplies the
            // result.
            lv1 = Config.instance.GetRow(Config.Table.Price, 242, 1).GetProperty<int>(PID.Price);
            lv2 = Config.instance.GetRow(Config.Table.Price, 242, 2).GetProperty<int>(PID.Price);
            lv3 = Config.instance.GetRow(Config.Table.Price, 242, 3).GetProperty<int>(PID.Price);
            // Example: ranking values 50, 40 and 30 give a world level of 40. With lv1 20, lv2 5
            // and lv3 2, a level-25 player gets (40 - 25) / 5 * 2 = 6%. A level-27 player gets 13
            // / 5 = 2 by integer division, times 2 = 4%. A level at or above 40, or at or below
            // 20, shows 0%.
            if (CPlayerDataManger.instance.AttributeData.Level >= WorldLv || CPlayerDataManger.instance.AttributeData.Level <= lv1)
            {
                WorldLvLabel.Find("Add").GetComponent<UILabel>().text = "0%";
            }
            else
            {
                WorldLvLabel.Find("Add").GetComponent<UILabel>().text = (((WorldLv - CPlayerDataManger.instance.AttributeData.Level) / lv2) * lv3) + "%";
            }
        }
    }

    #endregion

    #region 初始化按钮

    /// <summary>
    /// Wires the gift-code and rename sub-windows. It runs on every opening, and EventDelegate.Set
    /// and the onClick assignments replace earlier handlers rather than adding more.
    /// </summary>
    private void InitUIWindows()
    {
        UIInput _Input = transform.Find("BG/GiftWindow/GiftLabel").GetComponent<UIInput>();
        _Input.GetComponent<UILabel>().text = Config.instance.GetTextById(4073);

        // sdkId follows the input on each change, so the Sure button sends whatever is typed at
        // that moment.
        EventDelegate.Set(_Input.onChange, delegate()
        {
            int playerID = 0;
            if (!int.TryParse(_Input.value, out playerID))
                sdkId = _Input.value;
            else
                sdkId = _Input.value;
        });
        UIEventListener.Get(GriftButton_Sure).onClick = delegate(GameObject obj)
        {
            // An empty code shows popup 40101 and sends no request.
            if (_Input.value == string.Empty || _Input.value.Length <= 0)
            {
                UITipManager.Instance().ShowPopupsById(40101);
                return;
            }

            HelperDataManager.instance.RequestExchangeCDK(sdkId);
        };
        UIEventListener.Get(SetNameButton_Close).onClick = delegate(GameObject obj)
        {
            transform.Find("BG/SetNameWindow").gameObject.SetActive(false);
        };
        UIEventListener.Get(SetNameButton_Sure).onClick = delegate(GameObject obj)
        {
        };
        // Clicking the background object of either sub-window hides that sub-window.
        UIEventListener.Get(transform.Find("BG/GiftWindow").gameObject).onClick = delegate(GameObject obj)
        {
            transform.Find("BG/GiftWindow").gameObject.SetActive(false);
        };
        UIEventListener.Get(transform.Find("BG/SetNameWindow").gameObject).onClick = delegate(GameObject obj)
        {
            transform.Find("BG/SetNameWindow").gameObject.SetActive(false);
        };
    }

    /// <summary>
    /// Binds the main panel buttons. It is called from OnOpen, after OnInit has filled the button
    /// fields.
    /// </summary>
    private void InitUIButton()
    {
        UIEventListener.Get(Button_Colse).onClick = delegate(GameObject obj)
        {
            UIManager.Instance().CloseWindow(WinID.JL_PlayerInfo, null);
        };
        UIEventListener.Get(Button_1).onClick = delegate(GameObject obj) { transform.Find("BG/SetNameWindow").gameObject.SetActive(true); };
        UIEventListener.Get(Button_2).onClick = delegate(GameObject obj)
        {
            // Logout first asks for confirmation with tip 3198. Only on confirm is bLineguest
            // deleted, and ElfLoginData as well when line login is open, before Main.ReLogin runs.
            UITipManager.Instance().ShowTipByID(3198, null, delegate
            {
                PlayerPrefs.DeleteKey("bLineguest");
                if (LineManage.instance.IsOpenLine)
                    PlayerPrefs.DeleteKey("ElfLoginData");
                Main.ReLogin();
            });
        };
        UIEventListener.Get(Button_3).onClick = delegate(GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.JL_GameSetPanal, null);
        };
        UIEventListener.Get(Button_4).onClick = delegate(GameObject obj)
        {
            transform.Find("BG/GiftWindow").gameObject.SetActive(true);
        };
        UIEventListener.Get(Button_5).onClick = delegate(GameObject obj)
        {
            // The base address depends on whether the language is simplified Chinese. The player
            // id, last server id and current game id are then appended as query parameters.
            string url = "";
            if (Main.instance.Language_Type == LanguageType.简体中文)
                url = "http://zhaomu.game.example/index.php?m=Home&c=recruit&a=index";
            else
                url = "http://ftzhaomu.game.example/index.php?m=Home&c=recruit&a=index";

            url += "&member_id=" + CPlayerDataManger.instance.AttributeData.Id
                + "&server_id=" + ServerManager.instance.LastServer.ID
                + "&game_id=" + Main.instance.NowGameID;

            // In the Windows editor the page opens through Application.OpenURL. On every other
            // platform the address is passed to the PayIosAiBei window as its argument.
            if (Application.platform == RuntimePlatform.WindowsEditor)
                Application.OpenURL(url);
            else
                UIManager.Instance().OpenWindow(WinID.PayIosAiBei, null, url);
        };
    }
    #endregion

    #region 网络监听

    /// <summary>
    /// Both league events refresh the whole panel through UpdateLeagueInfo, and DelNetwork removes
    /// the same pair.
    /// </summary>
    void AddNetwork()
    {
        CSystemEventManager.AddEventListener(ESystemEventType.EN_LEAGUE_FINISH_UPGRADE, UpdateLeagueInfo);
        CSystemEventManager.AddEventListener(ESystemEventType.EN_LEAGUE_ATTRIBUTE_CHANGE, UpdateLeagueInfo);
    }

    void DelNetwork()
    {
        CSystemEventManager.RemoveEventListener(ESystemEventType.EN_LEAGUE_FINISH_UPGRADE, UpdateLeagueInfo);
        CSystemEventManager.RemoveEventListener(ESystemEventType.EN_LEAGUE_ATTRIBUTE_CHANGE, UpdateLeagueInfo);
    }

    #endregion

    #region 界面刷新
    /// <summary>
    /// 领地系统界面更新
    /// </summary>
    void UpdateLeagueInfo()
    {
        // The experience cap comes from the LeaguePrestige row for the current level; a zero cap
        // shows the bar full.
        int MaxExp = Config.Instance.GetColumn<int>(Config.Table.LeaguePrestige,
        CPlayerDataManger.Instance().AttributeData.Level, PID.LevelUpPrestige, 0);
        transform.Find("BG/EXP_Slide").GetComponent<UISlider>().value = MaxExp != 0 ? CPlayerDataManger.Instance().AttributeData.PlayerExp / MaxExp : 1f;
        Name.text = CPlayerDataManger.Instance().AttributeData.Name;
        EXP.text = CPlayerDataManger.Instance().AttributeData.PlayerExp + "/" + MaxExp;
        // Sets the same slider as the line above, this time with float division, so 300 exp of a
        // 1200 cap gives 0.25.
        EXPSlider.value = MaxExp != 0 ? (float)CPlayerDataManger.Instance().AttributeData.PlayerExp / (float)MaxExp : 1f;
        LV.text = CPlayerDataManger.Instance().AttributeData.Level.ToString();
        LvLabel.text = Config.instance.GetTextById(3014);
        TianTiLabel.text = Config.instance.GetTextById(3016);
        // A StairsScore below 90 shows text 48647 instead of the ladder rank.
        if (CPlayerDataManger.Instance().AttributeData.StairsScore < 90)
            TianTi.text = Config.instance.GetTextById(48647);
        else
            TianTi.text = PvpDataManager.Instance().Rank.ToString();
        // The sports rank shows only when key 3 is in NowOpenBuildDictionary with a nonzero value.
        // An absent key shows text 48647, and a value of 0 leaves the label's current text
        // unchanged.
        if (JL_BuildDataManage.instance.NowOpenBuildDictionary.ContainsKey(3))
        {
            if (JL_BuildDataManage.instance.NowOpenBuildDictionary[3] != 0)
            {
                Sports.text = PvpDataManager.Instance().AwardRank.ToString();
            }
        }
        else
        {
            Sports.text = Config.instance.GetTextById(48647);
        }
        SportsLbel.text = Config.instance.GetTextById(3015);
        Honor.text = CPlayerDataManger.Instance().AttributeData.ArenaPrestige.ToString();
        HonorLabel.text = Config.instance.GetTextById(3017);
        JiangHun.text = CPlayerDataManger.Instance().AttributeData.GeneralCurrency.ToString();
        JiangHunLabel.text = Config.instance.GetTextById(3018);
        // Patrol shows the current patrol count over the maximum, both from HeroDataManager, for
        // example 2/5.
        Patrol.text = HeroDataManager.instance.GetHeroPatrolNum() + "/" + HeroDataManager.instance.GetHeroPatrolMaxNum();
        PatrolLabel.text = Config.instance.GetTextById(3019);
    }
    #endregion
}
