/*
 * Drives the alliance dungeon window: a paged scroll of dungeon levels, each with four bosses,
 * plus popups for boss attack details, a damage ranking, box reward previews and a reset-rule
 * choice. OnInit fills fixed labels, wires buttons and sets up the wrap contents once. OnOpen then
 * requests dungeon info from UnionDataManager, subscribes to its refresh events and draws
 * everything from that manager's current data. The event handlers redraw from the same shared
 * manager state, and OnClose removes exactly the listeners OnOpen added. Nearly all displayed
 * values are read live from MonoSingleton<UnionDataManager>.instance rather than cached here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 联盟副本界面
/// </summary>
public class UnionEctype : UIWin
{
    /// <summary>
    /// Wrap content for the level pages; its m_childDic maps each pooled page Transform to the
    /// level row it currently shows, and Skip and OnClickChangePag search that map.
    /// </summary>
    private ValvaniaWrapContent LevelWrapContent; //副本数据
    /// <summary>
    /// Starts at 40 but is overwritten in InitLevelData with the first dimension of
    /// UnionLevelDataArr, so it bounds row indices for InitializeItem_Level and paging.
    /// </summary>
    private int LevelDataRowNum = 40;   //行数
    private ValvaniaWrapContent m_RankWrapContent;    //排行榜
    private ValvaniaWrapContent m_BoxWrapContent;     //宝箱

    /// <summary>
    /// Reassigned on every SetLevelItemData call, so it only points at the marker of the last row
    /// drawn.
    /// </summary>
    Transform LevelFinishTips;  //完成标志
    UILabel LevelName;  //名称
    /// <summary>
    /// Read by OnClickChangePag through centeredObject to learn which page is in view, and used by
    /// Skip to center a chosen page.
    /// </summary>
    UICenterOnChild CenterOnChild; //副本主面板自动触底组件

    UICenterOnChild BoxCenterOnChild;   //宝箱预览自动触底组件

    Transform m_ChargePanel;    //重置副本界面
    Transform m_LeftSelect;     //左边选择状态
    Transform m_RightSelect;    //右边选择状态
    Transform RankTitle;        //排行榜标题信息
    UILabel m_LeftNum;  //左边重置文字显示
    UILabel m_RightNum; //右边重置文字显示

    UILabel m_MaxLevel;     //最大等级

    private int m_RealIndex;

    /// <summary>
    /// Number of box preview pages, with ten boxes per page, set in UpdateSectionReward and used as
    /// the upper bound in OnInitializeItem.
    /// </summary>
    private int m_BoxMaxNum;    //宝箱数量

    /// <summary>
    /// Reset on each open and set by UpdateGetBossData after it recenters on the current level.
    /// </summary>
    bool isJump = false;    //跳过转圈动画

    #region 界面打开/关闭相关
    protected override void OnInit()
    {
        base.OnInit();

        // The text ids below are looked up once per window instance, because OnInit runs before
        // the first open; labels that change with data are set in the update methods instead.
        transform.Find("LevelRecharge/Layer/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48459);
        m_LeftSelect = transform.Find("LevelRecharge/Layer/Left/Btn/Select");
        m_RightSelect = transform.Find("LevelRecharge/Layer/Right/Btn/Select");
        m_LeftNum = transform.Find("LevelRecharge/Layer/Left/Num").GetComponent<UILabel>();
        m_RightNum = transform.Find("LevelRecharge/Layer/Right/Num").GetComponent<UILabel>();
        m_MaxLevel = transform.Find("LevelRecharge/Layer/MaxLevel").GetComponent<UILabel>();
        transform.Find("LevelRecharge/Layer/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(4107);
        transform.Find("LevelRecharge/Layer/Left/Title/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(4108);
        transform.Find("LevelRecharge/Layer/Right/Title/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(4109);
        transform.Find("LevelRecharge/Layer/Left/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4110);
        transform.Find("LevelRecharge/Layer/Right/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4111);
        transform.Find("LevelRecharge/Layer/Left/Num/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(4112);
        transform.Find("LevelRecharge/Layer/Right/Num/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(4112);
        transform.Find("LevelRecharge/Layer/MaxLevel/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4113);
        transform.Find("LevelInfoPanel/Layer/BoxReward/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4114);
        transform.Find("Damage_ranking/rank_title/Ranking").GetComponent<UILabel>().text = Config.instance.GetTextById(5066);
        transform.Find("Damage_ranking/rank_title/Name").GetComponent<UILabel>().text = Config.instance.GetTextById(4093);
        transform.Find("Damage_ranking/rank_title/Number").GetComponent<UILabel>().text = Config.instance.GetTextById(4105);
        transform.Find("Damage_ranking/rank_title/Name (1)").GetComponent<UILabel>().text = Config.instance.GetTextById(4104);
        transform.Find("Damage_ranking/Empty").GetComponent<UILabel>().text = Config.instance.GetTextById(4106);
        transform.Find("Damage_ranking/TitleSprite/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(5065);

        transform.Find("BG/SkipBtn/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48456);
        transform.Find("BG/Reward").GetComponent<UILabel>().text = Config.instance.GetTextById(48457);
        transform.Find("BG/CombatGain").GetComponent<UILabel>().text = Config.instance.GetTextById(48458);
        transform.Find("BG/Reset").GetComponent<UILabel>().text = Config.instance.GetTextById(48459);
        transform.Find("BG/BtnFormat").GetComponent<UILabel>().text = Config.instance.GetTextById(48500);

        transform.Find("RewardPreview/Preview/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48612);
        transform.Find("RewardPreview/ScrollViewDrag/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48613);
        Transform tran = transform.Find("RewardPreview/Preview/BoxReward/Grid");

        tran.Find("Reward1/Name").GetComponent<UILabel>().text = Config.instance.GetTextById(4115);
        tran.Find("Reward2/Name").GetComponent<UILabel>().text = Config.instance.GetTextById(4116);
        tran.Find("Reward3/Name").GetComponent<UILabel>().text = Config.instance.GetTextById(4117);
        tran.Find("Reward4/Name").GetComponent<UILabel>().text = Config.instance.GetTextById(4118);

        // UIEventListener onClick is assigned with =, so each handler replaces any earlier one on
        // that button instead of stacking.
        UIEventListener.Get(transform.Find("Layer/CloseBtn").gameObject).onClick = delegate(GameObject obj)
        {
            UIManager.Instance().CloseWindow(WinID.UnionEctype, null);
        };
        UIEventListener.Get(transform.Find("BG/CombatGain/CombatGainBtn").gameObject).onClick = delegate(GameObject obj)
        {
            // Sends the ranking request and shows the panel at once; the rows fill in when the
            // UpdateUnionRank event reaches UpdateRankData.
            MonoSingleton<UnionDataManager>.instance.ROOTSYSTEM_CS_QEQ_FACIONT_FB_DIMAGERANK();
            transform.Find("Damage_ranking").gameObject.SetActive(true);
        };
        UIEventListener.Get(transform.Find("BG/Reset/ResetBtn").gameObject).onClick = delegate(GameObject obj)
        {
            transform.Find("LevelRecharge").gameObject.SetActive(true);
        };
        UIEventListener.Get(transform.Find("BG/BtnFormat/BtnFormation").gameObject).onClick = delegate(GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.JL_Formation, null, new object[0]);
        };
        UIEventListener.Get(transform.Find("BG/Reward/RewardBtn").gameObject).onClick = delegate(GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.UnionEctypeReward, null, new object[0]);
        };
        // Buying extra attempts is allowed only while the bought count is below the VIP instance
        // limit; otherwise popup 1113 is shown.
        UIEventListener.Get(transform.Find("BG/OccupyTimes/PlusBtn").gameObject).onClick = delegate(GameObject obj)
        {
            if (MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.BuyAttNum < MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.InstanceLimit)
            {
                // Price comes from shop price table 230, indexed by how many attempts were already
                // bought, so each further purchase can cost a different amount.
                int Price = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(230, MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.BuyAttNum);
                // The request is sent only if CheckCostCondition confirms enough diamonds; its
                // third argument is passed as true.
                System.Action onCallBack = () =>
                    {
                        if (Utils.CheckCostCondition(CurrencyType.Diamond, Price, true))
                            MonoSingleton<UnionDataManager>.instance.ROOTSYSTEM_CS_REQ_BUY_FACIONT_FB_ATTNUM();
                    };
                // When IsNoMoreShow("NoShowHelpEctype") returns true, a confirmation with the
                // price and remaining buys is shown first; otherwise the purchase check runs
                // straight away.
                if (UITipManager.Instance().IsNoMoreShow("NoShowHelpEctype"))
                {
                    // The last argument is the number of buys left, e.g. a limit of 5 with 2
                    // already bought shows 3.
                    UITipManager.Instance().ShowPopupsConfirmByID(40051, null, onCallBack, string.Empty, string.Empty, "NoShowHelpEctype", 
                        Price, MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.InstanceLimit - MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.BuyAttNum);
                }
                else onCallBack();
            }
            else UITipManager.Instance().ShowPopupsById(1113);
        };

        // These set up the wrap contents and center components that OnOpen uses, so they must run
        // before any open.
        InitLevelData();
        InitRank();
        RechargeInit();
        BoxInit();
        AtkInit();
    }
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // Cleared so the delayed recenter from Jump can set it again for this opening.
        isJump = false;
        // Ungreys the start button in case an earlier SetBtnGary coroutine was cut short when the
        // window closed.
        Utils.GreyObject(transform.Find("LevelInfoPanel/Layer/StartBtn"), false, true, true, true);
        // The answer arrives later through the UpdateFbInfo event registered below; the redraws
        // that follow use whatever data the manager already holds.
        MonoSingleton<UnionDataManager>.instance.ROOTSYSTEM_CS_QEQ_FACIONT_FB_INFO();   //请求副本相关信息
        // Each AddListener here has a matching RemoveListener in OnClose with the same event and
        // handler; keep the two lists in step so no handler fires on a closed window.
        CSystemEventManager.AddListener<object>(ESystemEventType.UpdateFbInfo, UpdateGetBossData);  //刷新副本API
        CSystemEventManager.AddListener<object>(ESystemEventType.UpdateMianPanel, UpdateMianPanel);   //刷新主面板
        CSystemEventManager.AddListener<object>(ESystemEventType.UpdateFbLeveData, UpdateBossData);
        CSystemEventManager.AddEventListener(ESystemEventType.UpdateUnionRank, UpdateRankData);  //刷新排行榜
        CSystemEventManager.AddListener<object>(ESystemEventType.UpdateBoxData,UpdateSectionReward);   //刷新宝箱预览数据
        CSystemEventManager.AddEventListener(ESystemEventType.UpdataSelectData, UpdateSelect);               //刷新选择
        CSystemEventManager.AddEventListener(ESystemEventType.CheckPromptReward, CheckPromptReward);        //检测是否关卡奖励显示红点

        // The player's own row is filled before the list so it shows even when the ranking is
        // empty.
        SetGridValue(transform.Find("Damage_ranking/rank_Me"), MonoSingleton<UnionDataManager>.instance.MyRankData, MonoSingleton<UnionDataManager>.instance.MyRankData.Rank, true);
        InitContent();  
        // Centers on the current level's page, but only if a pooled page is already bound to that
        // level id in m_childDic.
        Skip(MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Id);   //直接跳到当前副本
        CheckPromptReward();
        UpdateSelect();
        UpdateRankData();
        // Passing null is fine here because UpdateMianPanel ignores its argument.
        UpdateMianPanel(null);

        // On the first level the recenter is repeated 0.2 seconds later through Jump.
        if (MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Id == 1)
            StartCoroutine(Jump());
    }
    protected override void OnClose()
    {
        // Must mirror the registrations in OnOpen exactly, with the same handler delegates, or the
        // removal does nothing.
        CSystemEventManager.RemoveListener<object>(ESystemEventType.UpdateFbInfo, UpdateGetBossData);  //刷新副本API
        CSystemEventManager.RemoveListener<object>(ESystemEventType.UpdateMianPanel, UpdateMianPanel);   //刷新主面板
        CSystemEventManager.RemoveListener<object>(ESystemEventType.UpdateFbLeveData, UpdateBossData);
        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateUnionRank, UpdateRankData);  //刷新排行榜
        CSystemEventManager.RemoveListener<object>(ESystemEventType.UpdateBoxData,UpdateSectionReward);   //刷新宝箱预览数据
        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdataSelectData, UpdateSelect);               //刷新选择
        CSystemEventManager.RemoveEventListener(ESystemEventType.CheckPromptReward, CheckPromptReward);        //检测是否关卡奖励显示红点
        base.OnClose();
    }
    /// <summary>
    /// 等待0.2秒执行刷新副本API
    /// </summary>
    /// <returns></returns>
    IEnumerator Jump()
    {
        if (isJump) yield return 0;
        // The delay gives the wrap content time to lay out before UpdateGetBossData(0) rebuilds
        // and centers it.
        yield return new WaitForSeconds(0.2f);
        UpdateGetBossData(0);
    }

    #endregion

    #region 初始化关卡数据
    /// <summary>
    /// 初始化关卡数据
    /// </summary>
    private void InitLevelData()
    {
        // The same GameObject holds both the ValvaniaWrapContent and the UICenterOnChild used for
        // paging.
        Transform tran = transform.Find("Layer/ScrollView/UIWrapContent");
        LevelWrapContent = tran.GetComponent<ValvaniaWrapContent>();
        LevelWrapContent.onInitializeItem = InitializeItem_Level;
        // Both arguments are the current level id; InitContent later calls Init again with the
        // second argument one higher.
        LevelWrapContent.Init(MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Id, MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Id);
        // GetLength(0) counts the rows, one per level; the second dimension holds the four bosses
        // of that level.
        LevelDataRowNum = MonoSingleton<UnionDataManager>.instance.UnionLevelDataArr.GetLength(0);

        CenterOnChild = tran.GetComponent<UICenterOnChild>();

        UIEventListener.Get(transform.Find("LeftBtn").gameObject).onClick = delegate(GameObject obj)
        {
            OnClickChangePag(false);
        };
        UIEventListener.Get(transform.Find("RightBtn").gameObject).onClick = delegate(GameObject obj)
        {
            OnClickChangePag(true);
        };
        UIEventListener.Get(transform.Find("BG/SkipBtn").gameObject).onClick = delegate(GameObject obj)
        {
            // With IsSkip set, the pages are rebuilt from the first id in SkipIdList and the view
            // centers there; otherwise it falls back to the current level as on open.
            if (MonoSingleton<UnionDataManager>.instance.IsSkip)
            {
                LevelWrapContent.Init(MonoSingleton<UnionDataManager>.instance.SkipIdList[0], MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Id + 1);
                Skip(MonoSingleton<UnionDataManager>.instance.SkipIdList[0]);
            }
            else
            {
                InitContent();
                Skip(MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Id);
            }
        };
    }

    /// <summary>
    /// 直接跳
    /// </summary>
    /// <param name="Index"></param>
    void Skip(int Index)
    {
        // Only pooled pages currently bound to a data index are searched; if none shows Index, the
        // view is left where it is.
        foreach (KeyValuePair<Transform, int> item in LevelWrapContent.m_childDic)
        {
            if (item.Value == Index)
            {
                CenterOnChild.CenterOn(item.Key);
                SpringPanel panel = transform.Find("Layer/ScrollView").GetComponent<SpringPanel>();
                // ShowObj is called only when a SpringPanel is attached to the scroll view.
                if (panel != null) panel.ShowObj();
                break;
            }
        }
    }

    /// <summary>
    /// 初始化数据最大值
    /// </summary>
    void InitContent()
    {
        int Index = MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Id;
        // The second argument is one past the current level id, e.g. current level 7 gives Init(7,
        // 8).
        LevelWrapContent.Init(Index,Index + 1);
        // DefinedPosition is called only for level 1.
        if (Index == 1) LevelWrapContent.DefinedPosition();
    }

    /// <summary>
    /// 左右翻页
    /// </summary>
    /// <param name="IsRight"></param>
    void OnClickChangePag(bool IsRight)
    {
        int Index = 0;
        Transform tran = CenterOnChild.centeredObject.transform;
        Index = LevelWrapContent.m_childDic[tran];
        LevelWrapContent.m_childDic.TryGetValue(tran, out Index);
        // Paging is considered only while the centered page lies below the row count.
        if (Index < LevelDataRowNum)
        {
            Index = !IsRight ? Index - 1 : Index + 1;
            // Moving past the current level is refused with popup 40052, e.g. on level 5 the
            // player cannot page to 6.
            if (Index > MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Id)
            {
                UITipManager.Instance().ShowPopupsById(40052);
                return;
            }
            // Finds the pooled page bound to the new index; if none is, tran keeps the old page
            // and the view recenters on it.
            foreach (KeyValuePair<Transform, int> item in LevelWrapContent.m_childDic)
            {
                if (item.Value == Index) { tran = item.Key; break; }
            }
            CenterOnChild.CenterOn(tran);
        }
    }

    /// <summary>
    /// 宝箱翻页
    /// </summary>
    /// <param name="IsRight"></param>
    void OnClickBox(bool IsRight)
    {
        int Index = 0;
        Transform tran = BoxCenterOnChild.centeredObject.transform;
        Index = m_BoxWrapContent.m_childDic[tran];
        m_BoxWrapContent.m_childDic.TryGetValue(tran, out Index);
        // UnionAllBox.Count is compared with a page index; m_BoxWrapContent must already have been
        // assigned by UpdateSectionReward before these buttons are pressed.
        if (Index < MonoSingleton<UnionDataManager>.instance.UnionAllBox.Count)
        {
            Index = !IsRight ? Index - 1 : Index + 1;
            foreach (KeyValuePair<Transform, int> item in m_BoxWrapContent.m_childDic)
            {
                if (item.Value == Index) { tran = item.Key; break; }
            }
            BoxCenterOnChild.CenterOn(tran);
        }
    }

    /// <summary>
    /// 测试更新
    /// </summary>
    void Update()
    {
        // Pressing the W key runs the same rebuild-and-center path as a type 0 level data event.
        if (Input.GetKeyDown(KeyCode.W))
        {
            UpdateBossData(0);
        }
    }

    void UpdateBossData(object obj)
    {
        // The payload must be a boxed int; a null or other type makes the unboxing cast throw.
        int Stype = (int)obj;
        // Type 0 rebuilds the pages and recenters on the current level; any other value only
        // redraws the pages already bound.
        if (Stype == 0)
        {
            InitContent();
            Skip(MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Id);
        }
        else
        {
            LevelWrapContent.RefreshChildData(false);
        }
    }
    
    void UpdateGetBossData(object obj)
    {
        int Stype = (int)obj;
        if (Stype == 0)
        {
            InitContent();
            Skip(MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Id);
            // Differs from UpdateBossData only in marking that the recenter has run.
            isJump = true;
        }
        else
        {
            LevelWrapContent.RefreshChildData(false);
        }
    }

    /// <summary>
    /// 副本数据更新回调
    /// </summary>
    /// <param name="Obj"></param>
    /// <param name="ChildIndex"></param>
    /// <param name="DataIndex"></param>
    void InitializeItem_Level(GameObject Obj, int ChildIndex, int DataIndex)
    {
        // Called by the wrap content for every page it binds; indices outside 0 to
        // LevelDataRowNum-1 are ignored, so pooled pages past the data keep their old content.
        if (DataIndex >= 0 && DataIndex < LevelDataRowNum)
        {
            SetLevelItemData(Obj.transform, DataIndex);
        }
    }

    /// <summary>
    /// 设置一行数据
    /// </summary>
    /// <param name="T"></param>
    /// <param name="row"></param>
    void SetLevelItemData(Transform T, int row)
    {
        UnionLevel data = null;
        // The page background and level name come from column 0, the level's first boss entry.
        data = MonoSingleton<UnionDataManager>.instance.UnionLevelDataArr[row, 0];
        T.GetComponent<UITexture>().mainTexture = Resources.Load("UITexture/" + data.LevelBackground) as Texture;
        LevelFinishTips = T.Find("Finished"); //副本完成标志
        LevelName = T.Find("LevelName").GetComponent<UILabel>();  //副本名称
        LevelName.text = data.LevelName;
        // The first four children of the page are taken as the four boss nodes, matched by
        // position to columns 0 to 3.
        for (int i = 0; i < 4; i++)
        {
            // Copied per iteration so the box click handler below sends this boss's own type.
            int BossType = i;
            data = MonoSingleton<UnionDataManager>.instance.UnionLevelDataArr[row, i];
            Transform BossTran = T.GetChild(i);
            // IconPosArr gives the x and y of the boss icon on the page.
            BossTran.localPosition = new Vector3(data.IconPosArr[0], data.IconPosArr[1], 0);   //设置位置
            BossTran.GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/" + data.BossIcon) as Texture; //Boss图
            BossTran.GetComponent<UITexture>().MakePixelPerfect();
            BossTran.Find("LevelName").GetComponent<UILabel>().text = data.BossName;

            Transform Hp = BossTran.Find("Hp");
            Transform Kill = BossTran.Find("Kill");
             //血量控制,击杀控制
            Hp.gameObject.SetActive(data.BossNowHP > 0);
            // Exactly one of the HP bar and the kill marker is active for each boss.
            Kill.gameObject.SetActive(!Hp.gameObject.activeSelf);
            if (data.BossNowHP <= 0)   //Boss被打死
            {
                // The reward box shows only from the level where today's run started, e.g. with
                // TodayStartlev 3, rows 2 and up (levels 3 and up) show it and rows 0 and 1 do
                // not.
                Kill.Find("Box").gameObject.SetActive(row + 1 >= MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.TodayStartlev);
                Kill.Find("Name").GetComponent<UILabel>().text = data.KillBossName;
                Kill.Find("Name/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48781);
                UIEventListener.Get(Kill.Find("Box").gameObject).onClick = delegate(GameObject obj)
                {
                    // The request sends the boss type as 1 to 4.
                    MonoSingleton<UnionDataManager>.instance.ROOTSYSTEM_CS_QEQ_FACIONT_FBAWARD_INFO(data.Id, BossType + 1);
                };
                 // The sprite shows whether this boss's reward was already claimed.
                 Kill.Find("Box").GetComponent<UISprite>().spriteName = !data.IsGetReward ? "LianMengRaid_IconBaoXiang2" : "LianMengRaid_IconBaoXiang1";
            }
            else
            {
                 //那么就是还没有被打死
                 UISlider HpSlider = Hp.GetComponent<UISlider>();
                 // Both values are cast to float so the ratio is not cut to 0 by integer division,
                 // e.g. 250 of 1000 HP gives 0.25 and the label "250/1000".
                 HpSlider.value = (float)data.BossNowHP / (float)data.BossMaxHP;
                 Hp.Find("EXP").GetComponent<UILabel>().text = data.BossNowHP + "/" + data.BossMaxHP;
            }
            // A per-iteration copy, so each boss click reads its own entry rather than the shared
            // data variable that the loop keeps reassigning.
            UnionLevel AttBossData = data;
            UIEventListener.Get(BossTran.gameObject).onClick = delegate(GameObject obj)
            {
                //进入副本
                if (MonoSingleton<UnionDataManager>.instance.IsOpenActive())
                {
                    // The active check comes first, then alliance membership (LeagueID above 0),
                    // then whether the boss is still alive; each failure shows its own tip.
                    if (MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueID > 0)
                    {
                        if (AttBossData.BossNowHP > 0)
                        {
                            UnionLevelRewardData LevelRewardData = MonoSingleton<UnionDataManager>.instance.GetUnionLevelData(AttBossData.Id);
                            // If no reward data exists for this level id, the click does nothing.
                            if (LevelRewardData != null)
                            {
                                transform.Find("LevelInfoPanel").gameObject.SetActive(true);
                                UpdateAtkBoxData(AttBossData, LevelRewardData, BossType);
                            }
                        }
                        else
                        {
                            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40235), 3, 0);
                        }
                    }
                    else
                    {
                        UITipManager.Instance().ShowPopupsById(40048);
                    }
                }
                else
                    UITipManager.Instance().ShowPopupsById(1719);
            };
        }
        // The level counts as finished only when all four bosses have HP of 0 or less.
        bool Finish = true;
        for (int i = 0; i < 4; i++)
        {
            if (MonoSingleton<UnionDataManager>.instance.UnionLevelDataArr[row, i].BossNowHP > 0)
            {
                Finish = false;
                break;
            }
        }
        LevelFinishTips.gameObject.SetActive(Finish);
    }
    #endregion

    #region 作战界面
    /// <summary>
    /// 作战界面初始化
    /// </summary>
    void AtkInit()
    {
        UIEventListener.Get(transform.Find("LevelInfoPanel/CloseBtn").gameObject).onClick = delegate(GameObject dlg)
        {
            transform.Find("LevelInfoPanel").gameObject.SetActive(false);
        };
    }

    /// <summary>
    /// 更新作战信息Boss信息
    /// </summary>
    /// <param name="m_Id"></param>
    /// <param name="RewardData"></param>
    void UpdateAtkBoxData(UnionLevel m_Id, UnionLevelRewardData RewardData,int BossTyPe)
    {
        // Sized for four reward slots, filled from the children named Reward1, Reward2 and so on.
        Transform[] RewardIcon = new Transform[4];  //构成奖励位置
        Transform[] CounterIcon = new Transform[2]; //兵系克制图标
        List<UnionBox> BoxList = new List<UnionBox>();  //宝箱
        List<UnionBox> ShowBoxList = new List<UnionBox>();  //需要展示的宝箱
        //设置副本名字
        if (MonoSingleton<UnionDataManager>.instance.UnionBoxDictionary.TryGetValue(m_Id.BoxDataList[0][0] / 100, out BoxList))
        {
            Transform NameTran = transform.Find("LevelInfoPanel/Layer/Title/TitleName");
            Property property = null;

            // 怪物配置表
            property = Config.Instance.GetRow(Config.Table.monster, m_Id.MonsterID);

            // 显示怪物名字
            NameTran.GetComponent<UILabel>().text = property.GetProperty<string>(PID.Name, "Null");

            // Picks, in list order, the first box of type 1, then the next later box of type 2,
            // and so on up to type 4, e.g. types [1,1,2,3,2,4] pick the entries at 0, 2, 3 and 5;
            // if a type never appears, no later type is picked.
            int Type = 1;
            for (int i = 0; i < BoxList.Count; i++)
            {
                if (ShowBoxList.Count >= 4) break;
                if (Type == BoxList[i].BoxType)
                {
                    ShowBoxList.Add(BoxList[i]);
                    Type++;
                }
            }

            //构成奖励
            Transform RewardBox = transform.Find("LevelInfoPanel/Layer/BoxReward/Grid");
            for (int i = 0; i < RewardBox.childCount; i++)
            {
                RewardIcon[i] = RewardBox.Find("Reward" + (i + 1));
            }
            for (int i = 0; i < RewardIcon.Length; i++)
            {
                // Slots beyond the picked boxes are hidden, so fewer than four matches leave
                // trailing slots empty.
                if (i >= ShowBoxList.Count)
                    RewardIcon[i].gameObject.SetActive(false);
                else
                {
                    // Types 1 to 3 get their own label; any other type falls through to the type 4
                    // label.
                    if (ShowBoxList[i].BoxType == 1)
                    { RewardIcon[i].Find("Name").GetComponent<UILabel>().text = Config.instance.GetTextById(4115); }
                    else if (ShowBoxList[i].BoxType == 2)
                    {
                        RewardIcon[i].Find("Name").GetComponent<UILabel>().text = Config.instance.GetTextById(4116);
                    }
                    else if (ShowBoxList[i].BoxType == 3)
                    {
                        RewardIcon[i].Find("Name").GetComponent<UILabel>().text = Config.instance.GetTextById(4117);
                    }
                    else
                        RewardIcon[i].Find("Name").GetComponent<UILabel>().text = Config.instance.GetTextById(4118);

                    RewardIcon[i].gameObject.SetActive(true);

                    // Copied so each click handler opens the detail for its own slot rather than
                    // the loop's final i.
                    int index = i;

                    BaseItem itemData = MonoSingleton<ShopDataManager>.instance.GetItemData(ShowBoxList[i].BoxID);
                    // 奖品
                    RewardIcon[i].Find("Item").GetComponent<UISprite>().spriteName = itemData.ItemIcon;
                    RewardIcon[i].Find("Item/Label").GetComponent<UILabel>().text = "[b]X" + ShowBoxList[i].BoxRewardNum.ToString();
                    // 剩余次数
                    RewardIcon[i].Find("RemainTimes").GetComponent<UILabel>().text = m_Id.BoxDataList[i][1] + "/" + m_Id.BoxDataList[i][1];

                    UIEventListener.Get(RewardIcon[index].Find("Item").gameObject).onClick = delegate(GameObject obj)
                    {
                        UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { ShowBoxList[index].BoxID, ShowBoxList[index].BoxRewardNum });
                    };
                }
            }

            //出战按钮
            UIEventListener.Get(transform.Find("LevelInfoPanel/Layer/StartBtn").gameObject).onClick = delegate(GameObject obj)
            {
                // With no attempts left the player is offered a purchase, using the same price and
                // limit rules as the plus button but always showing the tip.
                if (MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.AttNum <= 0)
                {
                    if (MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.BuyAttNum < MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.InstanceLimit)
                    {
                        int Price = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(230, MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.BuyAttNum);
                        System.Action onCallBack = () =>
                        {
                            if (Utils.CheckCostCondition(CurrencyType.Diamond, Price, true))
                                MonoSingleton<UnionDataManager>.instance.ROOTSYSTEM_CS_REQ_BUY_FACIONT_FB_ATTNUM();
                        };
                        UITipManager.Instance().ShowTipByID(
                            40051, null, onCallBack, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545),
                            Price, MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.InstanceLimit - MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.BuyAttNum
                        );
                    }
                    else UITipManager.Instance().ShowPopupsById(1113);
                }
                else
                {
                    // The button is greyed and the request sent; SetBtnGary ungreys it after 3
                    // seconds.
                    Utils.GreyObject(obj.transform, true, false, true, true);
                    StartCoroutine(SetBtnGary(obj));
                    //进入副本伤害排行 
                    MonoSingleton<UnionDataManager>.instance.ROOTSYSTEM_CS_QEQ_ATT_FACIONT_FB(RewardData.Id, BossTyPe + 1);
                }
            };
        }

        // Two counter panels, Introduce1 and Introduce2, are filled from the two CounterList
        // entries.
        for (int i = 0; i < CounterIcon.Length; i++)
        {
            CounterIcon[i] = transform.Find("LevelInfoPanel/Layer/Introduce" + (i + 1));
        }

        // Each CounterList entry holds a troop type id at [0], used in the sprite name and passed
        // to GetPawn, and a value at [1] that fills the tip text.
        CounterIcon[0].Find("Icon").GetComponent<UISprite>().spriteName = "IconBingXi_" + m_Id.CounterList[0][0];
        CounterIcon[1].Find("Icon").GetComponent<UISprite>().spriteName = "IconBingXi_" + m_Id.CounterList[1][0];
        CounterIcon[0].Find("Label").GetComponent<UILabel>().text = string.Format(Config.instance.GetTipsTextById(40050), GetPawn(m_Id.CounterList[0][0]), m_Id.CounterList[0][1]);
        CounterIcon[1].Find("Label").GetComponent<UILabel>().text = string.Format(Config.instance.GetTipsTextById(40050), GetPawn(m_Id.CounterList[1][0]), m_Id.CounterList[1][1]);


        if (RewardData != null)
        {
            // Kill_Reward[1] fills the KillReward slot and Kill_Reward[0] fills KillReward_1, each
            // as item id at [0] and count at [1].
            BaseItem itemData1 = MonoSingleton<ShopDataManager>.instance.GetItemData(RewardData.Kill_Reward[1][0]);
            transform.Find("LevelInfoPanel/Layer/KillReward").GetComponent<UILabel>().text = Config.instance.GetTextById(4119);
            transform.Find("LevelInfoPanel/Layer/KillReward/Sprite").GetComponent<UISprite>().spriteName = itemData1.ItemIcon;
            transform.Find("LevelInfoPanel/Layer/KillReward/Label").GetComponent<UILabel>().text = RewardData.Kill_Reward[1][1].ToString();

            BaseItem itemData2 = MonoSingleton<ShopDataManager>.instance.GetItemData(RewardData.Kill_Reward[0][0]);
            transform.Find("LevelInfoPanel/Layer/KillReward_1").GetComponent<UILabel>().text = Config.instance.GetTextById(4120);
            transform.Find("LevelInfoPanel/Layer/KillReward_1/Sprite").GetComponent<UISprite>().spriteName = itemData2.ItemIcon;
            transform.Find("LevelInfoPanel/Layer/KillReward_1/Label").GetComponent<UILabel>().text = RewardData.Kill_Reward[0][1].ToString();

            // Join_Reward is a single pair: item id at [0] and count at [1].
            BaseItem itemData3 = MonoSingleton<ShopDataManager>.instance.GetItemData(RewardData.Join_Reward[0]);
            transform.Find("LevelInfoPanel/Layer/KillReward_2").GetComponent<UILabel>().text = Config.instance.GetTextById(4121);
            transform.Find("LevelInfoPanel/Layer/KillReward_2/Sprite").GetComponent<UISprite>().spriteName = itemData3.ItemIcon;
            transform.Find("LevelInfoPanel/Layer/KillReward_2/Label").GetComponent<UILabel>().text = RewardData.Join_Reward[1].ToString();
        }
    }

    /// <summary>
    /// 出战按钮置灰,3秒后恢复
    /// </summary>
    /// <returns></returns>
    IEnumerator SetBtnGary(GameObject obj)
    {
        // The 3 second wait starts from the click; if the window closes first, OnOpen ungreys the
        // button on the next open.
        yield return new WaitForSeconds(3);
        Utils.GreyObject(obj.transform, false, true, true, true);
    }

    /// <summary>
    /// 获取兵系相克名称
    /// </summary>
    /// <param name="pawnid"></param>
    /// <returns></returns>
    public string GetPawn(int pawnid)
    {
        // Troop type ids 1 to 6 map to text ids 48728 to 48733; any other id returns the fixed
        // fallback string below.
        switch (pawnid)
        {
            case 1:
                return Config.instance.GetTextById(48728);
            case 2:
                return Config.instance.GetTextById(48729);
            case 3:
                return Config.instance.GetTextById(48730);
            case 4:
                return Config.instance.GetTextById(48731);
            case 5:
                return Config.instance.GetTextById(48732);
            case 6:
                return Config.instance.GetTextById(48733);
        }
        return "没有改兵种";
    }
    #endregion

    #region 伤害排行榜
    /// <summary>
    /// 更新排行榜数据
    /// </summary>
    void UpdateRankData()
    {
        // The player's own row is redrawn with IsMe set, so a rank entry with no name falls back
        // to the player's name and a "50+" rank.
        SetGridValue(transform.Find("Damage_ranking/rank_Me"), MonoSingleton<UnionDataManager>.instance.MyRankData, MonoSingleton<UnionDataManager>.instance.MyRankData.Rank, true);
        m_RankWrapContent.Init(0, MonoSingleton<UnionDataManager>.instance.RankList.Count);
        // The empty-state label shows only when the list has no entries.
        transform.Find("Damage_ranking/Empty").gameObject.SetActive(MonoSingleton<UnionDataManager>.instance.RankList.Count <= 0);

        RankTitle = transform.Find("Damage_ranking/rank_title");
        // This sets the Ranking title to text 4091, replacing the 5066 written in OnInit.
        RankTitle.Find("Ranking").GetComponent<UILabel>().text = Config.instance.GetTextById(4091);
        RankTitle.Find("Name").GetComponent<UILabel>().text = Config.instance.GetTextById(4093);
        RankTitle.Find("Number").GetComponent<UILabel>().text = Config.instance.GetTextById(4105);
        RankTitle.Find("Name (1)").GetComponent<UILabel>().text = Config.instance.GetTextById(4104);
    }

    /// <summary>
    /// 排行榜初始化部分
    /// </summary>
    void InitRank()
    {
        Transform m_RankPanel = transform.Find("Damage_ranking");
        // The close handler captures the panel Transform found here.
        UIEventListener.Get(m_RankPanel.Find("CloseBtn").gameObject).onClick = delegate(GameObject obj)
        {
            m_RankPanel.gameObject.SetActive(false);
        };
        // Rows are drawn by WrapContentItem as the list is bound or scrolled.
        m_RankWrapContent = transform.Find("Damage_ranking/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        m_RankWrapContent.onInitializeItem = WrapContentItem;
        m_RankWrapContent.Init(0, MonoSingleton<UnionDataManager>.instance.RankList.Count);
    }

    /// <summary>
    /// 更新内容
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="wrapIndex"></param>
    /// <param name="realIndex"></param>
    void WrapContentItem(GameObject obj, int wrapIndex, int realIndex)
    {
        // Indices outside the current RankList are skipped, leaving those pooled rows unchanged.
        if (realIndex >= 0 && realIndex < MonoSingleton<UnionDataManager>.instance.RankList.Count)
        {
            // The displayed rank is the list position plus one, so index 0 shows rank 1 with the
            // first medal.
            SetGridValue(obj.transform, MonoSingleton<UnionDataManager>.instance.RankList[realIndex], realIndex + 1, false);
        }
    }

    /// <summary>
    /// 设置排行榜每一行数据
    /// </summary>
    /// <param name="T"></param>
    /// <param name="data"></param>
    /// <param name="RankLv"></param>
    /// <param name="IsMe"></param>
    void SetGridValue(Transform T, UnionRank data, int RankLv, bool IsMe)
    {
        // Applies only to the player's own row when the server sent no entry for them: their name,
        // zero damage, zero attempts and rank "50+".
        if (IsMe && data.Name == null)
        {
            T.Find("Name").GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name;
            T.Find("Damage").GetComponent<UILabel>().text = 0.ToString();
            T.Find("AttNum").GetComponent<UILabel>().text = 0.ToString();
            T.Find("Medal1").gameObject.SetActive(false);
            T.Find("Medal2").gameObject.SetActive(true);
            T.Find("Medal2").GetComponent<UILabel>().text = 50 + "+";
        }
        else
        {
            T.Find("Damage").GetComponent<UILabel>().text = data.Damage.ToString();
            T.Find("AttNum").GetComponent<UILabel>().text = data.AttNum.ToString();
            T.Find("Name").GetComponent<UILabel>().text = data.Name;
            // Ranks 1 to 3 show a medal sprite whose name ends with the rank, e.g. rank 2 uses
            // "LianMengZhan_JiFenBang_Icon2"; other ranks show a number.
            if (1 <= RankLv && RankLv <= 3)
            {
                T.Find("Medal1").GetComponent<UISprite>().spriteName = "LianMengZhan_JiFenBang_Icon" + RankLv;
                T.Find("Medal1").gameObject.SetActive(true);
                T.Find("Medal2").gameObject.SetActive(false);
            }
            else
            {
                // A rank of 0 or below shows "50+" instead of a number.
                if (RankLv <= 0)
                    T.Find("Medal2").GetComponent<UILabel>().text = 50 + "+";
                else
                    T.Find("Medal2").GetComponent<UILabel>().text = RankLv.ToString();

                T.Find("Medal2").gameObject.SetActive(true);
                T.Find("Medal1").gameObject.SetActive(false);
            }
        }
        // Turning the sprite off and on runs its OnDisable and OnEnable handling again after the
        // labels change.
        T.GetComponent<UISprite>().enabled = false;
        T.GetComponent<UISprite>().enabled = true;
    }
    #endregion

    #region 宝箱预览

    /// <summary>
    /// 初始化宝箱预览
    /// </summary>
    void BoxInit()
    {
        // Only the center component is taken here; the matching wrap content is fetched in
        // UpdateSectionReward.
        BoxCenterOnChild = transform.Find("RewardPreview/ScrollViewDrag/ScrollView/WrapContent").GetComponent<UICenterOnChild>();
        UIEventListener.Get(transform.Find("RewardPreview/CloseBtn").gameObject).onClick = delegate(GameObject obj)
        {
            transform.Find("RewardPreview").gameObject.SetActive(false);
        };
        UIEventListener.Get(transform.Find("RewardPreview/LeftBtn").gameObject).onClick = delegate(GameObject obj)
        {
            OnClickBox(false);
        };
        UIEventListener.Get(transform.Find("RewardPreview/RightBtn").gameObject).onClick = delegate(GameObject obj)
        {
            OnClickBox(true);
        };
    }

    /// <summary>
    /// 更新宝箱预览
    /// </summary>
    void UpdateBoxData(UnionLevel m_Id)
    {
        // The preview panel opens even when no box group matches, in which case its slots keep
        // their previous content.
        transform.Find("RewardPreview").gameObject.SetActive(true);
        List<UnionBox> BoxList = new List<UnionBox>();  //宝箱
        // Same grouping and type-1-to-4 picking rule as in UpdateAtkBoxData.
        if (MonoSingleton<UnionDataManager>.instance.UnionBoxDictionary.TryGetValue(m_Id.BoxDataList[0][0] / 100, out BoxList))
        {
            List<UnionBox> ShowBoxList = new List<UnionBox>();  //需要展示的宝箱
            int Type = 1;
            for (int i = 0; i < BoxList.Count; i++)
            {
                if (ShowBoxList.Count >= 4) break;
                if (Type == BoxList[i].BoxType)
                {
                    ShowBoxList.Add(BoxList[i]);
                    Type++;
                }
            }
            //构成奖励
            Transform RewardBox = transform.Find("RewardPreview/Preview/BoxReward/Grid");
            Transform[] RewardIcon = new Transform[4];
            for (int i = 0; i < RewardBox.childCount; i++)
            {
                RewardIcon[i] = RewardBox.Find("Reward" + (i + 1));
            }
            for (int i = 0; i < RewardIcon.Length; i++)
            {
                if (i >= ShowBoxList.Count)
                    RewardIcon[i].gameObject.SetActive(false);
                else
                {
                    RewardIcon[i].gameObject.SetActive(true);
                    int index = i;
                    BaseItem itemData = MonoSingleton<ShopDataManager>.instance.GetItemData(ShowBoxList[i].BoxID);
                    // 奖品
                    RewardIcon[i].Find("Item").GetComponent<UISprite>().spriteName = itemData.ItemIcon;


                    
                    RewardIcon[i].Find("Item/Label").GetComponent<UILabel>().text = "[b]X" + ShowBoxList[i].BoxRewardNum.ToString();

                    // The remaining count comes from UnionBoxData.BoxNum at the same slot index,
                    // shown over the total in BoxDataList, e.g. "2/5".
                    int Num = MonoSingleton<UnionDataManager>.instance.UnionBoxData.BoxNum[i];
                    RewardIcon[i].Find("RemainTimes").GetComponent<UILabel>().text = Num + "/" + m_Id.BoxDataList[i][1].ToString();

                    UIEventListener.Get(RewardIcon[index].Find("Item").gameObject).onClick = delegate(GameObject obj)
                    {
                        UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { ShowBoxList[index].BoxID, ShowBoxList[index].BoxRewardNum });
                    };
                }
            }
        }
    }

    /// <summary>
    /// 刷新宝箱数据
    /// </summary>
    /// <param name="obj"></param>
    void UpdateSectionReward(object obj)
    {
        // The payload must be a boxed int, as in the other event handlers.
        int Stpye = (int)obj;
        m_BoxWrapContent = transform.Find("RewardPreview/ScrollViewDrag/ScrollView/WrapContent").GetComponent<ValvaniaWrapContent>();
        // The level is looked up by UnionBoxData's SectionId as the row and BossType as the
        // column.
        UpdateBoxData(MonoSingleton<UnionDataManager>.instance.UnionLevelDataArr[MonoSingleton<UnionDataManager>.instance.UnionBoxData.SectionId, MonoSingleton<UnionDataManager>.instance.UnionBoxData.BossType]);
        m_BoxWrapContent.onInitializeItem = OnInitializeItem;
        // Type 1 resets the page count and rebinds from page 0; any other value only redraws the
        // pages already bound.
        if (Stpye == 1)
        {
            // Page count is the box count divided by ten, rounded up, e.g. 23 boxes give 2 + 1 = 3
            // pages, 20 give exactly 2, and 0 gives 0.
            m_BoxMaxNum = MonoSingleton<UnionDataManager>.instance.UnionAllBox.Count / 10 + (MonoSingleton<UnionDataManager>.instance.UnionAllBox.Count % 10 <= 0 ? 0 : 1);
            m_BoxWrapContent.Init(0, m_BoxMaxNum);
        }
        else
        {
            m_BoxWrapContent.RefreshChildData(false);
        }
        // The skip button icon is refreshed here as well as in UpdateMianPanel, because box data
        // can change IsSkip.
        transform.Find("BG/SkipBtn").GetComponent<UISprite>().spriteName = !MonoSingleton<UnionDataManager>.instance.IsSkip ? "mainScene_Icon_GongDa" : "RenWu_Icon_BaoXiang3_1";
    }

    /// <summary>
    /// 更新宝箱item
    /// </summary>
    /// <param name="go"></param>
    /// <param name="wrapIndex"></param>
    /// <param name="realIndex"></param>
    void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Pages at or past m_BoxMaxNum are skipped, keeping their old content.
        if (realIndex >= 0 && realIndex < m_BoxMaxNum)
        {
            SetBoxGridValue(go.transform, realIndex);
        }
    }

    /// <summary>
    /// 更新宝箱Item信息
    /// </summary>
    /// <param name="T"></param>
    /// <param name="realIndex"></param>
    void SetBoxGridValue(Transform T, int realIndex)
    {
        // Slots on a page are numbered in order from realIndex * 10, so page 2 starts at box 20
        // and labels it 21.
        int NowIndex = realIndex * 10;
        Transform SubTran = null;
        Transform Son = null;
        Transform Lock = null;
        for (int i = 0; i < T.childCount; i++)
        {
            SubTran = T.GetChild(i);
            // Each child of the page holds two box slots, and every slot moves NowIndex on by one.
            for (int j = 0; j < 2; j++)
            {
                Son = SubTran.GetChild(j);
                Son.gameObject.SetActive(true);
                Lock = Son.Find("Num");
                Lock.gameObject.SetActive(true);
                // An opened box is matched by its 1-based ItemIndex, hence NowIndex + 1; if none
                // matches, the slot stays locked.
                int OpenIndex = MonoSingleton<UnionDataManager>.instance.UnionBoxList.FindIndex(x => x.ItemIndex == NowIndex + 1);
                if (OpenIndex >= 0)
                {
                    Lock.gameObject.SetActive(false);
                }
                // Slots past the total box count are hidden, which trims the last page.
                if (NowIndex < MonoSingleton<UnionDataManager>.instance.UnionAllBox.Count)
                {
                    Son.Find("Open").gameObject.SetActive(!Lock.gameObject.activeSelf);
                    if (Lock.gameObject.activeSelf)
                    {
                        // Copied so the click handler keeps this slot's index after NowIndex moves
                        // on.
                        int Pos = NowIndex;
                        Lock.GetComponent<UILabel>().text = (NowIndex + 1).ToString();
                        UIEventListener.Get(Lock.Find("RewardBox").gameObject).onClick = delegate(GameObject obj)
                        {
                            //隔天刷新，已经刷新。这个时候点击其他页面
                            if (MonoSingleton<UnionDataManager>.instance.IsOpenActive())
                            {
                                // All four arguments after the fixed 2 are sent 1-based: section,
                                // boss type and box number.
                                MonoSingleton<UnionDataManager>.instance.ROOTSYSTEM_CS_QEQ_FACIONT_FB_GETAWARD(2, MonoSingleton<UnionDataManager>.instance.UnionBoxData.SectionId + 1, MonoSingleton<UnionDataManager>.instance.UnionBoxData.BossType + 1, Pos + 1);
                            }
                            else
                            {
                                UITipManager.Instance().ShowPopupsById(40086);
                            }
                        };
                    }
                    else
                    {
                        // Boss奖励
                        BaseItem itemData = MonoSingleton<ShopDataManager>.instance.GetItemData(MonoSingleton<UnionDataManager>.instance.UnionBoxList[OpenIndex].ItemId);
                        Son.Find("Open/Name").GetComponent<UILabel>().text = MonoSingleton<UnionDataManager>.instance.UnionBoxList[OpenIndex].OpenBoxName.ToString();

                        BaseItem item = MonoSingleton<ShopDataManager>.instance.GetItemData(MonoSingleton<UnionDataManager>.instance.UnionBoxList[OpenIndex].ItemId);
                        if (item != null)
                        {
                            Son.Find("Open/Item").GetComponent<UISprite>().spriteName = itemData.ItemIcon;
                            Son.Find("Open/Item/Label").GetComponent<UILabel>().text = MonoSingleton<UnionDataManager>.instance.UnionBoxList[OpenIndex].RewardNum.ToString();
                        }
                        UIEventListener.Get(Son.Find("Open/Item").gameObject).onClick = delegate(GameObject obj)
                        {
                            // OpenIndex is declared inside the loop, so each handler keeps its own
                            // entry index.
                            UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { MonoSingleton<UnionDataManager>.instance.UnionBoxList[OpenIndex].ItemId, MonoSingleton<UnionDataManager>.instance.UnionBoxList[OpenIndex].RewardNum });
                        };
                    };
                }
                else
                {
                    Son.gameObject.SetActive(false);
                }
                ++NowIndex;
            }
        }
    }
    #endregion

    #region 主面板
    /// <summary>
    /// 更新主面板
    /// </summary>
    public void UpdateMianPanel(object obj)
    {
        // The skip button icon shows which branch the skip button's click handler will take from
        // IsSkip.
        transform.Find("BG/SkipBtn").GetComponent<UISprite>().spriteName = !MonoSingleton<UnionDataManager>.instance.IsSkip ? "mainScene_Icon_GongDa" : "RenWu_Icon_BaoXiang3_1";
        transform.Find("BG/OccupyTimes").GetComponent<UILabel>().text = MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.AttNum.ToString();
        transform.Find("BG/OccupyTimes/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4102);
        transform.Find("BG/OccupyTimes/Tip").GetComponent<UILabel>().text = Config.instance.GetTextById(4103);
    }
    #endregion

    #region 重置副本
    /// <summary>
    /// 初始化副本相关
    /// </summary>
    void RechargeInit()
    {
        // Shared by the three handlers below: 0 means nothing chosen, 1 the left rule, 2 the right
        // rule.
        int Index = 0;
        m_ChargePanel = transform.Find("LevelRecharge");
        UIEventListener.Get(transform.Find("LevelRecharge/CloseBtn").gameObject).onClick = delegate(GameObject obj)
        {
            m_ChargePanel.gameObject.SetActive(false);
            // The choice is sent only when the panel closes; left sends reset rule 0, right sends
            // 1, and with nothing chosen no request is made.
            if (Index == 1)
            {
                MonoSingleton<UnionDataManager>.instance.ROOTSYSTEM_CS_UPDATE_FACIONT_FB_RESETRULE(0);
            }
            if (Index == 2)
            {
                MonoSingleton<UnionDataManager>.instance.ROOTSYSTEM_CS_UPDATE_FACIONT_FB_RESETRULE(1);
            }
        };
        UIEventListener.Get(transform.Find("LevelRecharge/Layer/Left/Btn").gameObject).onClick = delegate(GameObject obj)
        {
            // Members whose alliance position value is above 2 get popup 40049 and cannot choose.
            if (MonoSingleton<LeagueDataManage>.instance.MyPos > 2)
            {
                UITipManager.Instance().ShowPopupsById(40049);
                return;
            }
            Index = 1;
            m_LeftSelect.gameObject.SetActive(true);
            m_RightSelect.gameObject.SetActive(false);
        };
        UIEventListener.Get(transform.Find("LevelRecharge/Layer/Right/Btn").gameObject).onClick = delegate(GameObject obj)
        {
            if (MonoSingleton<LeagueDataManage>.instance.MyPos > 2)
            {
                UITipManager.Instance().ShowPopupsById(40049);
                return;
            }
            Index = 2;
            m_LeftSelect.gameObject.SetActive(false);
            m_RightSelect.gameObject.SetActive(true);
        };
    }

    /// <summary>
    /// 检测是否关卡奖励显示红点
    /// </summary>
    public void CheckPromptReward()
    {
        // Every branch returns, so only the first entry of LevelRewardData decides the red dot;
        // with an empty list the dot is left as it was.
        for (int i = 0; i < MonoSingleton<UnionDataManager>.instance.LevelRewardData.Count; i++)
        {
            // The dot is hidden when that reward's level is out of reach, e.g. for an entry with
            // Id 5, MaxIndex_Id 3 fails because 3 < 4, and Max_Level 5 fails because 5 <= 5.
            if (MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.MaxIndex_Id < MonoSingleton<UnionDataManager>.instance.LevelRewardData[i].Id - 1 ||  //对应的关卡没有完成
                MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Max_Level <= MonoSingleton<UnionDataManager>.instance.LevelRewardData[i].Id) //当前未达到对应关卡
            {
                transform.Find("BG/Reward/Prompt").gameObject.SetActive(false);
                return;
            }
            // A reachable reward that was already claimed also hides the dot; only a reachable,
            // unclaimed one shows it.
            if (MonoSingleton<UnionDataManager>.instance.LevelRewardData[i].IsGet)   //已领取
            {
                transform.Find("BG/Reward/Prompt").gameObject.SetActive(false);
                return;
            }
            transform.Find("BG/Reward/Prompt").gameObject.SetActive(true);
            return;
        }
    }

    /// <summary>
    /// 更新选择框
    /// </summary>
    void UpdateSelect()
    {
        // The left option shows Max_Level and the right one less, e.g. Max_Level 12 shows 12 and
        // 11.
        m_LeftNum.text = MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Max_Level.ToString();
        m_RightNum.text = (MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Max_Level - 1).ToString();
        m_MaxLevel.text = MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Max_Level.ToString();
        // Selection follows the server's Reset_Nums: 0 marks the left option and 1 the right; any
        // other value marks neither.
        m_LeftSelect.gameObject.SetActive(MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Reset_Nums == 0);
        m_RightSelect.gameObject.SetActive(MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Reset_Nums == 1);
    }
    #endregion
}
