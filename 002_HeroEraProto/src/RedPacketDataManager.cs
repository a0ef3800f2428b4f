/*
 * Keeps the client's red-packet state and updates it from server messages. Init registers two
 * handlers under main id 30, and only after that do notices and claim replies reach this manager.
 * Each notice appends a packet to RedPacketList. ROOTSYSTEM_CS_RED_PACKET_GET sends a claim, and
 * its reply resets the flags, then fills the counters, the claimer list and the player's own
 * reward. UI code reads these public fields and properties after the system events that each
 * handler fires.
 */
using Sellelio.Unity.Net.Client;
using System.Collections.Generic;
using UnityEngine;

public class RedPacketDataManager : MonoSingleton<RedPacketDataManager>
{
    private int m_RedPacketNum = 0;
    public int RedPacketNum { get { return m_RedPacketNum; } private set { m_RedPacketNum = value; } }

    public List<RedPacketData> RedPacketList = new List<RedPacketData>();

    private int m_RewardNum = 0;
    /// <summary>
    /// 玩家抢到红包的钻石数量
    /// </summary>
    public int RewardNum { get { return m_RewardNum; } set { m_RewardNum = value; } }

    private int m_PacketNum = 0;

    public int PacketNum { get { return m_PacketNum; } set { m_PacketNum = value; } }

    private int m_OverPacketNum = 0;
    public int OverPacketNum { get { return m_OverPacketNum; } set { m_OverPacketNum = value; } }

    private int m_GetPacketNum = 0;
    public int GetPacketNum { get { return m_GetPacketNum; } set { m_GetPacketNum = value; } }

    public List<GetPacketData> GetPacketList = new List<GetPacketData>();

    private bool m_IsOpenPacket = false;
    public bool IsOpenPacket { get { return m_IsOpenPacket; } set { m_IsOpenPacket = value; } }

    private bool m_IsUpperLimit = false;
    public bool IsUpperLimit { get { return m_IsUpperLimit; } set { m_IsUpperLimit = value; } }

    private bool m_IsGetPacket = false;
    public bool IsGetPacket { get { return m_IsGetPacket; } set { m_IsGetPacket = value; } }

    protected override void Init()
    {
        base.Init();

        // The request in ROOTSYSTEM_CS_RED_PACKET_GET is sent as 30/67 and the reply handler
        // listens on 30/67, so request and response share one message id.
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 66, new MsgHandle(ROOTSYSTEM_SC_RED_PACKET_NOTICE));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 67, new MsgHandle(ROOTSYSTEM_SC_RED_PACKET_GET));
    }

    void ROOTSYSTEM_SC_RED_PACKET_NOTICE(ProtobufCommand comm)
    {
        HeroEraProto.RedPacket_Award_Ret info = (HeroEraProto.RedPacket_Award_Ret)comm.Object;

        var data = new RedPacketData();
        data.IconId = info.head_icon;
        data.Id = info.userid;
        data.Name = info.name;
        data.OnlyRedID = info.onlyRedID;

        // Because the test is Count <= 9, the list holds at most ten packets. For example, at 9
        // the notice is added and the count becomes 10; the next notice is dropped, but the panel
        // event below still fires.
        if (RedPacketList.Count <= 9)
        {
            RedPacketList.Add(data);
            RedPacketNum = RedPacketList.Count;
        }

        //通知更新当前有多少红包
        CSystemEventManager.Trigger(ESystemEventType.SetPacketPanel);
    }
    //请求领取红包
    public void ROOTSYSTEM_CS_RED_PACKET_GET(int onlyId)
    {
        HeroEraProto.RedPacket_Award_Req kSend = new HeroEraProto.RedPacket_Award_Req();
        kSend.onlyRedID = onlyId;
        MonoSingleton<NetworkManager>.Instance().SendMessage(kSend, (ushort)30, (ushort)67);

    }
    void ROOTSYSTEM_SC_RED_PACKET_GET(ProtobufCommand comm)
    {
        // All three flags are cleared before the code is read, so a failure reply leaves them
        // false instead of keeping the last claim's values.
        IsGetPacket = false;
        HeroEraProto.RedPacketGetDataList info = (HeroEraProto.RedPacketGetDataList)comm.Object;
        IsOpenPacket = false;
        IsUpperLimit = false;
        // Codes 0, 4 and 5 all open the packet and fill the counters. Code 5 also sets
        // IsGetPacket, and code 4 also sets IsUpperLimit.
        if (info.ret_code == 0 || info.ret_code == 5 || info.ret_code == 4)
        {
            if (info.ret_code == 5)
            {
                IsGetPacket = true;
            }
            if (info.ret_code == 4)
            {
                IsUpperLimit = true;
            }

            IsOpenPacket = true;
            PacketNum = info.nRedPacketNum;
            OverPacketNum = info.nAllNum;
            GetPacketNum = info.nGetNum;

            // Matching is by the payer's user id, not onlyRedID, and the loop stops after the
            // first hit. If one user has two queued packets, the earliest-noticed one is removed.
            for (int j = 0; j < RedPacketList.Count; j++)
            {
                if (RedPacketList[j].Id == info.nPay_UserID)
                {
                    RedPacketList.Remove(RedPacketList[j]);
                    break;
                }
            }

            // GetPacketList is rebuilt in full from each successful reply. RewardNum changes only
            // if the local player's id is in user_list; otherwise it keeps its earlier value.
            GetPacketList.Clear();
            for (int i = 0; i < info.user_list.Count; i++)
            {
         
                var data = new GetPacketData();
                data.DiamondNum = info.user_list[i].diamond_num;
                data.Name = info.user_list[i].user_name;
                data.IconString = info.user_list[i].header_icon;
                GetPacketList.Add(data);
                if (info.user_list[i].userid == CPlayerDataManger.instance.AttributeData.Id)
                {
                   
                    RewardNum = info.user_list[i].diamond_num;
                }
            }
        }
        else if(info.ret_code == 1)
        {
            // Codes 1 and 3 each show a popup and leave the lists and counters untouched. Any
            // other code only has the reset flags as its effect.
            UITipManager.Instance().ShowPopupsById(40075, new object[0]);
        }
        else if (info.ret_code == 3)
        {
            UITipManager.Instance().ShowPopupsById(40077, new object[0]);
        }
        //通知更新红包页面
        CSystemEventManager.Trigger(ESystemEventType.SetPacketPanel);
        //通知更新玩家信息
        CSystemEventManager.Trigger(ESystemEventType.SetPlayerData);
        //通知取出红包后
        CSystemEventManager.Trigger(ESystemEventType.SetOpenPacket);
    }
}
