/*
 * Keeps the client-side VIP state: text for each VIP content id, one claim flag per VIP gift
 * level, and one VipGridData per recharge table row. Init registers handlers for three server
 * replies and then loads the tables in InitData. The Ask… methods and
 * ROOTSYSTEM_CS_REQ_FIRST_DOUBLE send requests whose replies arrive in OnReceiveReward,
 * GetReceiveInfo and ROOTSYSTEM_SC_REQ_FIRST_DOUBLE. Those handlers set Vip_IsBuy or IsFrist in
 * the shared lists and fire system events so open panels redraw. InitData resets every flag, so
 * server state has to be requested again after it runs.
 */
using UnityEngine;
using System.Collections.Generic;
using HeroEraProto;
using Sellelio.Unity.Net.Client;
using System;
using JsonData = LitJson.JsonData;
using JsonMapper = LitJson.JsonMapper;
using cmd;

/// <summary>
/// One purchasable recharge entry, filled from a Recharge table row and read by the VIP panel to
/// draw a grid cell and start a payment.
/// </summary>
public class VipGridData
{
    /// <summary>
    /// Whether the first-purchase bonus still applies; it starts true and is set false when the
    /// server's first-double reply lists this entry's VipID.
    /// </summary>
    public bool IsFrist = true;
    /// <summary>
    /// 充值类型1单选2多选3VIP
    /// </summary>
    public int VipType;
    /// <summary>
    /// 充值表Id
    /// </summary>
    public int VipID;
    /// <summary>
    /// 充值打折角标
    /// </summary>
    public int VipMark;
    /// <summary>
    /// 充值表获得物品的数量
    /// </summary>
    public int VipQuantity;
    /// <summary>
    /// 充值物品的价格
    /// </summary>
    public float VipPrice;
    /// <summary>
    /// 显示充值价格(人名币)
    /// </summary>
    public float VipShowPrice;
    /// <summary>
    /// 电信打折比率
    /// </summary>
    public int VipDiscount;
    /// <summary>
    /// 打折后价格
    /// </summary>
    public int VipDiscountPrice;
    /// <summary>
    /// 打折后赠送数量
    /// </summary>
    public int VipPresent;
    /// <summary>
    /// 充值物品名字
    /// </summary>
    public string VipName = string.Empty;
    /// <summary>
    /// 显示物品Icon
    /// </summary>
    public string VipIcon = string.Empty;
    /// <summary>
    /// 充值物品描述
    /// </summary>
    public string VipDescription = string.Empty;
    /// <summary>
    /// 特价持续时间
    /// </summary>
    public int VipTimeID;
    /// <summary>
    /// 首冲双倍角标类型
    /// </summary>
    public int VipFirstPresent;

    public VipGridData() { }
    /// <summary>
    /// With a null row, every field keeps its default and IsFrist stays true.
    /// </summary>
    public VipGridData(Property ConfigData)
    {
        if (ConfigData != null)
        {
            IsFrist = true;
            VipType = ConfigData.GetProperty<int>(PID.Type);
            VipID = ConfigData.GetProperty<int>(PID.Id);
            VipMark = ConfigData.GetProperty<int>(PID.Mark);
            VipQuantity = ConfigData.GetProperty<int>(PID.Quantity);
            // VipPrice is read from the Show column, and it is the value the panel prints as the
            // price.
            VipPrice = ConfigData.GetProperty<float>(PID.Show);
            VipDiscount = ConfigData.GetProperty<int>(PID.Discount);
            VipDiscountPrice = ConfigData.GetProperty<int>(PID.DiscountPrice);
            VipPresent = ConfigData.GetProperty<int>(PID.Present);
            VipTimeID = ConfigData.GetProperty<int>(PID.TimeID);
            VipFirstPresent = ConfigData.GetProperty<int>(PID.First_Present);
            VipName = ConfigData.GetProperty<string>(PID.Name);
            VipIcon = ConfigData.GetProperty<string>(PID.Icon);
            VipDescription = ConfigData.GetProperty<string>(PID.Description);
        }
    }

}
public class JL_VIPDataManage : MonoSingleton<JL_VIPDataManage>
{
    /// <summary>
    /// Text for each id in VIPContentID.VIPContent_ID, looked up once in InitData.
    /// </summary>
    public Dictionary<int, string> VIP_Content_Dictionary = new Dictionary<int, string>();
    public Dictionary<int, PID> VIP_PID_Dictionary = new Dictionary<int, PID>();
    /// <summary>
    /// One entry per VIP gift level; Vip_IsBuy is 0 until the server reports that level's gift as
    /// claimed, then 1.
    /// </summary>
    public List<VIPData> VIP_PanalData = new List<VIPData>();

    /// <summary>
    /// Recharge entries in the order the Recharge table enumerates them; the panel lays them out
    /// two per row.
    /// </summary>
    public List<VipGridData> VIPDataList=new List<VipGridData>();
    protected override void Init()
    {
        base.Init();
        NetworkManager.Instance().RegistMessageEventHandle((ushort)ModuleID.VIPPlan, (ushort)RootSysCmd.ROOTSYSTEM_CS_GET_VIP_GIFT, new MsgHandle(OnReceiveReward));
        // The info reply is keyed by the same SC command id that AskBeginResearchInfo sends its
        // request with.
        NetworkManager.Instance().RegistMessageEventHandle((ushort)ModuleID.VIPPlan, (ushort)RootSysCmd.ROOTSYSTEM_SC_GET_VIP_INFO, new MsgHandle(GetReceiveInfo));
        NetworkManager.Instance().RegistMessageEventHandle((ushort)ModuleID.Shop, (ushort)ShopCmd.ROOTSYSTEM_SC_FIRST_DOUBLE, new MsgHandle(ROOTSYSTEM_SC_REQ_FIRST_DOUBLE));
        InitData();
    }
    public void InitData()
    {
        // Ids in VIPContent_ID must be distinct, since Dictionary.Add throws on a repeated key.
        VIP_Content_Dictionary.Clear();
        VIP_PanalData.Clear();
        for (int i = 0; i < VIPContentID.VIPContent_ID.Length; i++)
        {
            int contentId = VIPContentID.VIPContent_ID[i];
            string _Content = Config.instance.GetTextById(contentId);
            VIP_Content_Dictionary.Add(contentId, _Content);
        }
        // Only the keys of the VIP_gifts table are used; each key becomes a level with its claim
        // flag cleared.
        Dictionary<int, Property> dictionary = Config.instance.GetTable(Config.Table.VIP_gifts);
        foreach (int _vip in dictionary.Keys)
        {
            VIPData data = new VIPData();
            data.Vip_IsBuy = 0;
            data.VIP_LV = _vip;
            VIP_PanalData.Add(data);
        }
        // Sorted by VIPData's own ordering; the panel's UpdateExp takes the last entry's VIP_LV as
        // the highest level.
        VIP_PanalData.Sort();
        // Rebuilding the list recreates each entry with IsFrist true, so the first-double state
        // must be fetched again.
        VIPDataList.Clear();
        dictionary = Config.instance.GetTable(Config.Table.Recharge);
        foreach (Property _prop in dictionary.Values)
        {           
            VipGridData vipData = new VipGridData(_prop);            
            VIPDataList.Add(vipData);
        }
       

    }

    void OnReceiveReward(ProtobufCommand comm)
    {
        FetchVipRewardReturn rewardRet = (FetchVipRewardReturn)comm.Object;
        // A zero code means success; any other code is itself used as the tips text id for the
        // error message.
        if (rewardRet.ret_code == 0)
        {
            for (int i = 0; i < VIP_PanalData.Count; i++)
            {
                // Marks the first matching level claimed, then notifies listeners and shows tip
                // 12004; if no level matches, nothing changes and no tip appears.
                if (rewardRet.lvl == VIP_PanalData[i].VIP_LV)
                {
                    VIP_PanalData[i].Vip_IsBuy = 1;
                    CSystemEventManager.Trigger(ESystemEventType.JL_UpdateReceiveReward);
                    CSystemEventManager.Trigger(ESystemEventType.CheckPromptVIP);
                    UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(12004),3,0);
                    break;
                }
            }
        }
        else
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(rewardRet.ret_code),3,0);
        }
    }

    void GetReceiveInfo(ProtobufCommand comm)
    {
        VipRewardInfoReturn ReceiveInfoReturn = (VipRewardInfoReturn)comm.Object;
        // Each level in the reply is marked claimed; levels not listed keep their current flag,
        // and CheckPromptVIP fires once per matched level.
        for (int i = 0; i < ReceiveInfoReturn.lvl.Count; i++)
        {
            for (int j = 0; j < VIP_PanalData.Count; j++)
            {
                if (ReceiveInfoReturn.lvl[i] == VIP_PanalData[j].VIP_LV)
                {
                    VIP_PanalData[j].Vip_IsBuy = 1;
                    CSystemEventManager.Trigger(ESystemEventType.CheckPromptVIP);
                    break;
                }
            }
        }
    }

    
    public void ROOTSYSTEM_CS_REQ_FIRST_DOUBLE()
    {
        // Sent with no body; the reply is handled by ROOTSYSTEM_SC_REQ_FIRST_DOUBLE.
        NetworkManager.Instance().SendMessage((ushort)ModuleID.Shop, (ushort)ShopCmd.ROOTSYSTEM_CS_FIRST_DOUBLE, null);
    }
    void ROOTSYSTEM_SC_REQ_FIRST_DOUBLE(ProtobufCommand _comm)
    {
        RetReqFirstDouble data = (RetReqFirstDouble)_comm.Object;
        int _index;
        // itemid holds recharge ids whose first bonus is used up; ids not found in VIPDataList are
        // skipped. For example, a reply of {101} clears IsFrist only on the entry whose VipID is
        // 101.
        for (int i = 0; i < data.itemid.Count; i++)
        {
            _index = VIPDataList.FindIndex(_data => _data.VipID == data.itemid[i]);
            if (_index >= 0)
                VIPDataList[_index].IsFrist = false;
        }
        // Fired once after all ids are applied, even for an empty reply, so an open panel redraws
        // its rows.
        CSystemEventManager.Trigger(ESystemEventType.Player_VipLevelIsFrist);
    }
    /// <summary>
    /// Requests the gift for one VIP level with type 1; the reply reaches OnReceiveReward.
    /// </summary>
    public void AskBeginResearchEnd(int VIP_LV)
    {
        FetchVipRewardRequest content = new FetchVipRewardRequest();
        content.type = 1;
        content.lvl = VIP_LV;
        NetworkManager.Instance().SendMessage<FetchVipRewardRequest>(content, (ushort)ModuleID.VIPPlan, (ushort)RootSysCmd.ROOTSYSTEM_CS_GET_VIP_GIFT);
    }


    /// <summary>
    /// Asks which VIP levels' gifts are already claimed; the reply reaches GetReceiveInfo.
    /// </summary>
    public void AskBeginResearchInfo()
    {
        VipRewardInfoRequest ReceiveInfoRequest = new VipRewardInfoRequest();
        NetworkManager.Instance().SendMessage<VipRewardInfoRequest>(ReceiveInfoRequest, (ushort)ModuleID.VIPPlan, (ushort)RootSysCmd.ROOTSYSTEM_SC_GET_VIP_INFO);
    }

}
