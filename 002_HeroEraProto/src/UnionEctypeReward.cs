/*
 * Shows a scrolling list of union level rewards, with one recycled row for each entry of the union
 * data manager's LevelRewardData, and lets the player claim rewards for passed levels. OnInit
 * sizes the wrap content to that list and routes each visible row through NitializeItem into
 * SetGridValue. While the window is open, the UnionEctypeReward event redraws the visible rows in
 * place. Closing the window unsubscribes from that event and raises CheckPromptReward.
 * SetGridValue resizes each row's reward grid from a shared pool of spare item objects before
 * filling it.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnionEctypeReward : UIWin
{
    //滑动
    ValvaniaWrapContent m_WrapContent; //无缝（悄悄的加载）
    UIScrollView m_Scrollview;

    /// <summary>
    /// Spare reward item objects shared by all rows; they are parked under the grid's parent while
    /// unused and handed to whichever row next needs more items.
    /// </summary>
    List<GameObject> TempGameObjectList = new List<GameObject>();

    protected override void OnInit()
    {
        base.OnInit();

        //关闭按钮
        UIEventListener.Get(transform.Find("MainContainer/CloseBtn").gameObject).onClick = (GameObject obj) =>
        {
            UIManager.Instance().CloseWindow(WinID.UnionEctypeReward, null);
        };

        //名字为  联盟奖励
        transform.Find("MainContainer/Title/TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48457);

        m_Scrollview = transform.Find("MainContainer/Control/ScrollView").GetComponent<UIScrollView>();
        m_WrapContent = transform.Find("MainContainer/Control/ScrollView/warp").GetComponent<ValvaniaWrapContent>();

        m_WrapContent.onInitializeItem = NitializeItem;

        // The count is read only here, so UpdatePanel redraws the existing rows but never changes
        // how many there are.
        m_WrapContent.Init(0, MonoSingleton<UnionDataManager>.instance.LevelRewardData.Count);

    }

    protected override void OnOpen(object[] args)
    {
        // Subscribed only while open and removed again in OnClose, so a closed window is not
        // refreshed.
        CSystemEventManager.AddListener(ESystemEventType.UnionEctypeReward, UpdatePanel);
        base.OnOpen(args);
    }

    protected override void OnClose()
    {
        CSystemEventManager.RemoveListener(ESystemEventType.UnionEctypeReward, UpdatePanel);
        CSystemEventManager.Trigger(ESystemEventType.CheckPromptReward);
        base.OnClose();
    }

    //初始化列表
    void NitializeItem(GameObject Obj, int index, int realIndex)
    {
        // realIndex can fall outside the data when the wrap content scrolls past either end, and
        // such rows are left untouched.
        if (realIndex >= 0 && realIndex < MonoSingleton<UnionDataManager>.instance.LevelRewardData.Count)
        {
            SetGridValue(Obj.transform, MonoSingleton<UnionDataManager>.instance.LevelRewardData[realIndex], realIndex);
        }

    }

    void SetGridValue(Transform T, UnionLevelRewardData data,int Index)
    {
        T.Find("QuestName").GetComponent<UILabel>().text = data.FoodRewardDescription;
        // A level counts as passed only when Max_Level is strictly above the entry Id; for
        // example, Max_Level 5 marks Ids up to 4.
        T.Find("PassCustom").gameObject.SetActive(MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Max_Level > data.Id);
        Transform GetBtnParent = T.Find("QuestStatus/BtnGet");
        GetBtnParent.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
        Transform itemGridParent = T.Find("AwardList");

        T.Find("QuestStatus/Finish").gameObject.SetActive(data.IsGet);

        // The button starts visible only for unclaimed entries, and the check below can still hide
        // it.
        GetBtnParent.gameObject.SetActive(!T.Find("QuestStatus/Finish").gameObject.activeSelf);

        //如果没通关上一个Boss或者并没有通关该层Boss，就隐藏领取按钮
        if (MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.MaxIndex_Id < data.Id - 1 || !T.Find("PassCustom").gameObject.activeSelf)
        {
            GetBtnParent.gameObject.SetActive(false);
        }

        //领取按钮
        if (data.Id < MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Max_Level)
        {
            // This is the same condition as the PassCustom flag, so the handler is attached only
            // to rows whose button can be shown.
            UIEventListener.Get(GetBtnParent.gameObject).onClick = (GameObject obj) =>
            {
                MonoSingleton<UnionDataManager>.instance.ROOTSYSTEM_CS_QEQ_FACIONT_FB_GETAWARD(1, data.Id, 0, 0);
            };
        }
   
        int itemCount = itemGridParent.childCount;

        // An empty grid has no template to clone, so no items are added and none are shown.
        if (itemGridParent.childCount > 0)
        {
            if (data.RewardsData.Count > itemCount)
            {
                // Adds exactly the missing count, taking pooled objects first and cloning child 0
                // otherwise; for example, 2 children and 4 rewards adds 2.
                for (int i = 0; i < data.RewardsData.Count - itemCount; i++)
                {
                    GameObject Obj = null;
                    for (int j = 0; j < TempGameObjectList.Count; j++)
                    {
                        Obj = TempGameObjectList[j];
                        TempGameObjectList.Remove(TempGameObjectList[j]);
                        break;
                    }

                    Obj = Obj != null ? Obj : GameObject.Instantiate(itemGridParent.GetChild(0).gameObject);
                    Obj.gameObject.SetActive(false);
                    Obj.transform.SetParent(itemGridParent, false);
                    Obj.transform.localScale = Vector3.one;
                }
            }
        }

        // Everything is hidden first, so a row reused from another entry shows no leftover items.
        for (int i = 0; i < itemGridParent.childCount; i++)
        {
            itemGridParent.GetChild(i).gameObject.SetActive(false);
        }
        
        //物品列表
        for (int i = 0; i < itemGridParent.childCount; i++)
        {
            var itemObj = itemGridParent.GetChild(i);
            if (i < data.RewardsData.Count)
            {
                itemObj.gameObject.SetActive(true);
                // Each reward entry holds an item id at [0] and a quantity at [1].
                int ID = data.RewardsData[i][0];
                int Num = data.RewardsData[i][1];

                BaseItem baseItem = MonoSingleton<ShopDataManager>.instance.GetItemData(ID);
                if (baseItem != null)
                {
                    itemObj.GetComponent<UISprite>().spriteName = baseItem.ItemBottom + baseItem.ItemQuality;
                    itemObj.Find("Item").GetComponent<UISprite>().spriteName = baseItem.ItemIcon;
                    itemObj.Find("Num").GetComponent<UILabel>().text = Num.ToString();
                    UIEventListener.Get(itemObj.gameObject).onClick =  (GameObject go) =>
                    {
                        UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { ID, Num });
                    };
                }
            }
            else
            {
                itemObj.gameObject.SetActive(false);

                // The first child stays in the grid as the clone template.
                if (i > 0)
                    TempGameObjectList.Add(itemObj.gameObject);
            }
        }

        // Moving pooled objects out of the grid keeps Reposition from laying them out and keeps
        // them out of the child count on the next call. For example, 4 children and 1 reward moves
        // children 1 to 3 out.
        for (int i = 0; i < TempGameObjectList.Count; i++)
        {
            TempGameObjectList[i].transform.SetParent(itemGridParent.parent, false);
        }

        // Lays out the active items again after the set of children changed.
        itemGridParent.GetComponent<UIGrid>().Reposition();


    }

    void UpdatePanel(object obj)
    {
        // Redraws the currently visible rows so the claim and passed states match the data
        // manager's current values.
        m_WrapContent.RefreshChildData(false);
    }
}
