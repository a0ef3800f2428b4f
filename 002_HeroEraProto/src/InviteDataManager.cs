/*
 * Keeps the invite-reward configuration and the player's promotion state, and talks to the server
 * about both. OnInit reads the cached InviteReward table, sorts each row by its Type value (1 to
 * 4) into four lists, and joins them into inviteDataList. SendRequestSpreadInfo then writes the
 * server's claim flags and progress counts into those same objects through RecordData, so it
 * should run after OnInit. The other request methods fetch the player's own code, check a code, or
 * claim one reward. Each of them hands its reply to an optional callback.
 */
using System.Collections.Generic;
using UnityEngine;
using HeroEraProto;

public class InviteDataManager : MonoSingleton<InviteDataManager> {

	private string inviteKey = string.Empty;
	/// <summary>
	/// Filled on the first read of InviteConfig and reused after that, so the table is read at most
	/// once.
	/// </summary>
	private Dictionary<int,Property> inviteConfig;
	/// <summary>
	/// Holds the same objects as type1 to type4, in that order, so flags written later through the
	/// type lists also show here.
	/// </summary>
	public List<InviteConfigData> inviteDataList = new List<InviteConfigData>();

    /// <summary>
    /// 推广码
    /// </summary>
    public string spread_code;
	// 推广人数
	public int spreadNum;
	// 达到战力联盟数
	public List<int> leagueLevNum;
	// 达到贵族等级联盟数
	public List<int> leagueVipNum;
	// 充值联盟数
	public int leagueRmbNum;

    /// <summary>
    /// 好友系统领奖状态
    /// </summary>
    private List<InviteConfigData> type1 = new List<InviteConfigData>();
    /// <summary>
    /// The lists hold rows whose Type is 2, 3 and 4. SendRequestSpreadInfo fills them from the
    /// league level, league VIP and league pay flags.
    /// </summary>
    private List<InviteConfigData> type2 = new List<InviteConfigData>();
    private List<InviteConfigData> type3 = new List<InviteConfigData>();
    private List<InviteConfigData> type4 = new List<InviteConfigData>();


    public string InviteKey{
		set{ 
			// The check only skips assigning a value that is already there, so the result is the
			// same either way.
			if (this.inviteKey != value) {
				this.inviteKey = value;
			}
		}
		get{ 
			return this.inviteKey;
		}
	}

	public Dictionary<int, Property> InviteConfig {
		get { 
			// Loads the table lazily on the first access; later calls return the same dictionary.
			if (inviteConfig == null) {
				// 读取配置
				inviteConfig = Config.instance.GetTable (Config.Table.InviteReward);
			}
			return inviteConfig;
		}
	}

    public List<InviteConfigData> Type1
    {
        get
        {
            if (type1.Count == 0)
            {
            }
            return type1;
        }

        set { }
    }

    /// <summary>
    /// 读取配置
    /// </summary>
    /// 
    public void OnInit()
    {
        // Clearing first lets OnInit run again without duplicating entries in any list.
        inviteDataList.Clear();
        type1.Clear();
        type2.Clear();
        type3.Clear();
        type4.Clear();
        
        // Rows follow the dictionary's enumeration order, and RecordData matches server flags to
        // list positions by that order.
        foreach (var temp2 in InviteConfig)
        {
            var temp = temp2.Value;
            // A missing Type reads as -1, and no case matches it, so such rows are dropped, like
            // any value outside 1 to 4.
            int index = temp.GetProperty<int>(PID.Type, -1);
            switch (index)
            {
                case 1:
                    var data1 = AddDataFormTable(temp);
                    type1.Add(data1);
                    break;
                case 2:
                    var data2 = AddDataFormTable(temp);
                    type2.Add(data2);
                    break;
                case 3:
                    var data3 = AddDataFormTable(temp);
                    type3.Add(data3);
                    break;
                case 4:
                    var data4 = AddDataFormTable(temp);
                    type4.Add(data4);
                    break;
            }
        }
        
        // The four lists are joined in type order, so inviteDataList holds every type-1 entry
        // before any type-2 entry, and so on.
        inviteDataList.AddRange(type1);
        inviteDataList.AddRange(type2);
        inviteDataList.AddRange(type3);
        inviteDataList.AddRange(type4);
        
        Debug.Log("InviteDataList:"+ inviteDataList.Count);
    }

	/// <summary>
	/// 读取数据库
	/// </summary>
	/// 
	InviteConfigData AddDataFormTable(Property property)
	{
        // Each call builds a new object, and every field missing from the row is set to -1.
        InviteConfigData data = new InviteConfigData();
		data.id = property.GetProperty<int>(PID.Id, -1);
		data.descId = property.GetProperty<int> (PID.Desc, -1);
		data.type = property.GetProperty<int> (PID.Type,-1);
		data.param1 = property.GetProperty<int> (PID.Param1, -1);
		data.param2 = property.GetProperty<int> (PID.Param2, -1);
		data.Reward = property.GetProperty<int> (PID.Reward, -1);
		data.count = property.GetProperty<int> (PID.Count, -1);
		data.index = property.GetProperty<int> (PID.Index, -1);

		return data;
	}

    public void GetInviteKeyFromServer(System.Action cb)
    {
        // Sends a request with no body. The reply is read as RetPromotion_Code, its code is stored
        // in InviteKey, and only then is cb run.
        MonoSingleton<NetworkManager>.instance.SendMessage((ushort)23, (ushort)17,
                                                             new MsgHandle((Sellelio.Unity.Net.Client.ProtobufCommand comm) =>
                                                             {
                                                                 RetPromotion_Code data = (RetPromotion_Code)comm.Object;
                                                                 this.InviteKey = data.code;
                                                                 if (cb != null)
                                                                     cb.Invoke();
                                                             })
                                                             , (cmd.CmdMainType)0
                                                             , false, false);
    }

    /// <summary>
    /// 检验玩家是否存在
    /// </summary>
    /// <param name="code"></param>
    /// <param name="cb"></param>
    public void VerifyInviteKeyCode(string code, System.Action<bool> cb = null)
    {
        // The lambda below captures this local and sets it when the reply arrives, after the
        // method has already returned.
        bool isSuccessfull = false;
        GetPromotion_CodeRward data = new GetPromotion_CodeRward();
        data.code = code;

        MonoSingleton<NetworkManager>.Instance().SendMessage<GetPromotion_CodeRward>(data, (ushort)23, (ushort)18,
                   new MsgHandle((Sellelio.Unity.Net.Client.ProtobufCommand comm) =>
                   {
                       GetPromotion_CodeRward_ret data1 = (GetPromotion_CodeRward_ret)comm.Object;

                       // Only a reply code of 1 counts as success. Any other value passes false to
                       // cb.
                       if (data1.code == 1)
                       {
                           isSuccessfull = true;
                       }
                       else
                       {
                           isSuccessfull = false;
                       }
                       if (cb != null)
                           cb.Invoke(isSuccessfull);
                   })
                   , (cmd.CmdMainType)0
                   , false, false);
    }


    /// <summary>
    /// 点击领取奖励
    /// </summary>
    /// <param name="type"></param>
    /// <param name="index"></param>
    /// <param name="cb"></param>
    public void GetReward(int type, int index, System.Action cb = null)
    {
        // The plain ints are cast straight to the protocol enums without a range check, so the
        // caller must pass values those enums accept.
        Condition_type type1 = (Condition_type)type;
        Condition_Branch branch = (Condition_Branch)index;
        Request_SpreadAward data = new Request_SpreadAward();
        data.condition_type = type1;
        data.condition = branch;
        MonoSingleton<NetworkManager>.instance.SendMessage<Request_SpreadAward>(data, (ushort)23, (ushort)22,
                                                             new MsgHandle((Sellelio.Unity.Net.Client.ProtobufCommand comm) =>
                                                             {
                                                                 Request_SpreadAward_Ret data1 = (Request_SpreadAward_Ret)comm.Object;
                                                                 // On success only cb runs. On any other recode the
                                                                 // player sees the tip, and cb is never called.
                                                                 if (data1.recode == 1)
                                                                 {
                                                                     if (cb != null)
                                                                         cb();
                                                                 }
                                                                 else
                                                                 {
                                                                     UITipManager.Instance().ShowTip("领奖失败", null, null);
                                                                 }
                                                             })
                                                             , (cmd.CmdMainType)0
                                                             , false, false);


    }


    /// <summary>
    /// 请求奖励状态信息
    /// </summary>
    /// <param name="cb"></param>
    public void SendRequestSpreadInfo(System.Action cb)
    {
        // The reply sets the spread code and counts on this object before any flags are written,
        // so cb sees the updated state.
        MonoSingleton<NetworkManager>.instance.SendMessage((ushort)23, (ushort)21, 
                                                             new MsgHandle((Sellelio.Unity.Net.Client.ProtobufCommand comm) => {
                                                                 Request_SpreadInfo_Ret data = (Request_SpreadInfo_Ret)comm.Object;

                                                                 spread_code = data.spread_code;
                                                                 spreadNum = data.spread_num;
                                                                 leagueLevNum = data.leaguelev_num;
                                                                 leagueVipNum = data.leagueviplev_num;
                                                                 List<int> spreadNumFlag = data.spread_num_flag;
                                                                 List<int> leagueLevFlag = data.leaguelev_num_flag;
                                                                 List<int> leagueVipFlag = data.leagueviplev_num_flag;
                                                                 List<int> leaguePayMbFlag = data.leaguepayrmb_num_flag;
                                                                 // spread_num is a single int, so every type-1 entry
                                                                 // gets the same Num. The league lists are List<int>,
                                                                 // so the List overload gives each entry its own
                                                                 // count.
                                                                 RecordData(type1, spreadNumFlag, data.spread_num);
                                                                 RecordData(type4, leaguePayMbFlag, data.leaguepayrmb_num);
                                                                 RecordData(type2, leagueLevFlag, data.leaguelev_num);
                                                                 RecordData(type3, leagueVipFlag, data.leagueviplev_num);
                                                                 if (cb != null)
                                                                     cb();
                                                             })
                                                             , (cmd.CmdMainType)0
                                                             , false, false);
    }


    /// <summary>
    /// Copies flags to entries by position. For example, with 3 entries and flags [1,0], the first
    /// two get isRreard 1 and 0 and the third is left unchanged. With more flags than entries,
    /// nothing is written at all.
    /// </summary>
    void RecordData(List<InviteConfigData> obj, List<int> isReward, int num)
    {
        if (obj.Count >= isReward.Count)
        {
            for (int i = 0; i < isReward.Count; i++)
            {
                // The write changes the shared object in place, so inviteDataList shows it too.
                obj[i].isRreard = isReward[i];
                obj[i].Num = num;
            }
        }
    }

    /// <summary>
    /// Works like the overload above, but each entry takes its own count num[i]. So num must have
    /// at least as many items as isReward.
    /// </summary>
    void RecordData(List<InviteConfigData> obj, List<int> isReward,List<int> num)
    {
        if (obj.Count >= isReward.Count)
        {
            for (int i = 0; i < isReward.Count; i++)
            {
                obj[i].isRreard = isReward[i];
                // Pairs the count with the flag at the same index, for example num [5,2] with
                // flags [1,0].
                obj[i].Num = num[i];
            }
        }
    }
}
