/*
 * Shows the lantern blessing panel: each entry in the league's bless list fills one of the four
 * icon slots with its reward sprite, reward count, progress bar and a wish or claim button. For
 * each entry, GetGoodsInfo looks up the entry's goods id in the lantern reward table and writes
 * reward id, count and completion target into the UnionDataManager singleton. The same loop
 * iteration then reads those values back, so the lookup must run before the slot is drawn. The
 * panel draws once at init and redraws when either event subscribed in OnOpen fires; OnClose
 * removes both.
 */
using UnityEngine;
using System.Timers;
using HeroEraProto;

public class UnionActivityLatern : UIWin
{
    //灯笼面板
    private Transform m_Latern;
    //奖励面板
    private Transform m_Reward;
    //问号按钮
    private Transform m_HelpBtn;
    //已完成提示
    private Transform m_FinishTips;
    //四个Icon
    private Transform[] m_Icon = new Transform[4];
    //问号面板
    private Transform m_QuestionPanel;
    private ValvaniaWrapContent wrapContent;
    private bool IsClose = false;
    protected override void OnInit()
    {
        base.OnInit();
        m_HelpBtn = transform.Find("HelpBtn");
        m_FinishTips = transform.Find("BG/FinishTips");
        m_FinishTips.GetComponent<UILabel>().text = Config.instance.GetTextById(5150);
        m_Reward = transform.Find("BG/Reward");
        m_Latern = transform.Find("BG/Latern");
        for (int i = 0; i < m_Icon.Length; i++)
        {
            // Slots are found by 1-based child names, so m_Icon[0] is "Icon1" and m_Icon[3] is
            // "Icon4".
            m_Icon[i] = transform.Find("BG/Latern/Icon" + (i + 1));
        }
        UIEventListener.Get(transform.Find("CloseBtn").gameObject).onClick = delegate { UIManager.Instance().CloseWindow(WinID.UnionActivityLatern); };
        UIEventListener.Get(transform.Find("HelpBtn").gameObject).onClick = delegate
        {
            UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, 39261);
        }; 
        // Drawing here lets the panel show the cached data before any update event arrives.
        UpdataLaternPanel(null);
    }
    protected override void OnClose()
    {
        base.OnClose();
        // These are the same two handlers OnOpen adds, so each open and close pair leaves no
        // subscription behind.
        CSystemEventManager.RemoveListener(ESystemEventType.Union_UpdateBlessPanel, UpdataLaternPanel);
        CSystemEventManager.RemoveListener(ESystemEventType.ROOTSYSTEM_SC_UPDATE_FACIONT_BLESSINFO, ROOTSYSTEM_SC_UPDATE_FACIONT_BLESSINFO);
    }
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        CSystemEventManager.AddListener(ESystemEventType.ROOTSYSTEM_SC_UPDATE_FACIONT_BLESSINFO, ROOTSYSTEM_SC_UPDATE_FACIONT_BLESSINFO);
        CSystemEventManager.AddListener(ESystemEventType.Union_UpdateBlessPanel, UpdataLaternPanel);
    }
    private void UpdataLaternPanel(object obj)
    {
        //打完显示已完成
        m_FinishTips.gameObject.SetActive(MonoSingleton<LeagueDataManage>.instance.MyUnionActivityData.Isbless > 0);
        // The loop indexes m_Icon by list position, so the bless list is expected to hold at most
        // four entries, one per slot.
        for (int i = 0; i < MonoSingleton<LeagueDataManage>.instance.UnionBlessDataList.Count; i++)
        {
            // This call sets RewardId, Num and Completion on UnionDataManager, and the lines below
            // read them for this entry only.
            GetGoodsInfo(MonoSingleton<LeagueDataManage>.instance.UnionBlessDataList[i].GoodsId);
            //奖励物品
            var Bless = MonoSingleton<ShopDataManager>.instance.GetItemData(MonoSingleton<UnionDataManager>.instance.RewardId);
            m_Icon[i].Find("ItemIcon").GetComponent<UISprite>().spriteName = Bless.ItemIcon;
            m_Icon[i].Find("ItemIcon/Num").GetComponent<UILabel>().text = MonoSingleton<UnionDataManager>.instance.Num.ToString();
            //完成度进度
            m_Icon[i].Find("Slider").GetComponent<UISlider>().value = (float)MonoSingleton<LeagueDataManage>.instance.UnionBlessDataList[i].Pross / (float)MonoSingleton<UnionDataManager>.instance.Completion;
            //完成度
            m_Icon[i].Find("Slider/Label").GetComponent<UILabel>().text = MonoSingleton<LeagueDataManage>.instance.UnionBlessDataList[i].Pross + "/" + MonoSingleton<UnionDataManager>.instance.Completion.ToString();
            //祝福按钮隐藏
            m_Icon[i].Find("WishBtn").gameObject.SetActive(MonoSingleton<LeagueDataManage>.instance.UnionBlessDataList[i].Pross < MonoSingleton<UnionDataManager>.instance.Completion);
            m_Icon[i].Find("WishBtn/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48767);
            m_Icon[i].Find("GetBtn/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
            // Once the target is reached, a JudgeBlessRewardArray value below 1 for this slot
            // shows the claim button, and any positive value shows the claimed icon instead.
            if (MonoSingleton<LeagueDataManage>.instance.UnionBlessDataList[i].Pross >= MonoSingleton<UnionDataManager>.instance.Completion)
            {
                //领取按钮
                m_Icon[i].Find("GetBtn").gameObject.SetActive(MonoSingleton<LeagueDataManage>.instance.JudgeBlessRewardArray[i] < 1);
                //已领取图标
                m_Icon[i].Find("GetFinishIcon").gameObject.SetActive(MonoSingleton<LeagueDataManage>.instance.JudgeBlessRewardArray[i] > 0);
            }         
        }
        for (int i = 0; i < m_Icon.Length; i++)
        {
            //宫殿祝福
            int Pos = i;
            // Only active buttons get a new handler; an inactive button keeps whatever onClick it
            // had before.
            if(m_Icon[i].Find("WishBtn").gameObject.activeSelf)
            UIEventListener.Get(m_Icon[Pos].Find("WishBtn").gameObject).onClick = delegate
            {
                // A wish is sent only while Isbless is 0, the same flag that shows the finished
                // tip; otherwise a popup appears. The request takes a 1-based slot, so the first
                // icon sends 1.
                if (MonoSingleton<LeagueDataManage>.instance.MyUnionActivityData.Isbless == 0)
                {
                    MonoSingleton<UnionDataManager>.Instance().ROOTSYSTEM_CS_QEQ_FACIONT_BLESS(Pos+1);
                }
                else
                {
                    UITipManager.Instance().ShowPopupsById(3157);
                }
                 
            };
        }
        for (int i = 0; i < m_Icon.Length; i++)
        {
            int Pos = i;
            //领取按钮
            if(m_Icon[i].Find("GetBtn").gameObject.activeSelf)
            UIEventListener.Get(m_Icon[i].Find("GetBtn").gameObject).onClick = delegate
            {
                // The claim request also uses the 1-based slot, so the third icon sends 3.
                MonoSingleton<UnionDataManager>.instance.ROOTSYSTEM_CS_QEQ_FACIONT_BLESSAWARD(Pos+1);

            };
        }
    }
    /// <summary>
    /// 获得灯笼物品信息
    /// </summary>
    /// <param name="ID"></param>
    private void GetGoodsInfo(int ID)
    {
        // When no row is found, the three fields keep the values written last, from an earlier
        // entry or an earlier draw.
        Property row = Config.instance.GetRow(Config.Table.LaternReward, ID);
        if (row != null)
        {
            MonoSingleton<UnionDataManager>.instance.RewardId = row.GetProperty<int>(PID.Reward);
            MonoSingleton<UnionDataManager>.instance.Num = row.GetProperty<int>(PID.Num);
            MonoSingleton<UnionDataManager>.instance.Completion = row.GetProperty<int>(PID.Completion);
        }
    }
    /// <summary>
    /// Handles the bless info update event by redrawing the whole panel.
    /// </summary>
    private void ROOTSYSTEM_SC_UPDATE_FACIONT_BLESSINFO(object obj)
    {
        UpdataLaternPanel(null);
    }
}
