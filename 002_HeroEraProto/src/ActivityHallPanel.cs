/*
 * Shows the activity hall, a scrolling list of activity rows. Each row's order, grey state, time
 * text and reward button come from the shared activity list and the player's level. On open, each
 * activity is first marked as running or not, then the list is bound and sorted running-first.
 * While the window is open, a ShowPanel system event rebuilds the list; OnClose removes that
 * listener. Rows are filled on demand by the wrap content callback, which reads the row's real
 * index from the same list.
 */
using System;
using UnityEngine;

public class ActivityHallPanel : UIWin
{
    private ValvaniaWrapContent WrapContent;

    private Transform QuestionPanel;

    private Transform m_rewardBtn_0;

    private Transform m_rewardBtn_1;

    private Transform m_rewardBtn_2;

    protected override void OnInit()
    {
        base.OnInit();

        // These three server requests are sent once, when the window is built; OnOpen sends two
        // more each time the window opens.
        MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_HONGDIANTISHI();
        MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQ_BATTLE_SCORERANK();
        MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_REQ_TASK_LIST();
        UIEventListener.Get(((Component) transform.Find("ColseButton")).gameObject).onClick =
            delegate { UIManager.Instance().CloseWindow(WinID.ActivityHallPanel); };
        WrapContent =
            ((Component) transform.Find("RoomContainer/ScrollView/WrapUnion")).GetComponent<ValvaniaWrapContent>();
        QuestionPanel = transform.Find("QuestionPanel");
        ((Component) QuestionPanel).gameObject.SetActive(false);
        ((Component) QuestionPanel.Find("BG/BackButton")).gameObject.SetActive(false);

        m_rewardBtn_0 = transform.Find("RoomContainer/ScrollView/WrapUnion/Generals1/BtnReward");
        m_rewardBtn_1 = transform.Find("RoomContainer/ScrollView/WrapUnion/Generals2/BtnReward");
        m_rewardBtn_2 = transform.Find("RoomContainer/ScrollView/WrapUnion/Generals3/BtnReward");
    }

    protected override void OnOpen(params object[] args)
    {
        // IsActiveStart has to be set before the sort below, because the comparison reads it.
        CheckActiveSpecial();
        ShowPanel();

        // Running activities come first, then by ascending Priority. Example: a running activity
        // with priority 5 sorts before a stopped one with priority 1, and two running ones with
        // priorities 2 and 4 keep that order.
        MonoSingleton<ActivityDataManage>.instance.ActivityDataList.Sort((dataA, dataB) =>
        {
            if (dataA.IsActiveStart && !dataB.IsActiveStart) return -1;
            if (!dataA.IsActiveStart && dataB.IsActiveStart) return 1;
            return dataA.Priority.CompareTo(dataB.Priority);
        });

        MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_REQCROSSINFO();
        MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_REQ_ROBGRAINAWARDINFO();


        // Paired with the removal in OnClose, so a closed window stops rebuilding its list on this
        // event.
        CSystemEventManager.AddEventListener(ESystemEventType.ShowPanel, ShowPanel);
        base.OnOpen(args);
    }

    protected override void OnClose()
    {
        CSystemEventManager.RemoveEventListener(ESystemEventType.ShowPanel, ShowPanel);
        base.OnClose();
    }

    private void ShowPanel()
    {
        // Passing the full count lets the wrap content ask for each row by real index through
        // WrapContentItem.
        WrapContent.onInitializeItem = WrapContentItem;
        WrapContent.Init(0, MonoSingleton<ActivityDataManage>.instance.ActivityDataList.Count);
    }

    private void WrapContentItem(GameObject Obj, int wrapIndex, int realIndex)
    {
        // A row whose index falls outside the list is left as it is.
        if (realIndex >= 0 && realIndex < MonoSingleton<ActivityDataManage>.instance.ActivityDataList.Count)
        {
            SetGridValue(Obj.transform, MonoSingleton<ActivityDataManage>.instance.ActivityDataList[realIndex]);

        }
    }

    /// <summary>
    /// Fills one row from an activity. The click handlers are assigned with '=', which replaces the
    /// previous handler, so a recycled row's buttons act on the activity it now shows.
    /// </summary>
    private void SetGridValue(Transform T, ActivityData data)
    {
        ((Component) T).GetComponent<UITexture>().mainTexture =
            (Texture) Resources.Load("UIIcon/" + data.ActivityIcon);
        ((Component) T.Find("Name")).GetComponent<UISprite>().spriteName = data.ActivityNameIcon;
        ((Component) T.Find("DESC")).GetComponent<UILabel>().text = data.Description;
        ((Component) T.Find("Time")).GetComponent<UILabel>().text =
            MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level < data.Level
                ? string.Format(Config.instance.GetTextById(48652), data.Level)
                : data.TimeDescription;
        // The reward button is visible only when the player's level reaches data.Level and
        // RewardShow is 1. For example, a level 20 player facing data.Level 25 never sees it,
        // whatever RewardShow is.
        var btnReward = T.Find("BtnReward");
        ((Component) btnReward.Find("Sprite")).GetComponent<UILabel>().text = Config.instance.GetTextById(48461);
        ((Component) btnReward).gameObject.SetActive(true);
        if (data.Level > MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level || data.RewardShow != 1)
        {
            ((Component) btnReward).gameObject.SetActive(false);
        }

        // The red-dot prompt follows IsRewardPrompt, but for a running activity it is forced off
        // unless the ID is 7.
        if (data.RewardShow == 1)
        {
            ((Component) btnReward.Find("Prompt")).gameObject.SetActive(
                MonoSingleton<ActivityDataManage>.instance.IsRewardPrompt(data.ActivityID));
            if (data.IsActiveStart && data.ActivityID != 7)
            {
                ((Component) btnReward.Find("Prompt")).gameObject.SetActive(false);
            }
        }

        // A row is grey unless the activity is running and the player's level reaches data.Level;
        // the BG child is shown only for rows that are not grey.
        var isGray = true;
        if (data.IsActiveStart && MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level >= data.Level)
        {
            isGray = false;
        }

        Utils.GreyObject(T, isGray);
        Utils.GreyObject(T.Find("Name"), isGray);
        Utils.GreyObject(T.Find("BG2"), isGray);
        Utils.GreyObject(T.Find("BtnBG"), isGray);
        ((Component) T.Find("BG")).gameObject.SetActive(!isGray);

        UIEventListener.Get(((Component) T.Find("HelpBtn")).gameObject).onClick = delegate
        {
            UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, data.HelpID);
        };
        UIEventListener.Get(((Component) btnReward).gameObject).onClick =
            delegate { MonoSingleton<ActivityDataManage>.instance.OpenWindInName(data); };
        // Clicking the row opens the activity only at a sufficient level; otherwise tip 40164 is
        // shown.
        UIEventListener.Get(((Component) T.Find("BtnBG")).gameObject).onClick = delegate
        {
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level >= data.Level)
                MonoSingleton<ActivityDataManage>.instance.OpenWindInName(data, true);
            else
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40164));
        };
    }

    private void CheckActiveSpecial()
    {
        // For each activity, every nonzero TimeArr entry is checked through TimeControl, and the
        // first element of its result is the running flag. The loop stops at the first running
        // entry, so one open window is enough to make the activity active. If TimeArr holds no
        // nonzero entry, IsActiveStart keeps its earlier value.
        for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.ActivityDataList.Count; i++)
        {
            ActivityData data = MonoSingleton<ActivityDataManage>.instance.ActivityDataList[i];
            for (int j = 0; j < data.TimeArr.Length; j++)
            {
                if (data.TimeArr[j] != 0)
                {
                    object[] times = MonoSingleton<ShopUIManage>.instance.TimeControl(data.TimeArr[j]);
                    data.IsActiveStart = (bool) times[0];
                    if (data.IsActiveStart)
                        break;
                }
            }
        }
    }
}
