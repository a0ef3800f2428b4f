/*
 * Tracks, per tip type, whether the server has pushed a prompt and whether it has since been taken
 * out, and relays story-dialogue messages. Init registers handlers for message 23/29 (tip pushes)
 * and 23/31 (story talk replies). Tip entries exist only after SetPromptTipDefaultData seeds four
 * types; until then pushes are dropped and GetPromptTipData returns null. That method also sends a
 * batch of startup data requests through other managers.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using HeroEraProto;
public class PromptTipData
{
    public bool ServerTipData = false;//服务器推送的数据
    /// <summary>
    /// Set by SetPromptDataOut; cleared again whenever a new server push arrives for the type.
    /// </summary>
    public bool isOut = false;
}
public class UserDataManager : MonoSingleton<UserDataManager> {
    public int NowStoryId;
    public bool AnnounTrigger = false;
    public List<int> AnnounList = new List<int>();
	private Dictionary<Tips_Type, PromptTipData> PromptTipDataList = new Dictionary<Tips_Type, PromptTipData>();

    protected override void Init()
    {
        NetworkManager.Instance().RegistMessageEventHandle(23, 29, UpdateServerTipsData);
        NetworkManager.Instance().RegistMessageEventHandle(23, 31, ROOTFB_SC_MAIN_TALK_REQUEST);
    }

    /// <summary>
    /// 初始化各类提示桌面的默认数据
    /// </summary>
    public void SetPromptTipDefaultData()
    {
        // A fresh object is built on every call but only stored when the key is missing, so
        // repeated calls keep existing flags.
        PromptTipData contributionData = new PromptTipData();
        if (!PromptTipDataList.ContainsKey(Tips_Type.tips_type_contribution))
        {
            PromptTipDataList.Add(Tips_Type.tips_type_contribution, contributionData);
        }
        PromptTipData agreementData = new PromptTipData();
        if (!PromptTipDataList.ContainsKey(Tips_Type.tips_type_faction_req))
        {
            PromptTipDataList.Add(Tips_Type.tips_type_faction_req, agreementData);
        }
        PromptTipData relationData = new PromptTipData();
        if (!PromptTipDataList.ContainsKey(Tips_Type.tips_type_friend_req))
        {
            PromptTipDataList.Add(Tips_Type.tips_type_friend_req, relationData);
        }
        PromptTipData treeData = new PromptTipData();
        if (!PromptTipDataList.ContainsKey(Tips_Type.tips_type_friend_tili))
        {
            PromptTipDataList.Add(Tips_Type.tips_type_friend_tili, treeData);
        }

        //日常活跃度请求
        DayGuideDataManager.instance.ROOTTASK_CS_ALL_TASK_DATA_GET(TaskType.Achieve_Task_Type);
        DayGuideDataManager.instance.ROOTTASK_CS_ALL_TASK_DATA_GET(TaskType.Today_Task_Type);
        //7天登录奖励
        if (!ActivityDataManage.instance.IsAskSevenData)
        {
            // Skipped once IsAskSevenData is true.
            ActivityDataManage.instance.ROOTSYSTEM_CS_SEVENDAY_PRSENT_INFO();
        }
        if (DayGuideDataManager.instance.SevenDayActiveDictionary.Count > 0)
        {
        }
        // Seven-day tasks are requested on every call, whatever the dictionary count above.
        DayGuideDataManager.instance.ROOTTASK_CS_ALL_TASK_DATA_GET(TaskType.SevenDay_Task_Type);
        //周赛Game_Season_Result
        PvpDataManager.instance.ROOTPVP_CS_GETWEEKARENA_REQ();
        //周赛挑战次数
        PvpDataManager.instance.ROOTPVP_CS_ARENACHALLENGELIST_REQ();
        //神树果实产出
        MysteryTreeDataManage.instance.ROOTFRIEND_CS_GET_MYSTREE();
    }

    /// <summary>
    /// 设置服务器推送数据
    /// </summary>
    public void SetPromptServerTipData(Tips_Type type)
    {
        if (PromptTipDataList.ContainsKey(type))
        {
            // A push marks the tip as pending and resets isOut, so a tip taken out earlier shows
            // as fresh again.
            PromptTipDataList[type].ServerTipData = true;
            PromptTipDataList[type].isOut = false;
        }
    }
    /// <summary>
    /// 设置标志位，源数据出表
    /// </summary>
    public void SetPromptDataOut(Tips_Type type)
    {
        if (PromptTipDataList.ContainsKey(type))
        {
            PromptTipDataList[type].isOut = true;
        }
    }
    public PromptTipData GetPromptTipData(Tips_Type type)
    {
        if(PromptTipDataList.ContainsKey(type))
        {
            return PromptTipDataList[type];
        }
        return null;
    }

	// 更新服务器推送tip数据
	private void UpdateServerTipsData(Sellelio.Unity.Net.Client.ProtobufCommand comm)
	{
        Client_Tips_Show tips = (Client_Tips_Show)comm.Object; 
        List<int> systems = tips.type_id;
        for (int i = 0; i < systems.Count; i++)
        {
            // Each raw id is cast to Tips_Type; ids with no seeded entry are ignored by
            // SetPromptServerTipData.
            Tips_Type type = (Tips_Type)systems[i];
            SetPromptServerTipData(type);
        }
	}

    //剧情对话
    public void ROOTFB_CS_MAIN_TALK(int storyId)
    {
        Fb_TalkInfo data = new Fb_TalkInfo();
        data.talk_id = storyId;
        // Outgoing talk goes on 23/30; no handler for that id is registered here.
        NetworkManager.Instance().SendMessage<Fb_TalkInfo>(data, (ushort)23, (ushort)30);
    }

    public void ROOTFB_CS_MAIN_TALK_REQUEST()
    {
        // Body-less request; the server's reply arrives on 23/31 and is handled by
        // ROOTFB_SC_MAIN_TALK_REQUEST.
        NetworkManager.Instance().SendMessage((ushort)23, (ushort)31);
    }
    void ROOTFB_SC_MAIN_TALK_REQUEST(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        Fb_TalkInfoReturn data = (Fb_TalkInfoReturn)comm.Object;
        // NowStoryId is stored before the StoryTalk event fires, so listeners can read it.
        NowStoryId = data.talk_id;
        CSystemEventManager.Trigger(ESystemEventType.StoryTalk);
    }
}
