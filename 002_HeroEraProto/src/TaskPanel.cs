/*
 * Lists country tasks from CountryBattleManage.CountryTaskList in a recycled scroll list, joining
 * each task's table data with its server state in CountryTask. Each row shows progress, a claim,
 * go-to or finished state, and reward slots. The list is rebuilt on open and whenever a
 * CountryTask event fires while the panel is open. Claiming sends CROSS_SERVER_CS_REQ_TASK_AWARD
 * with the task id.
 */
using System;
using UnityEngine;

public class TaskPanel : UIWin
{
    private ValvaniaWrapContent m_TaskWarpContent;
    protected override void OnInit()
    {
        base.OnInit();
        m_TaskWarpContent= transform.Find("MainContainer/Control/AchievementList/ScrollView/warp").GetComponent<ValvaniaWrapContent>();
        m_TaskWarpContent.onInitializeItem = OnInitializeItem_Task;
        m_TaskWarpContent.Init(0, MonoSingleton<CountryBattleManage>.instance.CountryTaskList.Count);
        transform.Find("MainContainer/TabDailyQuest/TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48461);
        UIEventListener.Get(transform.Find("MainContainer/CloseBtn").gameObject).onClick = (go) =>
        {
            UIManager.Instance().CloseWindow(WinID.TaskPanel);
        };
    }
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        InitTaskPanel();
        // The panel listens only between open and close, so rebuilds happen only while it is
        // shown.
        CSystemEventManager.AddEventListener(ESystemEventType.CountryTask, InitTaskPanel);
    }
    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveEventListener(ESystemEventType.CountryTask, InitTaskPanel);
    }
    private void InitTaskPanel()
    {
        
        m_TaskWarpContent.Init(0, MonoSingleton<CountryBattleManage>.instance.CountryTaskList.Count);
    }
    private void OnInitializeItem_Task(GameObject go, int wrapIndex, int realIndex)
    {
        // Out-of-range indices leave the row untouched.
        if (realIndex >= 0 && realIndex < MonoSingleton<CountryBattleManage>.instance.CountryTaskList.Count)
        {
            SetGridValue(go.transform, MonoSingleton<CountryBattleManage>.instance.CountryTaskList[realIndex]);
        }
    }
    private void SetGridValue(Transform T,CountryTask Data)
    {
        T.Find("QuestName").GetComponent<UILabel>().text = Data.Description;
        // Finds the server entry for this task. If none matches, the progress label and status
        // nodes keep what the recycled row last showed.
        for (int a = 0; a < MonoSingleton<CountryBattleManage>.instance.CountryTask.Count; a++)
        {
            if (MonoSingleton<CountryBattleManage>.instance.CountryTask[a].task_id == Data.Id)
            {
                // State 1 means in progress: it shows task_num/Times and the go-to button. State 2
                // shows the claim button and state 3 the finished mark. Any state other than 1
                // shows Times/Times, for example 5/5.
                if (MonoSingleton<CountryBattleManage>.instance.CountryTask[a].task_state == 1)
                {
                    T.Find("Progress").GetComponent<UILabel>().text =  MonoSingleton<CountryBattleManage>.instance.CountryTask[a].task_num + "/" + Data.Times;
                }
                else
                {
                    T.Find("Progress").GetComponent<UILabel>().text = Data.Times + "/" + Data.Times;
                }
                T.Find("QuestStatus/BtnGet").gameObject.SetActive(MonoSingleton<CountryBattleManage>.instance.CountryTask[a].task_state == 2);
                T.Find("QuestStatus/BtnGoTo").gameObject.SetActive(MonoSingleton<CountryBattleManage>.instance.CountryTask[a].task_state == 1);
                T.Find("QuestStatus/Finish").gameObject.SetActive(MonoSingleton<CountryBattleManage>.instance.CountryTask[a].task_state == 3);
                break;
            }
        }
        // Both button captions use the same text entry.
        T.Find("QuestStatus/BtnGet/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
        T.Find("QuestStatus/BtnGoTo/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);

        UIEventListener.Get(T.Find("QuestStatus/BtnGet").gameObject).onClick = (go) =>
         {
             MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_REQ_TASK_AWARD(Data.Id);
         };
        // Reward slots are named AwardItem1, AwardItem2 and so on, so reward j goes to
        // AwardItem(j+1). A reward whose id has no table row hides its slot.
        for (int j=0;j<Data.Reward.Count;j++)
        {
            Transform ItemT = T.Find("AwardList/AwardItem" + (j + 1));
            Property ItemData = Config.instance.GetTabelInID(Data.Reward[j][0]);
            if (ItemData != null)
            {
                ItemT.gameObject.SetActive(true);
                ItemT.GetComponent<UISprite>().spriteName = ItemData.GetProperty<string>(PID.Icon);
                ItemT.Find("Border").GetComponent<UISprite>().spriteName = "DK_WuPin_" + ItemData.GetProperty<int>(PID.Quality);
                ItemT.Find("Num").GetComponent<UILabel>().text = Data.Reward[j][1].ToString();
                // Copied into locals so each click handler keeps this slot's id and count rather
                // than reading the shared loop variable.
                int ID = Data.Reward[j][0];
                int Num = Data.Reward[j][1];
                UIEventListener.Get(ItemT.gameObject).onClick = (go2) =>
                {
                    UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { ID, Num });
                };
            }
            else
            {
                ItemT.gameObject.SetActive(false);
            }
        }
        // Hides the slots past the last reward. With 2 rewards and 4 children, AwardItem3 and
        // AwardItem4 are hidden.
        for (int k = Data.Reward.Count + 1; k <= T.Find("AwardList").childCount; k++)
        {
            T.Find("AwardList/AwardItem" + k).gameObject.SetActive(false);
        }
        
    }
}
