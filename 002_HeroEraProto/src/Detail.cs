/*
 * Shows an item detail window in one of two layouts: a normal layer with icon, name, counts and
 * description, or a jump layer that adds a grid of places where the item can be obtained, three
 * per row. OnOpen reads the item id and optional counts from its arguments and calls Refresh.
 * Refresh fills the layer that applies, then rebuilds detailList from the item's skip
 * configuration row. The wrap content then calls OnInitializeItem for each visible row, and that
 * callback reads detailList. So Refresh must finish filling the list before it calls Init on the
 * wrap content. Each list entry carries its own lock state and its own click action as a closure.
 */
using UnityEngine;
using System.Collections.Generic;

public class Detail : UIWin
{
    Transform m_normalLayer;
    Transform m_iconSprite;
    Transform m_iconBottom;
    Transform m_nameLbel;
    Transform m_infoLabel;
    Transform m_confirmBtn;
    Transform m_mask;

    Transform m_jumpLayer;
    Transform m_jumpIcon;
    Transform m_jumpBottom;
    Transform m_jumpName;
    Transform m_jumpNum;

    Transform m_scrollView;
    Transform m_wrapContent;

    /// <summary>
    /// Set in OnOpen when the third argument is 0. It is passed to Refresh so the jump count shows
    /// "x" plus the bag count instead of a current/target ratio.
    /// </summary>
    bool IsBag = false;

    /// <summary>
    /// Assigned only when OnOpen gets three or more arguments. Level entries hand it to the
    /// fight-prepare window when it is non-null.
    /// </summary>
    ItemEntity itemEntity = null;

    GameObject InfoBtn;

    /// <summary>
    /// One obtain-source row. isLock shows the lock icon and makes a click show a popup instead of
    /// running onClick. isJump controls the jump button in InitItem. Tims is a remaining challenge
    /// count; -1 means the row has no count and shows a fixed text instead.
    /// </summary>
    private class DetailData
    {
        public bool isLock = false;
        public bool isJump = false;
        public string Taglabel;
        public int Tims = 0;
        public string describe;
        public System.Action onClick;
    }

    /// <summary>
    /// Cleared and rebuilt by every Refresh. Its order (levels first, then each kind of shop) is
    /// the order in which rows appear in the grid.
    /// </summary>
    private List<DetailData> detailList = new List<DetailData>();

    /// <summary>
    /// Prefix placed before counts, so a count of 5 is shown as "x5".
    /// </summary>
    private readonly string X = "x";

    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);

        // args[0] must be a boxed int holding the item id.
        int id = (int)args[0];

        InfoBtn.gameObject.SetActive(false);

        // Integer division sends ids 100000 through 199999 here; for example, 123456 / 100000 = 1.
        // Only those items show the info button. It is hidden first so a reused window does not
        // keep it from an earlier item.
        if((id /100000) == 1)
        {
            InfoBtn.gameObject.SetActive(true);
            // Assigning onClick replaces any earlier handler, and the lambda captures this call's
            // id.
            UIEventListener.Get(InfoBtn).onClick = (go) =>
            {
                UIManager.Instance().OpenWindow(WinID.WuJiangInfo, null, id);
            };
        }

        //只显示道具图标和名称
        if (args.Length == 1)
        {
            // With one argument, Refresh uses its defaults: the count comes from the bag and the
            // normal layer is shown.
            Refresh(id);
        }
        //显示道具信息，和跳转
        else if (args.Length == 2)
        {
            // With two arguments, the given count is kept because IsChange is true, and targetNum
            // -1 still selects the normal layer.
            int num = (int)args[1];
            Refresh(id, num,-1,true);
        }
        else if (args.Length >= 3)
        {
            // With three or more arguments, args[1] is the item entity and args[2] the target
            // count, which overwrites the entity's Count. A positive target opens the jump layer
            // with a num/target ratio; 0 marks bag mode.
            int targetNum = (int)args[2];
            itemEntity = args[1] as ItemEntity;
            itemEntity.Count = targetNum;
            IsBag = targetNum == 0 ? true : false;
            // Refresh is called with IsChange false, so it reads the bag count again itself; this
            // value only fills the argument slot.
            int num = MonoSingleton<BagDataManager>.instance.GetPropNum(itemEntity.Id);
            Refresh(id, num, targetNum, false, IsBag);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void OnInit()
    {
        base.OnInit();

        // Every transform is cached by path once, and OnOpen and Refresh use these references. The
        // paths must match the prefab hierarchy, because Find returns null otherwise.
        m_normalLayer = transform.Find("NormalLayer");
        m_jumpLayer = transform.Find("JumpLayer");

        InfoBtn = transform.Find("NormalLayer/InfoBtn").gameObject;
        InfoBtn.transform.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48775);

        m_iconSprite = transform.Find("NormalLayer/IconSprite");
        m_iconBottom = transform.Find("NormalLayer/IconSprite/Bottom");
        m_nameLbel = transform.Find("NormalLayer/NameLabel");
        m_infoLabel = transform.Find("NormalLayer/InfoLabel");
        m_confirmBtn = transform.Find("NormalLayer/ConfirmBtn");

        m_mask = transform.Find("Mask");

        m_jumpIcon = m_jumpLayer.Find("Icon");
        m_jumpBottom = m_jumpLayer.Find("Icon/Border");
        m_jumpName = m_jumpLayer.Find("Name");
        m_jumpNum = m_jumpLayer.Find("Num");

        m_jumpNum.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48700);

        m_scrollView = m_jumpLayer.Find("ScrollView");
        m_wrapContent = m_jumpLayer.Find("ScrollView/WrapContent");
        m_jumpLayer.Find("Title/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48699);

        // The wrap content calls OnInitializeItem for each visible row. The row count is set by
        // Init at the end of Refresh.
        m_wrapContent.GetComponent<ValvaniaWrapContent>().onInitializeItem = OnInitializeItem;

        // Tapping the mask area closes this window through the UI manager, using its ID.
        UIEventListener.Get(m_mask.gameObject).onClick = delegate(GameObject go)
        {
            UIManager.Instance().CloseWindow(ID);
        };


    }

    /// <summary>
    /// Fills one grid row. DataIndex is the row number and each child of obj is one cell, so row 2
    /// covers entries 6, 7 and 8. With 7 entries, the first cell is shown and the other two are
    /// hidden. A negative DataIndex leaves the row untouched.
    /// </summary>
    private void OnInitializeItem(GameObject obj, int wrapIndex, int DataIndex)
    {
        if (DataIndex >= 0)
        {
            //每行三个
            int dataIndex = DataIndex * 3;
            // Advances once per child, hidden cells included, so each cell stays aligned with its
            // list position.
            int wrapIndexTemp = dataIndex;
            for (int i = 0; i < obj.transform.childCount; i++)
            {
                Transform _itemT = obj.transform.GetChild(i);
                if (wrapIndexTemp < detailList.Count)
                {
                    _itemT.gameObject.SetActive(true);
                    DetailData gcdata = detailList[wrapIndexTemp];
                    if (gcdata != null)
                    {
                        _itemT.Find("DESC").GetComponent<UILabel>().text = gcdata.describe;
                        // Rows with Tims -1, which every shop entry uses, get text 48758. Level
                        // rows show the formatted remaining count, or text 48757 when locked.
                        _itemT.Find("Num").GetComponent<UILabel>().text = gcdata.Tims > -1 ? (!gcdata.isLock ? string.Format(Config.instance.GetTextById(48762), gcdata.Tims) : Config.instance.GetTextById(48757)) : Config.instance.GetTextById(48758);
                        _itemT.Find("Lock").gameObject.SetActive(gcdata.isLock);
                        // The handler is assigned, not added, so a recycled row keeps only the
                        // handler for its current entry. gcdata is declared inside the loop, so
                        // each cell's lambda captures its own entry.
                        UIEventListener.Get(_itemT.gameObject).onClick = (go) =>
                            {
                                // A locked row only shows popup 3144 and never runs the action.
                                if (gcdata.isLock)
                                {
                                    UITipManager.Instance().ShowPopupsById(3144);

                                    return;
                                }

                                if (gcdata.onClick != null)
                                {
                                    gcdata.onClick();
                                }
                            };
                    }
                    else
                    {
                        _itemT.gameObject.SetActive(false);
                    }
                }
                else
                {
                    _itemT.gameObject.SetActive(false);
                }

                wrapIndexTemp++;
            }
        }

    }
    /// <summary>
    /// Fills a single-entry layout with the Descr, Tag, JumpBtn and Lock children. The jump button
    /// is visible only when isJump is true, and its click invokes the entry's onClick.
    /// </summary>
    void InitItem(Transform transform, DetailData detailData)
    {
        transform.Find("Descr").GetComponent<UILabel>().text = detailData.describe;
        transform.Find("Tag").GetComponent<UILabel>().text = detailData.Taglabel;
        transform.Find("JumpBtn").gameObject.SetActive(detailData.isJump);
        transform.Find("Lock").gameObject.SetActive(detailData.isLock);

        UIEventListener.Get(transform.Find("JumpBtn").gameObject).onClick = (go) => {
            detailData.onClick();
        };


    }

    /// <summary>
    /// Fills the header for the item id and rebuilds the obtain list. num is kept only when
    /// IsChange is true; otherwise it is replaced by the bag count. targetNum -1 selects the normal
    /// layer and any other value selects the jump layer. Isbeibao switches the jump count to bag
    /// style.
    /// </summary>
    public void Refresh(int id, int num = -1, int targetNum = -1, bool IsChange = false,bool Isbeibao = false)
    {
        // propery is reassigned to the skip row further down, so the item row is not read after
        // that point.
        Property propery = Config.Instance.GetTabelInID(id);

        //主要是为了辨别从合成页面点击下面材料过来的刷新，与直接打开详情的刷新。
        num = IsChange ? num : MonoSingleton<BagDataManager>.instance.GetPropNum(id);

        //如果targetNum等于-1，则表示从外部打开查看道具信息
        if (targetNum == -1)
        {
            m_normalLayer.gameObject.SetActive(true);
            m_jumpLayer.gameObject.SetActive(false);

            m_iconSprite.GetComponent<UISprite>().spriteName = propery.GetProperty<string>(PID.Icon);
            // Quality defaults to 1 when absent, giving "DK_WuPin_1"; quality 3 gives
            // "DK_WuPin_3".
            m_iconBottom.GetComponent<UISprite>().spriteName = "DK_WuPin_" + propery.GetProperty<int>(PID.Quality, 1);
            // The format arguments are the name, then the shown count ("x" plus num, or empty when
            // num is 0 or less), then the bag count read fresh. For example, num 4 gives "x4".
            m_nameLbel.GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(5215),
                propery.GetProperty<string>(PID.Name),
                num > 0 ? (X + num) : string.Empty, 
                MonoSingleton<BagDataManager>.instance.GetPropNum(id));
            m_infoLabel.GetComponent<UILabel>().text = propery.GetProperty<string>(PID.Description);
        }
        //否则表示跳转跳转
        else
        {
            m_normalLayer.gameObject.SetActive(false);
            m_jumpLayer.gameObject.SetActive(true);

            m_jumpIcon.GetComponent<UISprite>().spriteName = propery.GetProperty<string>(PID.Icon);
            m_jumpBottom.GetComponent<UISprite>().spriteName = "DK_WuPin_" + propery.GetProperty<int>(PID.Quality, 1);
            m_jumpName.GetComponent<UILabel>().text = propery.GetProperty<string>(PID.Name);

            //从归命材料点过来显示 x/所需数量
            if (num < 0)
            {
                // When num is below zero, the count shows "x/" followed by the target; a target of
                // 10 gives "x/10".
                m_jumpNum.GetComponent<UILabel>().text = X + "/" + targetNum;

            }
            //从免费招募进来跳转的显示
            else if (num>=0 && !Isbeibao)
            {
                // A count of 3 with a target of 10 shows "3/10". This branch is skipped in bag
                // mode, so the next check decides.
                m_jumpNum.GetComponent<UILabel>().text = num + "/" + targetNum;
            }

            //从背包购买按钮跳过来的显示
            if (Isbeibao)
            {
                // Runs after the two branches above and overwrites their text, so bag mode always
                // shows "x" plus the bag count, for example "x12".
                m_jumpNum.GetComponent<UILabel>().text = X + num;
            }
        }

        // Cleared for both layers, so an item without a skip id ends with an empty grid.
        detailList.Clear();

        // A zero or negative skip id means no obtain sources; only the grid reset at the end runs.
        int skipId = propery.GetProperty<int>(PID.Skip);
        if (skipId > 0)
        {
            // propery now holds the skip row. If that row is null, the list also stays empty.
            propery = Config.Instance.GetRow(Config.Table.Skip, skipId);
            if (propery != null)
            {
                #region 将跳转信息添加入详细信息表中
                // Mission and Mall are arrays in which each positive value adds one entry and
                // zeros are skipped. Each of the remaining flags adds one entry only when it
                // equals 1.
                int[] skipLevelList = propery.GetProperty<int[]>(PID.Mission);
                int[] skipcangoku = propery.GetProperty<int[]>(PID.Mall);
                int tianTiMallShopOpen = propery.GetProperty<int>(PID.TianTiShop);
                int fieldShopOpen = propery.GetProperty<int>(PID.Field);
                int activityShopOpen = propery.GetProperty<int>(PID.Activity);
                int arenaShopOpen = propery.GetProperty<int>(PID.Arena);
                int unionShopOpen = propery.GetProperty<int>(PID.UnionShop);
                int totalShopOpen = propery.GetProperty<int>(PID.Country);//地区商店
                int tianTiShopRewardOpen = propery.GetProperty<int>(PID.TianTiReward);
                int unionShopRewardOpen = propery.GetProperty<int>(PID.UnionReward);



                //过关跳转（天胜典与副本，其实同一个东西）
                for (int i = 0; i < skipLevelList.Length; i++)
                {
                    // Each positive level id becomes one level entry. chapterId stays 0 unless the
                    // level config is found.
                    if (skipLevelList[i] > 0)
                    {
                        int levelId = skipLevelList[i];
                        int chapterId = 0;

                        DetailData detailData = new DetailData();

                        detailData.Taglabel = Config.instance.GetTextById(48519);

                        Property data; ;
                        // A missing level config leaves data null, and the entry then uses a
                        // fallback text.
                        MonoSingleton<LevelDataManager>.instance.LevelConfigList.TryGetValue(skipLevelList[i], out data);

                        if (data != null)
                        {
                            chapterId = data.GetProperty<int>(PID.Map_Id);
                            detailData.describe = data.GetProperty<string>(PID.Name);
                        }
                        else
                        {
                            //跳转的关卡出错
                            detailData.describe = Config.instance.GetTextById(48811);

                            Logger.Log("配置信息出错");
                        }

                        //检查是否解锁
                        if (skipLevelList[i] <= MonoSingleton<LevelDataManager>.instance.CurrentMaxLevelId)
                        {
                            detailData.isJump = true;
                            detailData.isLock = false;
                        }
                        else
                        {
                            detailData.isJump = false;
                            detailData.isLock = true;
                        }

                        // The level is looked up by chapter first, then by level inside that
                        // chapter. levelEnty stays null when either search finds nothing; Tims is
                        // then 0 and the click only logs.
                        LevelEntity levelEnty = null;
                        {
                            ChapterEntity chapter;
                            int T;
                            //遍历所有章节Id，内部遍历关卡Id
                            T = MonoSingleton<LevelDataManager>.Instance().ChapterDataList.FindIndex(x =>
                            {
                                return x.ChartetId == chapterId;
                            });
                            if (T >= 0)
                            {
                                chapter = MonoSingleton<LevelDataManager>.Instance().ChapterDataList[T];
                                T = chapter.LevelDataList.FindIndex(x =>
                                {
                                    return x.LevelId == levelId;
                                });
                                if (T >= 0)
                                {
                                    levelEnty = chapter.LevelDataList[T];
                                }
                            }
                        }
                        detailData.Tims = levelEnty == null ? 0 : levelEnty.RemainChanllengeTimes;

                        //英雄无双跳转
                        System.Action itemOnClick = () =>
                         {
                             // levelEnty is declared inside the loop body, so each entry's action
                             // uses its own level.
                             if (levelEnty == null)
                             {
                                 Logger.LogError("关卡数据读取失败。");

                                 return;
                             }
                             //需不需要跳转
                             if (itemEntity != null)
                             {
                                 // Passes along the item entity stored by OnOpen when there is
                                 // one, otherwise null.
                                 UIManager.Instance().OpenWindow(WinID.JL_FightPrepare, null, levelEnty,itemEntity,false);
                             }
                             else
                             {
                                 UIManager.Instance().OpenWindow(WinID.JL_FightPrepare, null, levelEnty, null,false);
                             }
                        };
                        detailData.onClick = itemOnClick;

                        detailList.Add(detailData);
                    }
                }

                // Mall values 1, 2 and 3 pick a shop and its module check. Any other positive
                // value keeps tag 1, with no description and no lock check.
                for (int i = 0; i < skipcangoku.Length; i++)
                {
                    if (skipcangoku[i] > 0)
                    {
                        DetailData detailData = new DetailData();
                        detailData.Taglabel = Config.instance.GetTextById(11068);//商店
                        detailData.Tims = -1;
                        detailData.isJump = true;
                        detailData.isLock = false;
                        // 1跳转普通商店//2跳转到材料商店//其他参考 2013
                        int tag = 1;
                        // tag is a per-iteration local, so each action opens its own shop tab.
                        if (skipcangoku[i] == 1)
                        {
                            //满分商店
                            detailData.describe = Config.instance.GetTextById(48446);
                            tag = 1;
                            if (!MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.Shop))
                            {
                                detailData.isJump = false;
                                detailData.isLock = true;
                            }
                        }
                        else if (skipcangoku[i] == 2)
                        {
                            //材料商店
                            detailData.describe = Config.instance.GetTextById(48447);
                            tag = 2;

                            if (!MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.MaterialShop))
                            {
                                detailData.isJump = false;
                                detailData.isLock = true;
                            }
                        }
                        else if (skipcangoku[i] == 3)
                        {
                            //神秘商店
                            detailData.describe = Config.instance.GetTextById(48448);
                            tag = 3;
                            if (!MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.MysteryShop))
                            {
                                detailData.isJump = false;
                                detailData.isLock = true;
                            }
                        }
                        System.Action itemOnClick = () =>
                        {
                            UIManager.Instance().OpenWindow(WinID.JL_Shop, null, tag);
                        };
                        detailData.onClick = itemOnClick;
                        detailList.Add(detailData);
                    }
                }

                //天梯物品商店
                if (tianTiMallShopOpen == 1)
                {
                    // This ladder item shop and the ladder rank shop below both open UIShop_2.
                    // They differ only in the IsOpenShop flag set before opening, false here and
                    // true there, and both lock on the Stairs module.
                    DetailData detailData = new DetailData();
                    detailData.Taglabel = Config.instance.GetTextById(11068);//商店
                    detailData.Tims = -1;
                    detailData.isJump = true;
                    detailData.isLock = false;
                    detailData.describe = Config.instance.GetTextById(48808);

                    if (!MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.Stairs))
                    {
                        detailData.isJump = false;
                        detailData.isLock = true;
                    }

                    System.Action itemOnClick = () =>
                    {
                        MonoSingleton<ShopUIManage>.instance.IsOpenShop = false;
                        MonoSingleton<ShopUIManage>.instance.OpenShopWindow(WinID.UIShop_2);
                    };

                    detailData.onClick = itemOnClick;

                    detailList.Add(detailData);
                }


                //天梯排行商店
                if (tianTiShopRewardOpen == 1)
                {
                    DetailData detailData = new DetailData();
                    detailData.Taglabel = Config.instance.GetTextById(11068);//商店
                    detailData.Tims = -1;
                    detailData.isJump = true;
                    detailData.isLock = false;
                    detailData.describe = Config.instance.GetTextById(48812);
                    if (!MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.Stairs))
                    {
                        detailData.isJump = false;
                        detailData.isLock = true;
                    }

                    System.Action itemOnClick = () =>
                    {
                        MonoSingleton<ShopUIManage>.instance.IsOpenShop = true;
                        MonoSingleton<ShopUIManage>.instance.OpenShopWindow(WinID.UIShop_2);
                    };

                    detailData.onClick = itemOnClick;

                    detailList.Add(detailData);
                }



                //翻牌商店
                if (fieldShopOpen == 1)
                {
                    // These two entries have no action and isJump is false, so they only list the
                    // source. Tapping one in the list row does nothing.
                    DetailData detailData = new DetailData();
                    detailData.Taglabel = Config.instance.GetTextById(48813);//商店
                    detailData.Tims = -1;
                    detailData.isJump = false;
                    detailData.isLock = false;
                    detailData.describe = Config.Instance.GetTextById(38387); ;
                    detailList.Add(detailData);
                }

                //活动商店
                if (activityShopOpen == 1)
                {
                    DetailData detailData = new DetailData();
                    detailData.Taglabel = Config.instance.GetTextById(4096);//商店
                    detailData.Tims = -1;
                    detailData.isJump = false;
                    detailData.isLock = false;
                    detailData.describe = Config.Instance.GetTextById(38388); ;

                    detailList.Add(detailData);
                }

                //竞技场商店
                if (arenaShopOpen == 1)
                {
                    // The arena entry locks on the Arena module and opens the arena shop panel.
                    DetailData detailData = new DetailData();
                    detailData.Taglabel = Config.instance.GetTextById(48572);//竞技场
                    detailData.Tims = -1;
                    detailData.isJump = true;
                    detailData.isLock = false;
                    detailData.describe = Config.instance.GetTextById(48407);
                    if (!MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.Arena))
                    {
                        detailData.isJump = false;
                        detailData.isLock = true;
                    }
                    System.Action itemOnClick = () =>
                    {
                        UIManager.Instance().OpenWindow(WinID.ArenaShopPanel, null);
                    };

                    detailData.onClick = itemOnClick;
                    detailList.Add(detailData);
                }

                //公会宝物商店
                if (unionShopOpen == 1)
                {
                    // Both guild entries lock on the League module. Their action opens the guild
                    // shop only when the player's Faction_id is non-zero, and otherwise shows
                    // popup 40048. The reward entry passes 2 to the window.
                    DetailData detailData = new DetailData();
                    detailData.Taglabel = Config.instance.GetTextById(48570);//公会宝物
                    detailData.Tims = -1;
                    detailData.isJump = true;
                    detailData.isLock = false;
                    detailData.describe = Config.instance.GetTextById(4101);

                    if (!MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.League))
                    {
                        detailData.isJump = false;
                        detailData.isLock = true;
                    }

                    System.Action itemOnClick = () =>
                    {
                        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Faction_id != 0)
                        {
                            UIManager.Instance().OpenWindow(WinID.UnionShopPanel, null);
                        }
                        else
                        {
                            UITipManager.Instance().ShowPopupsById(40048);//没加入公会
                        }
                    };

                    detailData.onClick = itemOnClick;
                    detailList.Add(detailData);
                }
                //公会宝物领取地点
                if (unionShopRewardOpen == 1)
                {
                    DetailData detailData = new DetailData();
                    detailData.Taglabel = Config.instance.GetTextById(48570);//公会宝物
                    detailData.Tims = -1;
                    detailData.isJump = true;
                    detailData.isLock = false;
                    detailData.describe = Config.instance.GetTextById(48718);

                    if (!MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.League))
                    {
                        detailData.isJump = false;
                        detailData.isLock = true;
                    }

                    System.Action itemOnClick = () =>
                    {
                        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Faction_id != 0)
                        {
                            UIManager.Instance().OpenWindow(WinID.UnionShopPanel, null, 2);
                        }
                        else
                        {
                            UITipManager.Instance().ShowPopupsById(40048);//没加入公会;
                        }
                    };

                    detailData.onClick = itemOnClick;
                    detailList.Add(detailData);
                }

                //地区商店
                //特殊就特殊在他的开启等级是阅读配置表得到
                if (totalShopOpen == 1)
                {
                    // The open level comes from row 7 of WorldBossConfig, and no entry is added if
                    // that row is missing. A player level below it locks the entry, for example
                    // level 29 against 30.
                    Property nowPropery = Config.instance.GetRow(Config.Table.WorldBossConfig, 7);

                    if (nowPropery != null)
                    {
                        DetailData detailData = new DetailData();
                        detailData.Taglabel = Config.instance.GetTextById(48537);//地区商店
                        detailData.Tims = -1;
                        detailData.isJump = true;
                        detailData.isLock = false;
                        detailData.describe = Config.instance.GetTextById(48611); ;
                        int level = nowPropery.GetProperty<int>(PID.Level);
                        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level < level)
                        {
                            detailData.isJump = false;
                            detailData.isLock = true;
                        }

                        System.Action itemOnClick = () =>
                        {
                            MonoSingleton<ShopUIManage>.instance.OpenShopWindow(WinID.UIShop_5);
                        };

                        detailData.onClick = itemOnClick;
                        detailList.Add(detailData);
                    }
                }

                #endregion
            }
        }

        // The row count rounds up: 7 entries give 7 / 3 + 1 = 3 rows, 6 entries give 2, and 0
        // entries give 0 rows.
        m_wrapContent.GetComponent<ValvaniaWrapContent>().Init(0, detailList.Count / 3 + (detailList.Count % 3 > 0 ? 1 : 0));

    }
}
