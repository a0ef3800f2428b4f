/********************************************************************
	created:	2014/12/12 11:58:12
	file base:	TopDataManager.cs
	
	purpose:	榜单数据
*********************************************************************/

using UnityEngine;
using System.Collections.Generic;
using cmd;
using Sellelio.Unity.Net.Client;

public class TopDataManager : MonoSingleton<TopDataManager>
{
    /// <summary>
    /// One-based rank of the player's name in each list, or 0 when the name is absent; set each
    /// time that list arrives.
    /// </summary>
    int levPos = 0;
    int beautyPos = 0;
    int powerPos = 0;

    //等级榜
    private List<HeroEraProto.RankLev> levInfo = new List<HeroEraProto.RankLev>();
    /// <summary>
    /// Cleared once a level list arrives, so LeagueLevReq asks the server only until the first
    /// reply; nothing in this class sets it back to true.
    /// </summary>
    private bool levReq = true;
    public List<HeroEraProto.RankLev> LevInfo { get { return levInfo; } }
    public int LevPos { get { return levPos; } }

    //绝色榜
    private List<HeroEraProto.RankMeiren> beautyInfo = new List<HeroEraProto.RankMeiren>();
    private bool beautyReq = true;
    public List<HeroEraProto.RankMeiren> BeautyInfo { get { return beautyInfo; } }
    public int BeautyPos { get { return beautyPos; } }

    //战力榜
    private List<HeroEraProto.RankErena> powerInfo = new List<HeroEraProto.RankErena>();
    private bool powerReq = true;
    public List<HeroEraProto.RankErena> PowerInfo { get { return powerInfo; } }
    public int PowerPos { get { return powerPos; } }

    /// <summary>
    /// Read once, when the instance's field initializers run, so MyPosition compares against the
    /// name as it was then.
    /// </summary>
    private string myName = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name;

    protected override void Init()
    {
        base.Init();

        // Replies arrive under the Emayor_Elem_* sub-commands, while the request methods send the
        // Ealliance_* ones.
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdSubSys.Sys_Rank, (ushort)cmd.CmdRank.Emayor_Elem_lev, LeagueLev);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdSubSys.Sys_Rank, (ushort)cmd.CmdRank.Emayor_Elem_meiren, LeagueBeauty);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdSubSys.Sys_Rank, (ushort)cmd.CmdRank.Emayor_Elem_erena, LeaguePower);
    }

    //等级榜数据处理
    private void LeagueLev(ProtobufCommand comm)
    {
        // The direct cast throws if the payload is another type; a null payload leaves the
        // previous list and position unchanged.
        HeroEraProto.Send_RankLev_List_ToC levDate = (HeroEraProto.Send_RankLev_List_ToC)comm.Object;
        if (levDate != null)
        {
            // The list is replaced, not merged, and the LevInfo property hands out this same
            // instance.
            levInfo = levDate.elem;
            levReq = false;
            int pos = 0;
            // Stops at the first row whose league_name matches; a match at index 2 gives position
            // 3, and no match leaves 0.
            for (int i = 0; i < levInfo.Count; i++)
            {
                pos = MyPosition(levInfo[i].league_name, i);
                if (pos > 0)
                    break;
            }
            levPos = pos;
            // Listeners are told only after both the list and the position are updated, so they
            // can read either one.
            CSystemEventManager.Invoke(ESystemEventType.EN_Grade_Update);
        }
    }

    public void LeagueLevReq()
    {
        if (levReq)
        {
            // Sends no body; the reply reaches LeagueLev through the handler registered in Init.
            MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)cmd.CmdSubSys.Sys_Rank, (ushort)CmdRank.Ealliance_lev, null);
        }
    }

    //绝色榜数据处理
    private void LeagueBeauty(ProtobufCommand comm)
    {
        HeroEraProto.Send_Meiren_List_ToC beautyDate = (HeroEraProto.Send_Meiren_List_ToC)comm.Object;
        if (beautyDate != null)
        {
            // Same steps as LeagueLev, for the beauty list, raising EN_Beauty_Update.
            beautyInfo = beautyDate.elem;
            beautyReq = false;
            int pos = 0;
            for (int i = 0; i < beautyInfo.Count; i++)
            {
                pos = MyPosition(beautyInfo[i].league_name, i);
                if (pos > 0)
                    break;
            }
            beautyPos = pos;
            CSystemEventManager.Invoke(ESystemEventType.EN_Beauty_Update);
        }
    }

    public void LeagueBeautyReq()
    {
        if (beautyReq)
        {
            MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)cmd.CmdSubSys.Sys_Rank, (ushort)CmdRank.Ealliance_meiren, null);
        }
    }

    //战力榜
    private void LeaguePower(ProtobufCommand comm)
    {
        HeroEraProto.Send_Arena_List_ToC powerDate = (HeroEraProto.Send_Arena_List_ToC)comm.Object;
        if (powerDate != null)
        {
            // Same steps as LeagueLev, for the power list, raising EN_Power_Update.
            powerInfo = powerDate.elem;
            powerReq = false;
            int pos = 0;
            for (int i = 0; i < powerInfo.Count; i++)
            {
                pos = MyPosition(powerInfo[i].league_name, i);
                if (pos > 0)
                    break;
            }
            powerPos = pos;
            CSystemEventManager.Invoke(ESystemEventType.EN_Power_Update);
        }
    }

    public void LeaguePowerReq()
    {
        if (powerReq)
        { 
            MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)cmd.CmdSubSys.Sys_Rank, (ushort)CmdRank.Ealliance_erena, null);
        }
    }

    private int MyPosition(string leagueName, int num)
    {
        // Case-sensitive exact match; num is the zero-based row index.
        if (myName.Equals(leagueName))
        {
            return num + 1;
        }
        return 0;
    }
}
