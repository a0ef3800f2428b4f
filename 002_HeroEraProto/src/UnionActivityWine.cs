/*
 * Runs the union wine-offering activity window: a row of reward items taken from the attachments
 * of mail table row 8, and three offering slots that members fill. OnInit reads the rewards, lays
 * them out with DrawReward and wires the three slot buttons. OnOpen sends a request with slot 0,
 * redraws from LeagueDataManage.LeagueActiveData and subscribes to the active-info update event.
 * UpdateData maps each wine unit to a slot by its 1-based index_id and fills in the member's name
 * and hero icon. An effect shows once all three slots are filled. OnClose unsubscribes and fires
 * the event that refreshes the union activity main panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using HeroEraProto;

public class UnionActivityWine : UIWin
{
    //奖励物
    private List<int[]> RewardList = new List<int[]>();
    /// <summary>
    /// This flag keeps OnOpen from adding the listener twice before OnClose resets it.
    /// </summary>
    private bool IsClose = false;
    //空白位置
    private List<Transform> RoleDataList = new List<Transform>();
    //缓存奖励图标商品列表
    private List<GameObject> TempGameObjectList = new List<GameObject>();
    protected override void OnInit()
    {
        base.OnInit();
        UIEventListener.Get(transform.Find("CloseBtn").gameObject).onClick = delegate { UIManager.Instance().CloseWindow(WinID.UnionActivityWine); };
        UIEventListener.Get(transform.Find("ChatBtn").gameObject).onClick = delegate { UIManager.Instance().OpenWindow(WinID.Talk_Button, null, 3, 1); };
        UIEventListener.Get(transform.Find("HelpBtn").gameObject).onClick = delegate
        {
            UIManager.Instance().OpenWindow(WinID.QuestionPanel,null,39258);
        };
        Property TableMail = Config.instance.GetRow(Config.Table.mail, 8);  //物品ID获取 
        if (TableMail != null)
        {
            // If row 8 is missing, RewardList stays empty and DrawReward hides every item.
            RewardList = TableMail.GetProperty<List<int[]>>(PID.Attach);
        }
        DrawReward();
        Transform BG = transform.Find("BG");
        BG.Find("RewardsTips").GetComponent<UILabel>().text = Config.instance.GetTextById(4085);
        //敬献小人
        RoleDataList.Clear();
        // The slots are children Btn1 to Btn3, so RoleDataList[0] is Btn1.
        for (int i = 1; i <= 3; i++)
        {
            RoleDataList.Add(BG.Find("Btn" + i));
        }
        transform.Find("BG/Effict").gameObject.SetActive(false);
        for (int i = 0; i < RoleDataList.Count; i++)
        {
            // pos is a 1-based copy made in each iteration, so every delegate captures its own
            // slot. It serves both as the list index plus one and as the value sent in the
            // request.
            int pos = i + 1;
            RoleDataList[pos - 1].Find("Icon").GetComponent<UISprite>().spriteName = "WJ_PikeManLv2";
            UIEventListener.Get(RoleDataList[i].gameObject).onClick = delegate
            {
                // The Icon is active when UpdateData found a member in that slot, so clicking a
                // taken slot only shows a tip.
                if (RoleDataList[pos - 1].Find("Icon").gameObject.activeSelf)
                {
                    RoleDataList[pos - 1].Find("Add").gameObject.SetActive(false);
                    UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40232));
                }
                else
                {
                    ReqFactionWineRetMsg Years = MonoSingleton<LeagueDataManage>.instance.LeagueActiveData;
                    // If the player's id already appears as league_id in any wine unit, a popup
                    // shows and no request is sent, so each player can take at most one slot.
                    for (int j = 0; j < Years.wine_unit.Count; j++)
                    {
                        if (Years.wine_unit[j].league_id == MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id)
                        {
                            UITipManager.Instance().ShowPopupsById(40045);
                            return;
                        }
                    }                    
                    // Sends the chosen 1-based slot; OnOpen sends 0 through the same call.
                    MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_SC_QEQ_FACIONT_WINE(pos);
                }
            };
        }
       
    }
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // Every open sends a request with slot 0 and then draws from the data already held; the
        // subscribed update event redraws later.
        MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_SC_QEQ_FACIONT_WINE(0);
        UpdateData();
        if (!IsClose)
        {
            CSystemEventManager.AddListener(ESystemEventType.JL_UpdateActiveInfo, UpdateActiveInfo);
            IsClose = true;
        }       
    }
    protected override void OnClose()
    {
        base.OnClose();
        //当敬献完成，且退出此界面，刷新联盟活动主界面
        IsClose = false;
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateActiveInfo, UpdateActiveInfo);
        CSystemEventManager.Invoke(ESystemEventType.Union_UpdateAvtivityPanel, null);
    }
    //成功敬献后 触发该事件
    private void UpdateActiveInfo(object obj)
    {
        UpdateData();
        ReqFactionWineRetMsg Avity = MonoSingleton<LeagueDataManage>.instance.LeagueActiveData;
        // When the offering is done and the local player is among the wine units, one guild chat
        // message is sent. The break stops the loop after the first match.
        if (Avity.is_wine == true)
        {
            for (int i = 0; i < Avity.wine_unit.Count; i++)
            {
                if (Avity.wine_unit[i].league_id == MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id)
                {
                    MonoSingleton<ChatDataManager>.instance.TallServerSendChatData(ChatChannel.CHAT_CHANNEL_GUILD, Config.instance.GetTextById(39259), string.Empty);
                    break;
                }
            }
        }
    }
    //画奖励
    private void DrawReward()
    {
        Transform Item = transform.Find("BG/Reward");
        int childCount = Item.childCount;
        // Clones are made only when the grid has at least one child to copy. For example, with 5
        // rewards and 3 children, two more are added, taken first from the pool and otherwise
        // cloned from child 0.
        if (Item.childCount > 0)
        {
            if (RewardList.Count > childCount)
            {
                for (int i = 0; i < RewardList.Count - childCount; i++)
                {
                    GameObject CopyItem = null;
                    // Takes the first pooled object, if there is one. The break right after Remove
                    // ends the enumeration before the changed list is read again.
                    foreach (var go in TempGameObjectList)
                    {
                        CopyItem = go;
                        TempGameObjectList.Remove(go);
                        break;
                    }
                    CopyItem = CopyItem == null ? GameObject.Instantiate(Item.GetChild(0).gameObject) as GameObject : CopyItem;
                    CopyItem.gameObject.SetActive(false);
                    // SetParent with false keeps the local transform values, and the scale is then
                    // reset to one.
                    CopyItem.transform.SetParent(Item, false);
                    CopyItem.transform.localScale = Vector3.one;
                }
            }
        }

        // Every child is hidden first, and only those with a matching reward index are shown again
        // below.
        for (int i = 0; i < Item.childCount; i++)
        {
            Item.GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < Item.childCount; i++)
        {
            Transform ItemChild = Item.GetChild(i);
            // Children past the reward count are hidden and added to the pool.
            if (i < RewardList.Count)
            {
                ItemChild.gameObject.SetActive(true);
                BaseItem itemData = MonoSingleton<ShopDataManager>.instance.GetItemData(RewardList[i][0]);              
                // If no item data is found, the child stays visible with its earlier label and
                // icon.
                if (itemData != null)
                {
                    ItemChild.GetComponent<UILabel>().text = RewardList[i][1].ToString();
                    ItemChild.Find("HBIcon").GetComponent<UISprite>().spriteName = itemData.ItemIcon;
                }              
            }
            else
            {
                ItemChild.gameObject.SetActive(false);
                TempGameObjectList.Add(ItemChild.gameObject);
            }
        }
        // Moving pooled objects to the grid's parent means the UIGrid Reposition lays out only the
        // children in use.
        for (int i = 0; i < TempGameObjectList.Count; i++)
        {
            TempGameObjectList[i].transform.SetParent(Item.parent, false);
        }
        Item.GetComponent<UIGrid>().Reposition();
    }
    //更新敬献数据
    private void UpdateData()
    {
        Transform BG = transform.Find("BG");
        ReqFactionWineRetMsg WineData = MonoSingleton<LeagueDataManage>.instance.LeagueActiveData;
        BG.Find("FinishTips").gameObject.SetActive(MonoSingleton<LeagueDataManage>.instance.WineIsFinish);
        for (int i = 0; i < RoleDataList.Count; i++)
        {
            // Every icon is hidden before the wine units are applied, and with no units every Add
            // marker is shown.
            RoleDataList[i].Find("Icon").gameObject.SetActive(false);
            if (WineData.wine_unit.Count <= 0)
            {
                RoleDataList[i].Find("Add").gameObject.SetActive(true);
            }
        }
        int ActiveNum = 0;
        // index_id picks the slot, so index_id 2 maps to RoleDataList[1]. The empty catch ends the
        // update on any exception, such as an index_id outside 1 to 3, and the effect line is then
        // skipped.
        try
        {
            for (int i = 0; i < WineData.wine_unit.Count; i++)
            {
                Transform RoleData = RoleDataList[WineData.wine_unit[i].index_id - 1];
                // A league_id of 0 or less marks an empty slot.
                if (WineData.wine_unit[i].league_id <= 0)
                {
                    RoleData.Find("Icon").gameObject.SetActive(false);
                    RoleData.Find("Add").gameObject.SetActive(true);
                }
                else
                {
                    ActiveNum += 1;
                    RoleData.Find("Icon").gameObject.SetActive(true);
                    RoleData.Find("Add").gameObject.SetActive(false);
                    RoleMemberInfo MemberInfo = null;
                    // If a member is not found in the dictionary, the shown icon keeps its earlier
                    // name and sprite.
                    if (MonoSingleton<LeagueDataManage>.instance.LeagueMemberDictionary.TryGetValue(WineData.wine_unit[i].league_id, out MemberInfo))
                    {
                        RoleData.Find("Icon/Name").GetComponent<UILabel>().text = MemberInfo.RoleName;
                        JL_Hero JlHero = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(WineData.wine_unit[i].league_icon);
                        if (JlHero != null)
                        {
                            RoleData.Find("Icon").GetComponent<UISprite>().spriteName = JlHero.Hero_Icon;
                        }
                        else 
                        {
                            RoleData.Find("Icon").GetComponent<UISprite>().spriteName = "WJ_PikeManLv2";
                        }
                        // The Mark shows when this unit's wine_num is above 1.
                        RoleData.Find("Icon/Mark").gameObject.SetActive(WineData.wine_unit[i].wine_num > 1);
                    }
                }
                
            }

            // The effect shows only when at least three units carry a member, which fills all
            // three slots.
            transform.Find("BG/Effict").gameObject.SetActive(ActiveNum>=3);
        }
        catch { }
    }
}
