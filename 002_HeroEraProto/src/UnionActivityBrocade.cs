/*
 * Runs the alliance activity kit window. It has five bag slots, a help button, a close button and
 * a fixed reward read from the reward table. Clicking a bag's Lock child asks UnionDataManager for
 * the kits with that bag's index, but only while the player's Iskits flag is 0. The manager's
 * reply stores the items, sets Iskits to 1 and raises UpdateBrocade with the same index. While
 * open, this window receives that event and flips that bag from Lock to Open. Every open bag shows
 * the first two entries of MyUnionKitsList as its rewards.
 */
using System.Collections.Generic;
using UnityEngine;
using HeroEraProto;

//联盟活动锦囊界面
public class UnionActivityBrocade:UIWin
{
    #region UI Variable

    private Transform m_Bags;
    private Transform m_QuestionPanel;
    private Transform m_Lock;
    private Transform m_Open;

    #endregion
    /// <summary>
    /// Bag slots Bag1 to Bag5 in order. The list position 0-4 is the kit index sent with the
    /// request and echoed back in UpdateBrocade.
    /// </summary>
    private List<Transform>bagList = new List<Transform>();

    #region Function
    protected override void OnInit ()
    {
        base.OnInit ();
        m_Bags = transform.Find ("BG/Bags");

        for (int i = 0; i < 5; i++)
        {
            bagList.Add(m_Bags.Find("Bag"+ (i + 1)));
        }
        UIEventListener.Get (transform.Find ("HelpBtn").gameObject).onClick = delegate(GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.QuestionPanel, null,39260);
        };
        UIEventListener.Get (transform.Find ("CloseBtn").gameObject).onClick = delegate(GameObject obj)
        {
            UIManager.Instance().CloseWindow(WinID.UnionActivityBrocade);
        };
        transform.Find("RewardsTips").GetComponent<UILabel>().text = Config.instance.GetTextById(4123);
        transform.Find("FinishTips").GetComponent<UILabel>().text = Config.instance.GetTextById(5149);

        // Passing -1 skips the reveal step. It only draws bags whose Open child is already active
        // and wires every Lock click.
        UpdateBrocade (-1);
        GetKitsInfo ();
    }

    protected override void OnOpen (params object[] args)
    {
        base.OnOpen (args);
        // Subscribed only while the window is open. The kits reply raises this event with the bag
        // index it stored when the request was sent.
        CSystemEventManager.AddListener(ESystemEventType.UpdateBrocade,UpdateBrocade);
    }

    protected override void OnClose ()
    {
        CSystemEventManager.RemoveListener(ESystemEventType.UpdateBrocade,UpdateBrocade);
        base.OnClose ();
    }
    void UpdateBrocade(object obj)
    {
        // The payload must be a boxed int: either -1 from OnInit or the 0-4 bag index echoed by
        // the kits reply.
        int kitspos = (int)obj;

        HeroEraProto.RetFactionInfo data = MonoSingleton<UnionDataManager>.instance.UnionActivityData;

        transform.Find("FinishTips").gameObject.SetActive(MonoSingleton<LeagueDataManage>.instance.MyUnionActivityData.Iskits > 0);
        int Kits = data.kits;
        // A non-negative index reveals exactly that bag before the loop, so the loop below also
        // fills its reward icons and counts.
        if (kitspos >= 0)
        { 
            bagList[kitspos].Find("Lock").gameObject.SetActive(false);
            bagList[kitspos].Find("Open").gameObject.SetActive(true);
        }

        if (bagList != null && bagList.Count > 0)
        {
            for (int i = 0; i < bagList.Count; i++)
            {
                // Copy of i so each click closure captures its own bag index instead of the loop
                // variable.
                int KitsPos = i;

                // Every open bag shows the same two rewards, taken from entries 0 and 1 of the kit
                // list the manager filled from the reply.
                if (bagList[KitsPos].Find("Open").gameObject.activeSelf)
                {
                    BaseItem reward1 = MonoSingleton<ShopDataManager>.instance.GetItemData(MonoSingleton<UnionDataManager>.instance.MyUnionKitsList[0].Item_id);
                    BaseItem reward2 = MonoSingleton<ShopDataManager>.instance.GetItemData(MonoSingleton<UnionDataManager>.instance.MyUnionKitsList[1].Item_id);
                    bagList[KitsPos].Find("Open/Reward/HBIcon").GetComponent<UISprite>().spriteName = reward1.ItemIcon;
                    bagList[KitsPos].Find("Open/Reward1/HBIcon").GetComponent<UISprite>().spriteName = reward2.ItemIcon;
                    bagList[KitsPos].Find("Open/Reward").GetComponent<UILabel>().text = MonoSingleton<UnionDataManager>.instance.MyUnionKitsList[0].Item_Num.ToString();
                    bagList[KitsPos].Find("Open/Reward1").GetComponent<UILabel>().text = MonoSingleton<UnionDataManager>.instance.MyUnionKitsList[1].Item_Num.ToString();
                }

                // The click handler is assigned, not added, so refreshing again leaves one handler
                // per Lock rather than stacking them.
                UIEventListener.Get(bagList[KitsPos].Find("Lock").gameObject).onClick = delegate(GameObject obj1)
                {

                    // Iskits 0 means no kit has been taken yet. Once the reply sets it to 1, every
                    // further click only shows popup 3154.
                    if (MonoSingleton<LeagueDataManage>.instance.MyUnionActivityData.Iskits == 0)
                    {
                        Kits = 1;
                       // The manager keeps this index until the reply, then passes it back through
                       // UpdateBrocade to open this bag.
                       MonoSingleton<UnionDataManager>.instance.ROOTSYSTEM_CS_QEQ_FACIONT_KITS(KitsPos);
                    }
                    else
                    {
                        UITipManager.Instance().ShowPopupsById(3154);
                    }


                };
            }
                
        }
    }
    #endregion
    //获取锦囊奖励
    void GetKitsInfo()
    {

        int GoodsID = 10001;
        int[] rewards = new int[] { 0 };
        int[] Count = new int[] { 0 };
        // Reads a single fixed row of the reward table. A missing row leaves the Reward widgets as
        // they were.
        Property properitem = Config.instance.GetRow(Config.Table.reward, GoodsID);
        if (properitem != null)
        {
            // Only the first goods id and the first count of the row are shown, even if the row
            // lists more.
            rewards[0] = properitem.GetProperty<int[]>(PID.Goods_List)[0];
            Count[0] = properitem.GetProperty<int[]>(PID.Number)[0];
            BaseItem reward = MonoSingleton<ShopDataManager>.instance.GetItemData(rewards[0]);
            transform.Find("Reward/Reward/HBIcon").GetComponent<UISprite>().spriteName = reward.ItemIcon;
            transform.Find("Reward/Reward").GetComponent<UILabel>().text = Count[0].ToString();
        }
    }
}
