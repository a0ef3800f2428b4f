/*
 * Shows the plunder achievement list, where each row compares LootFoodDataManage's Max_FoodNum
 * with the row's FoodNum target and offers a claim button. OnInit wires the close button and
 * captions, sizes the wrap list from AchieveData and fills the food total label. OnOpen calls the
 * award-info request and subscribes two handlers: UpdateTips rewrites the food total and
 * UpdatePanel refreshes the list. OnClose removes both handlers. Each row's reward grid grows by
 * reusing icons from a pool or cloning its first child.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
///掠夺成就
/// </summary>
public class RobAchivePanel : UIWin
{
    ValvaniaWrapContent m_WrapContent;
    UIScrollView m_Scrollview;
    /// <summary>
    /// Spare reward icons that all rows share. Rows take icons from here before cloning and return
    /// surplus icons here.
    /// </summary>
    private List<GameObject> TempGameObjectList = new List<GameObject>();
    protected override void OnInit()
    {

        base.OnInit();
        UIEventListener.Get(transform.Find("MainContainer/CloseBtn").gameObject).onClick = (GameObject obj) =>
        {
            UIManager.Instance().CloseWindow(WinID.RobAchivePanel);
        };
        transform.Find("MainContainer/Sprite/Num/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5079);
        transform.Find("MainContainer/Sprite/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5080);
        transform.Find("MainContainer/Title/TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48745);
        m_Scrollview = transform.Find("MainContainer/Control/ScrollView").GetComponent<UIScrollView>();
        m_WrapContent = transform.Find("MainContainer/Control/ScrollView/warp").GetComponent<ValvaniaWrapContent>();
        m_WrapContent.onInitializeItem = NitializeItem;
        // The wrap list is sized here from AchieveData.Count at initialisation, and NitializeItem
        // guards each index against the current count.
        m_WrapContent.Init(0, MonoSingleton<LootFoodDataManage>.instance.AchieveData.Count);
        UpdateTips();
    }
    protected override void OnOpen(params object[] args)
    {
        // Sends the award-info request each time the window opens. The handlers registered below
        // then react to the two events.
        MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_REQ_ROBGRAINAWARDINFO();
        CSystemEventManager.AddListener(ESystemEventType.RobAchiveTips, UpdateTips);
        CSystemEventManager.AddEventListener(ESystemEventType.RobAchivePanel, UpdatePanel);
        base.OnOpen(args);
    }
    protected override void OnClose()
    {

        CSystemEventManager.RemoveListener(ESystemEventType.RobAchiveTips, UpdateTips);
        CSystemEventManager.RemoveEventListener(ESystemEventType.RobAchivePanel, UpdatePanel);
        base.OnClose();
    }

    private void NitializeItem(GameObject Obj, int index, int realIndex)
    {
        // Indexes outside the current AchieveData are ignored.
        if (realIndex < 0 || realIndex >= MonoSingleton<LootFoodDataManage>.instance.AchieveData.Count)
            return;

        SetGridValue(Obj.transform, MonoSingleton<LootFoodDataManage>.instance.AchieveData[realIndex], realIndex);
    }

    private void SetGridValue(Transform T, LootFoodAchieveData data, int RankIndex)
    {
        Transform Receivebutton = null;
        T.Find("QuestName").GetComponent<UILabel>().text = data.FoodRewardDescription;
        // Shows current/target. For example, a Max_FoodNum of 500 against a FoodNum of 300 reads
        // 500/300.
        T.Find("Progress").GetComponent<UILabel>().text = MonoSingleton<LootFoodDataManage>.instance.FightFactionData.Max_FoodNum + "/" + data.FoodNum;
        Receivebutton = T.Find("QuestStatus/BtnGet");
        T.Find("QuestStatus/BtnGet/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
        Transform AUExparr = T.Find("AwardList");
        T.Find("QuestStatus/Finish").gameObject.SetActive(false);
        Receivebutton.gameObject.SetActive(false);

        // Claimed rows show the finish marker. Unclaimed rows start with the button visible, and
        // the checks below may hide it.
        T.Find("QuestStatus/Finish").gameObject.SetActive(data.IsGet);
        Receivebutton.gameObject.SetActive(!T.Find("QuestStatus/Finish").gameObject.activeSelf);

        //数量是否满足领取条件
        if (MonoSingleton<LootFoodDataManage>.instance.FightFactionData.Max_FoodNum < data.FoodNum)
        {
            Receivebutton.gameObject.SetActive(false);
        }

        // Subtracts one from Id before comparing it with MaxIndex_Id. With MaxIndex_Id 2, Id 3
        // passes because 2 <= 2, while Id 4 hides the button because 3 > 2.
        if (data.Id - 1 <= MonoSingleton<LootFoodDataManage>.instance.FightFactionData.MaxIndex_Id)
        {

            if (MonoSingleton<LootFoodDataManage>.instance.FightFactionData.Max_FoodNum >= data.FoodNum)
            {
                // Every row's button sends the same request with argument 1, whichever achievement
                // it belongs to.
                UIEventListener.Get(Receivebutton.gameObject).onClick = gameObject => { MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_REQ_ROBGRAINAWARD(1); };
            }
        }
        else
        {
            Receivebutton.gameObject.SetActive(false);
        }


        int GridChildCount = AUExparr.childCount;
        // The grid grows only when it has a child to clone. With 3 rewards and 1 child, 2 icons
        // are added from the pool or cloned.
        if (AUExparr.childCount > 0 && data.RewardsData.Count > GridChildCount)
        {
            for (int i = 0; i < data.RewardsData.Count - GridChildCount; i++)
            {
                GameObject tempGO = null;
                // Runs at most once, taking and removing the pool's first entry.
                for (int j = 0; j < TempGameObjectList.Count; j++)
                {
                    tempGO = TempGameObjectList[j];
                    TempGameObjectList.Remove(TempGameObjectList[j]);
                    break;
                }
                tempGO = tempGO != null ? tempGO : Object.Instantiate(AUExparr.GetChild(0).gameObject);
                tempGO.gameObject.SetActive(false);
                tempGO.transform.SetParent(AUExparr, false);
                tempGO.transform.localScale = Vector3.one;
            }
        }

        for (int i = 0; i < AUExparr.childCount; i++)
            AUExparr.GetChild(i).gameObject.SetActive(false);

        for (int i = 0; i < AUExparr.childCount; i++)
        {
            Transform item = AUExparr.GetChild(i);

            if (i < data.RewardsData.Count)
            {
                item.gameObject.SetActive(true);

                // Index 0 of each RewardsData pair is the item ID, and index 1 is the amount. Both
                // are captured by the click handler below.
                int ID = data.RewardsData[i][0];
                int Num = data.RewardsData[i][1];
                BaseItem _Base = MonoSingleton<ShopDataManager>.instance.GetItemData(ID);
                if (_Base != null)
                {
                    item.GetComponent<UISprite>().spriteName = _Base.ItemBottom + _Base.ItemQuality;
                    item.Find("Border").GetComponent<UISprite>().spriteName = _Base.ItemIcon;
                    item.Find("Num").GetComponent<UILabel>().text = Num.ToString();

                    UIEventListener.Get(item.gameObject).onClick = (GameObjectParam) => UIManager.Instance().OpenWindow(WinID.Detail, null, ID, Num);
                }

                continue;
            }

            // Slots beyond the reward count are hidden and pooled.
            item.gameObject.SetActive(false);
            TempGameObjectList.Add(item.gameObject);
        }

        // Moves all pooled icons out of the grid to its parent, so Reposition and later childCount
        // checks ignore them.
        for (int i = 0; i < TempGameObjectList.Count; i++)
        {
            TempGameObjectList[i].transform.SetParent(AUExparr.parent, false);
        }
        AUExparr.GetComponent<UIGrid>().Reposition();
    }

    void UpdatePanel()
    {
        // Runs when the RobAchivePanel system event fires while the window is open.
        m_WrapContent.RefreshChildData(false);
    }
    /// <summary>
    /// The optional parameter lets the same method be the RobAchiveTips listener and a direct call
    /// from OnInit.
    /// </summary>
    void UpdateTips(object obj = null)
    {
        transform.Find("MainContainer/Sprite/Num").GetComponent<UILabel>().text = MonoSingleton<LootFoodDataManage>.instance.FightFactionData.Max_FoodNum.ToString();
    }


}
