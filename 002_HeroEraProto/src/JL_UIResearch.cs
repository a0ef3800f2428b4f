/*
 * Lists research entries in a recycling scroll list, where each row shows the next level's config,
 * whether its unlock conditions are met and a button that asks to start research. The row count
 * comes from ResearchDataManage.ResearchDataList, and OnInitializeItem fills rows through
 * SetGridValue. SetResearchCondition writes the condition text and returns whether the row
 * unlocks. Clicking a row opens a detail panel, whose list ShowAchievement builds from every
 * research table row of that type. While the window is open, a research update event refreshes the
 * visible rows.
 */
using System.Collections.Generic;
using UnityEngine;

/**
 * 研究界面
 * 功能如下：
 * 1、研究新内容，提升角色属性
 * **/
public class JL_UIResearch : UIWin
{
    /// <summary>
    /// 研究界面控件
    /// </summary>
    private ValvaniaWrapContent WrapContent;

    /// <summary>
    /// 研究帮助界面
    /// </summary>
    private Transform ResearchTipsPanel;

    /// <summary>
    /// 研究内容界面
    /// </summary>
    private Transform ResearchDataPanel;

    /// <summary>
    /// 当前研究成就界面
    /// </summary>
    private ValvaniaWrapContent AchievementWrapContent;

    /// <summary>
    /// 成就数据
    /// </summary>
    private List<string> AchievementDataList = new List<string>();

    /// <summary>
    /// 当前选中研究Item
    /// </summary>
    private ResearchData NowClickData;

    /// <summary>
    /// 研究需要满足的js
    /// </summary>
    private PID[] ConfigField = { PID.Fame_limit, PID.Wild_map_limit, PID.Chapter_map_limit, PID.VipLevel_limit, PID.Level_Limit };

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();

        // Closing goes through UIManager, not by deactivating the object, so OnClose runs and the
        // event listener is removed.
        UIEventListener.Get(transform.Find("BG/ColseButton").gameObject).onClick = (GameObject obj) =>
        {
            UIManager.Instance().CloseWindow(WinID.JL_UIResearch);
        };
        ResearchTipsPanel = transform.Find("Tips");

        WrapContent = transform.Find("BG/ScrollView/WarpContent").GetComponent<ValvaniaWrapContent>();
        // The scroll list calls this for each visible row, passing the row's data index as
        // realIndex.
        WrapContent.onInitializeItem = OnInitializeItem;

        ResearchDataPanel = transform.Find("BG/ResearchDataPanel");
        // The detail panel stays hidden until a row is clicked.
        ResearchDataPanel.gameObject.SetActive(false);
        AchievementWrapContent = ResearchDataPanel.Find("BG/ScrollView/WarpContent").GetComponent<ValvaniaWrapContent>();
        AchievementWrapContent.onInitializeItem = OnInitializeItemAchievement;
        UIEventListener.Get(ResearchDataPanel.Find("BG/CloseButton").gameObject).onClick = (GameObject obj) =>
        {
            ResearchDataPanel.gameObject.SetActive(false);
        };

        // A currency bar for gold, diamonds and energy is built once, during init, and parented to
        // this window.
        GameObject currencyPrefab = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
        List<CurrencyData> selfcd = new List<CurrencyData>();
        selfcd.Add(new CurrencyData(CurrencyType.Gold));
        selfcd.Add(new CurrencyData(CurrencyType.Diamond));
        selfcd.Add(new CurrencyData(CurrencyType.Energy));
        GameObject currencyparent = GameObject.Instantiate<GameObject>(currencyPrefab);
        currencyparent.transform.SetParent(this.transform, false);
        currencyparent.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(48409), selfcd, null);
    }

    /// <summary>
    /// 每次打开界面调用
    /// </summary>
    /// <param name="args"></param>
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);

        // Sizes the list to the current research count on every open, so a change in the count
        // shows up on the next open.
        WrapContent.Init(0, MonoSingleton<ResearchDataManage>.instance.ResearchDataList.Count);
        // Paired with the RemoveListener in OnClose, so refreshes only reach an open window.
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateResearchData, UpdateResearchData);
    }

    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateResearchData, UpdateResearchData);
        // On close the main screen is told to update its prompts.
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }

    /// <summary>
    /// 更新研究数据
    /// </summary>
    /// <param name="obj"></param>
    private void UpdateResearchData(object obj)
    {
        // Redraws the rows already on screen from the current data, without resizing the list.
        WrapContent.RefreshChildData(false);
    }

    /// <summary>
    /// 初始化研究节点
    /// </summary>
    /// <param name="go"></param>
    /// <param name="wrapIndex"></param>
    /// <param name="realIndex"></param>
    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Indices outside the data list leave the row as it is.
        if (realIndex >= 0 && realIndex < MonoSingleton<ResearchDataManage>.instance.ResearchDataList.Count)
        {
            SetGridValue(go.transform, MonoSingleton<ResearchDataManage>.instance.ResearchDataList[realIndex]);
        }
    }

    /// <summary>
    /// 设置节点UI
    /// </summary>
    /// <param name="T"></param>
    private void SetGridValue(Transform T, ResearchData date)
    {
        // 设置显示已有等级+1级的内容
        int ConfigLv = date.ResearchLv < date.ResearchMaxLv ? date.ResearchLv + 1 : date.ResearchMaxLv;

        //设置ICON
        T.Find("Icon").GetComponent<UISprite>().spriteName = Config.instance.GetColumn<string>(Config.Table.research, date.ResearchType, ConfigLv, PID.Icon, Config.instance.GetTextById(48819));
        // Every config lookup uses ConfigLv, the level shown: one above the current level, capped
        // at the maximum. For example, level 3 of 5 shows level 4, and level 5 shows 5.
        T.Find("Icon/Bottom").GetComponent<UISprite>().spriteName = Config.instance.GetColumn<string>(Config.Table.research, date.ResearchType, ConfigLv, PID.Bottom, Config.instance.GetTextById(48819));
        //设置名称
        T.Find("Name").GetComponent<UILabel>().text = date.ResearchName;
        //设置刷新钻石数
        int MoneyNum = Config.instance.GetColumn<int>(Config.Table.research, date.ResearchType, ConfigLv, PID.Price, 99999);
        // A missing price column falls back to 99999.
        T.Find("Money").GetComponent<UILabel>().text = MoneyNum.ToString();
        //设置刷新钻石显示
        int MoneyID = Config.instance.GetColumn<int>(Config.Table.research, date.ResearchType, ConfigLv, PID.CostType, 1);
        // The currency icon is read from the item table using the row's CostType (default 1).
        T.Find("Money/Icon").GetComponent<UISprite>().spriteName = Config.instance.GetRow(Config.Table.item, MoneyID).GetProperty<string>(PID.Icon, string.Empty);
        //设置详细属性加成
        T.Find("Content1").GetComponent<UILabel>().text = Config.instance.GetColumn<string>(Config.Table.research, date.ResearchType, ConfigLv, PID.Description, Config.instance.GetTextById(48819));


        // Color and label are reset each time because the scroll list reuses row objects for other
        // entries.
        T.Find("Button").GetComponent<UISprite>().color = new Color(1f, 1f, 1f);
        T.Find("Button/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48463);
        // Locked conditions are checked first, then max level, then cost. A row that is both
        // locked and at max level shows the locked tip.
        if (!SetResearchCondition(T, date.ResearchType, ConfigLv))
        {
            T.Find("Button").GetComponent<UISprite>().color = new Color(0f, 0f, 0f);
            T.Find("Button/Prompt").gameObject.SetActive(false);
            UIEventListener.Get(T.Find("Button").gameObject).onClick = (GameObject obj) =>
            {
                UITipManager.Instance().ShowPopupsById(37181);
            };
        }
        else if (date.ResearchLv >= date.ResearchMaxLv)
        {
            // At max level the button is darkened and the click only shows a tip.
            T.Find("Button/Prompt").gameObject.SetActive(false);
            T.Find("Button").GetComponent<UISprite>().color = new Color(0f, 0f, 0f);
            UIEventListener.Get(T.Find("Button").gameObject).onClick = (GameObject obj) =>
            {
                UITipManager.Instance().ShowPopupsById(37182);
            };
        }
        else
        {
            // The prompt shows only when the cost can be paid now; CheckCostCondition is called
            // with false here, while the click below calls it with the default.
            T.Find("Button/Prompt").gameObject.SetActive(false);
            if (Utils.CheckCostCondition(new CurrencyEntity(MoneyID, MoneyNum),false))
            {
                T.Find("Button/Prompt").gameObject.SetActive(true);
            }
            UIEventListener.Get(T.Find("Button").gameObject).onClick = (GameObject obj) =>
            {
                // The cost is checked again at click time, so the request is sent only if the
                // currency is still there.
                CurrencyEntity tmp = new CurrencyEntity(MoneyID, MoneyNum);
                if (Utils.CheckCostCondition(tmp))
                {
                    MonoSingleton<ResearchDataManage>.instance.AskBeginResearch(date.ResearchType);
                }
            };
        }



        // Clicking the row opens the detail panel. NowClickData must be set before
        // ShowAchievement, which filters by its type.
        UIEventListener.Get(T.gameObject).onClick = (GameObject obj) =>
        {
            ResearchDataPanel.gameObject.SetActive(true);
            ResearchDataPanel.Find("BG/TitleLabel").GetComponent<UILabel>().text = date.ResearchName;
            NowClickData = date;
            ShowAchievement();
        };
    }

    /// <summary>
    /// 设置研究条件描述，并且返回研究是否能解锁
    /// </summary>
    /// <param name="Tsf"></param>
    /// <param name="Type"></param>
    /// <param name="NowLv"></param>
    private bool SetResearchCondition(Transform Tsf, int Type, int NowLv)
    {
        // Content2 lists each configured condition for the shown level in one line: green if all
        // are met, red if not.
        UILabel Content = Tsf.Find("Content2").GetComponent<UILabel>();
        string ConditionContent = string.Empty;
        bool IsOpen = false;
        bool AnyUnmet = false;
        string MapName = string.Empty;
        for (int i = 0; i < ConfigField.Length; i++)
        {
            // A missing condition column reads as 1, so it counts as a condition; only an explicit
            // 0 skips it.
            int ConfifValue = Config.instance.GetColumn<int>(Config.Table.research, Type, NowLv, ConfigField[i], 1);
            if (ConfifValue != 0)
            {
                // PID.Language gives the format text that the value or map name is put into.
                MapName = Config.instance.GetTextById(Config.instance.GetColumn<int>(Config.Table.research, Type, NowLv, PID.Language, 0));
                // Later conditions are joined with "、"; the first one gets no separator.
                ConditionContent = ConditionContent == string.Empty ? string.Empty : ConditionContent + "、";
                switch (i)
                {
                    case 0:
                        ConditionContent += string.Format(MapName, ConfifValue);
                        // Each case compares against the player's own value; a requirement equal
                        // to it counts as met.
                        IsOpen = ConfifValue > MonoSingleton<CPlayerDataManger>.Instance().AttributeData.ArenaPrestige ? false : true;
                        break;
                    case 1:
                        ConditionContent += string.Format(MapName, Config.instance.GetColumn<string>(Config.Table.wildmap, ConfifValue, PID.Name, "null"));
                        // The wild map condition is always treated as met.
                        IsOpen = true;
                        break;
                    case 2:
                        ConditionContent += string.Format(MapName, Config.instance.GetColumn<string>(Config.Table.chapter_map, ConfifValue, PID.Name, "null"));
                        IsOpen = ConfifValue > MonoSingleton<LevelDataManager>.instance.CurrentMaxLevelId ? false : true;
                        break;
                    case 3:
                        ConditionContent += string.Format(MapName, ConfifValue);
                        IsOpen = ConfifValue > MonoSingleton<CPlayerDataManger>.Instance().AttributeData.VipLevel ? false : true;
                        break;
                    case 4:
                        ConditionContent += string.Format(MapName, ConfifValue);
                        IsOpen = ConfifValue > MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Level ? false : true;
                        break;
                }
                // AnyUnmet remembers any failure, since IsOpen is overwritten by each later
                // condition.
                if (!IsOpen) AnyUnmet = true;
            }
        }
        // If no condition applies, IsOpen stays false and the research reports as locked.
        IsOpen = IsOpen && !AnyUnmet;
        Content.text = Config.instance.GetTextById(5038) + (IsOpen ? "[00ff00]" + ConditionContent + "[-]" : "[ff0000]" + ConditionContent + "[-]");

        return IsOpen;
    }

    /// <summary>
    /// 显示研究成就
    /// </summary>
    private void ShowAchievement()
    {
        // Rebuilt on each row click from every research table row whose Id1 matches the clicked
        // type, in the table's enumeration order.
        AchievementDataList.Clear();
        Dictionary<int, Property> table = Config.instance.GetTable(Config.Table.research);
        foreach (Property pro in table.Values)
        {
            int id = pro.GetProperty(PID.Id1, -1);
            if (id == NowClickData.ResearchType)
            {
                AchievementDataList.Add(pro.GetProperty(PID.Description, string.Empty));
            }
        }
        // The list is resized to this type's row count, so it restarts for each research clicked.
        AchievementWrapContent.Init(0, AchievementDataList.Count);
    }

    /// <summary>
    /// 初始化研究成就节点
    /// </summary>
    /// <param name="go"></param>
    /// <param name="wrapIndex"></param>
    /// <param name="realIndex"></param>
    private void OnInitializeItemAchievement(GameObject go, int wrapIndex, int realIndex)
    {
        // Indices outside the description list leave the row as it is.
        if (realIndex >= 0 && realIndex < AchievementDataList.Count)
        {
            SetAchievementGridValue(go.transform, realIndex);
        }
    }

    /// <summary>
    /// 设置研究成就内容
    /// </summary>
    private void SetAchievementGridValue(Transform T, int Index)
    {
        T.GetComponent<UILabel>().text = AchievementDataList[Index];
        // The first ResearchLv entries get a white icon and the rest black. For example, at level
        // 2 rows 0 and 1 are white.
        T.Find("Icon").GetComponent<UISprite>().color = Index < NowClickData.ResearchLv ? new Color(1f, 1f, 1f) : new Color(0f, 0f, 0f);
    }
}
