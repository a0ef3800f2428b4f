/*
 * Shows a reward popup with a title, content text, an optional diamond cost and two buttons.
 * OnInit binds each button to run the callback stored for it and then close the window. OnOpen
 * resets the default texts and hides the diamond cost. showDialog, called after opening, overrides
 * the texts, stores the callbacks and rebuilds the reward grid by cloning the ItemGrid template.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class JL_PopupRewardPanel : UIWin
{
    private UILabel TitleLabel;
    private UILabel Content;

    private UIGrid _UIGrid;
    private Transform GoodsParent;
    private GameObject ItemGrid;
    private Transform BtnLeft;
    private Transform BtnRight;
    /// <summary>
    /// Callbacks stored by showDialog; each is run by its button just before the window closes.
    /// </summary>
    private Action leftBtnCallBack;
    private Action rightBtnCallBack;
    #region 界面初始化

    protected override void OnInit()
    {
        // Destroyed on close, as its art sets it, so each opening starts with an empty reward grid.
        closeType = eCloseType.ClosePrev3;
        TitleLabel = transform.Find("BG/Title").GetComponent<UILabel>();
        Content = transform.Find("BG/Content").GetComponent<UILabel>();
        _UIGrid = transform.Find("BG/Rewards").GetComponent<UIGrid>();
        GoodsParent = transform.Find("BG/Rewards");
        ItemGrid = transform.Find("BG/ItemGrid").gameObject;

        BtnLeft = transform.Find("BG/BtnLeft");
        // Each button runs its stored callback, if there is one, and then closes this window, so
        // the callback still sees the window open.
        UIEventListener.Get(BtnLeft.gameObject).onClick = delegate
        {
            if (leftBtnCallBack != null)
                leftBtnCallBack();
            
            UIManager.Instance().CloseWindow(ID, null);
        };
        BtnRight = transform.Find("BG/BtnRight");
        UIEventListener.Get(BtnRight.gameObject).onClick = delegate
        {
            if (rightBtnCallBack != null)
                rightBtnCallBack();
            UIManager.Instance().CloseWindow(ID, null);
        };
    }

    /// <summary>
    /// Resets the title, content and button captions to their default texts and hides the diamond
    /// cost on each opening. showDialog has to come after this, or these defaults replace its
    /// texts.
    /// </summary>
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        TitleLabel.text = Config.instance.GetTextById(48543);
        Content.text = Config.instance.GetTextById(48830);
        BtnLeft.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48546);
        BtnRight.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48657);
        transform.Find("BG/DiamondLeft").gameObject.SetActive(false);

    }

    protected override void OnClose()
    {
        base.OnClose();
    }
    #endregion

    #region 界面刷新
    /// <summary>
    /// 展现界面
    /// </summary>
    /// <param name="itemList">物品列表</param>
    /// <param name="leftCallBack">左按钮回调</param>
    /// <param name="rightCallBack">右按钮回调</param>
    /// <param name="leftdiamondNum">左按钮显示的钻石数</param>
    /// <param name="isShowTips">是否显示弹窗</param>
    /// <param name="ContentStr">弹窗内容</param>
    /// <param name="LabelStr">弹窗标题</param>
    /// <param name="leftbtnStr">左边按钮的文本</param>
    /// <param name="rightbtnstr">右边按钮的文本</param>
    public void showDialog(List<LuckyPanRewardData> itemList, Action leftCallBack, Action rightCallBack = null, string leftdiamondNum = null, bool isShowTips = false, string ContentStr = null, string LabelStr = null, string leftbtnStr = null, string rightbtnstr = null)
    {
        // A null string argument keeps the default text that OnOpen set for that label.
        if (ContentStr != null)
        {
            Content.text = ContentStr;
        }
        if (LabelStr != null)
        {
            TitleLabel.text = LabelStr;
        }
        if (leftbtnStr != null)
        {
            BtnLeft.Find("Label").GetComponent<UILabel>().text = leftbtnStr;
        }
        if (rightbtnstr != null)
        {
            BtnRight.Find("Label").GetComponent<UILabel>().text = rightbtnstr;
        }
        if (leftdiamondNum != null)
        {
            transform.Find("BG/DiamondLeft/TabName").GetComponent<UILabel>().text = leftdiamondNum;
        }
        // The diamond cost is shown only when leftdiamondNum is given.
        transform.Find("BG/DiamondLeft").gameObject.SetActive(!(leftdiamondNum == null));

        BtnLeft.gameObject.SetActive(true);
        BtnRight.gameObject.SetActive(true);
        leftBtnCallBack = leftCallBack;
        // Both callbacks are always replaced, even with null.
        rightBtnCallBack = rightCallBack;

        // Cells from an earlier call are removed before the new ones are added.
        for (int c = GoodsParent.childCount - 1; c >= 0; c--)
        {
            // Only clones that CreateGrid named ItemGrid are removed. Walking from the last child
            // keeps the indices valid, and SetActive(false) hides each clone at once because
            // Destroy only takes effect at the end of the frame.
            Transform oldCell = GoodsParent.GetChild(c);
            if (oldCell.name == "ItemGrid")
            {
                oldCell.gameObject.SetActive(false);
                GameObject.Destroy(oldCell.gameObject);
            }
        }
        // itemList must not be null. An empty list leaves the grid with no cells.
        for (int i = 0; i < itemList.Count; i++)
        {
            BaseItem data = ShopDataManager.instance.GetItemData(itemList[i].RewardID);
            // data and tempData are declared inside the loop, so each click handler opens the
            // Detail window with its own item id and count.
            LuckyPanRewardData tempData = itemList[i];
            Transform tempTran = CreateGrid(ItemGrid, GoodsParent);
            tempTran.GetComponent<UISprite>().spriteName = data.ItemIcon;
            // The bottom frame sprite name is ItemBottom joined with ItemQuality.
            tempTran.Find("Bottom").GetComponent<UISprite>().spriteName = data.ItemBottom + data.ItemQuality;
            tempTran.Find("Num").GetComponent<UILabel>().text = tempData.RewardNum.ToString();
            UIEventListener.Get(tempTran.gameObject).onClick = delegate(GameObject obj) { UIManager.Instance().OpenWindow(WinID.Detail, null, data.ItemID, tempData.RewardNum); };
            // When isShowTips is set, an item tip is shown for each reward as the grid is filled.
            if (isShowTips)
                UITipManager.Instance().ShowItemTips(tempData.RewardNum, data.ItemID);
        }
    }
    #endregion

    #region 工具函数

    /// <summary>
    /// Clones the template and names the clone ItemGrid so the cleanup in showDialog can find it.
    /// It then activates the clone and parents it under Parent at unit scale. A null template
    /// returns null.
    /// </summary>
    private Transform CreateGrid(GameObject Obj, Transform Parent)
    {
        if (Obj != null)
        {
            GameObject obj = GameObject.Instantiate(Obj) as GameObject;
            obj.name = "ItemGrid";
            obj.SetActive(true);
            obj.transform.parent = Parent;
            obj.transform.localScale = Vector3.one;
            return obj.transform;
        }
        return null;
    }
    #endregion
}
