/*
 * Shows the idle reward window and lets the player claim the reward. On open, UpdateValue fills
 * five content blocks: base gold and two experience values from the current wild map row, a flat
 * bonus picked by the deployed heroes' total fight attribute, VIP and research percentage bonuses,
 * and the totals from GetRewardsData. The totals and the claim button both count whole minutes
 * since the last reward time, or since server launch when no reward data exists. A claim under one
 * minute is refused; otherwise a request goes to the server and the window closes. A reward-data
 * event listener is added on open and removed on close.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 离线奖励面板
/// </summary>
public class JL_UIStandbyReward : UIWin
{
   Transform CloseButton;
   Transform GetRewardsButton;

   /// <summary>
   /// Content0 to Content4 in order: base reward, lineup bonus, VIP bonus, research bonus and final
   /// totals. UpdateValue writes into all five, so they must be found in OnInit before it runs.
   /// </summary>
   Transform Rewrads_One;
   Transform Rewrads_Two;
   Transform Rewrads_Three;
   Transform Rewrads_Four;
   Transform Rewrads_Five;

   /// <summary>
   /// Caches the child transforms, sets the static texts and wires both buttons; nothing here reads
   /// reward data.
   /// </summary>
   protected override void OnInit()
   {
       base.OnInit();
       transform.Find("BG/TitleBg/Title").GetComponent<UILabel>().text = Config.instance.GetTextById( 48393 );//离线奖励

       CloseButton = transform.Find("BG/CloseButton");
       UIEventListener.Get(CloseButton.gameObject).onClick = delegate(GameObject obj)
       {
           UIManager.Instance().CloseWindow( WinID.JL_UIStandbyReward );
       };



       transform.Find("BG/RewardsBg/bg/Label").GetComponent<UILabel>().text = Config.instance.GetTextById( 5143 );//获取16:00 - 22:00的挂机奖励翻倍

       GetRewardsButton = transform.Find("BG/GetRewardsButton");
       GetRewardsButton.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById( 48553 );//挂机奖励
       
       // The claim check repeats the elapsed-minute formula used in GetRewardsData. If one
       // changes, change the other too, or the shown totals and the claim rule will disagree.
       UIEventListener.Get(GetRewardsButton.gameObject).onClick = delegate(GameObject obj)
       {
           if (MonoSingleton<JL_MainSceneDataManage>.instance.RewardData != null)//时间判断
           {
               // The difference is cast to int first and then integer-divided by 60. 150 seconds
               // gives 2 minutes, 59 seconds gives 0, and a negative difference also fails the
               // check below.
               int PassTime = (int)(MonoSingleton<CGameTimer>.instance.ServerCurTime - 
                                MonoSingleton<CGameTimer>.instance.DateTimeToSeconds(MonoSingleton<CGameTimer>.instance.ConvertUtcToLocalTime(
                                   MonoSingleton<JL_MainSceneDataManage>.instance.RewardData.last_reward_tiem))) / 60;
               if (PassTime < 1)
               {
                   UITipManager.Instance().ShowPopupsById(3097); //挂机时间不足1分钟，无法领取
                   return;
               }
               
           }
           else
           {
               // With no reward data, elapsed time is counted from the server launch time instead.
               int PassTime =
                   (int)(MonoSingleton<CGameTimer>.instance.ServerCurTime - MonoSingleton<CGameTimer>.instance.LaunchServerTime)/60;
               if (PassTime < 1)
               {
                   UITipManager.Instance().ShowPopupsById(3097); //挂机时间不足1分钟，无法领取
                   return;
               }
           }
            // Clears the sign-in manager's panel flag, sends the claim request (main 33, sub 15,
            // no payload) and then closes the window. The popup path above returns before any of
            // this runs.
            MonoSingleton<JL_SignInDataManage>.instance.IsOpenRewardsPanal = false;
            MonoSingleton<NetworkManager>.Instance().SendMessage<int>(0, (ushort)33, (ushort)15, null, (cmd.CmdMainType)0, false, false);
              UIManager.Instance().CloseWindow( WinID.JL_UIStandbyReward );
       };


       Rewrads_One = transform.Find("BG/Content0");
       Rewrads_Two = transform.Find("BG/Content1");
       Rewrads_Three = transform.Find("BG/Content2");
       Rewrads_Four = transform.Find("BG/Content3");
       Rewrads_Five = transform.Find("BG/Content4");
   }

   /// <summary>
   /// Values are computed once when the window opens. They do not refresh while it stays open.
   /// </summary>
   protected override void OnOpen(object[] args)
   {
       base.OnOpen(args);
       UpdateValue();

       // Listener added here and removed in OnClose with the same method group, so each open/close
       // pair leaves nothing registered.
       CSystemEventManager.AddEventListener<HeroEraProto.Request_HangUp_Reward_Ret>(
               ESystemEventType.WildRequestRewardData, WildRewardData);
   }

   protected override void OnClose()
   {
       base.OnClose();
       CSystemEventManager.RemoveEventListener<HeroEraProto.Request_HangUp_Reward_Ret>(
                             ESystemEventType.WildRequestRewardData, WildRewardData);

   }
   void WildRewardData(HeroEraProto.Request_HangUp_Reward_Ret data)
   {
   }
   
   void UpdateValue()
   {
       //==============基础奖励
       Property map = Config.instance.GetRow(Config.Table.wildmap, (int)MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId);
       // A missing row for the player's map stops the whole fill and closes the window, so the
       // later blocks keep their old text.
       if (map == null)
       {
           Logger.LogError("野外地图表没有发现MapID：{0}", MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId);
           UIManager.Instance().CloseWindow(WinID.JL_UIStandbyReward);
           return;
       }

       // Missing columns read as 0, which makes that base value and its total 0.
       int Basic_gold = map.GetProperty<int>(PID.Gold, 0);
       int Basic_Exp = map.GetProperty<int>(PID.Exp, 0);
       int Basic_Exp_Soldier = map.GetProperty<int>(PID.Exp_Soldier, 0);
       Rewrads_One.Find("Gold").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4029), Basic_gold);
       Rewrads_One.Find("Gold/GoldIcon/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5136);//金钱
       Rewrads_One.Find("GeneralExp").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4029), Basic_Exp);
       Rewrads_One.Find("GeneralExp/GeneralExpIcon/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5137); //观星值
       Rewrads_One.Find("SoldierExp").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4029), Basic_Exp_Soldier);
       Rewrads_One.Find("SoldierExp/SoldierExpIcon/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5138); //冲阵值
       Rewrads_One.Find("PartitionWire_S/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(5139);//基础奖励

       //====================出阵加成
       int NowAllFightAtt = MonoSingleton<HeroDataManager>.instance.ShangZhenAllFightATT_Equip;
       Dictionary<int, Property> wild_reward_addTable = Config.instance.GetTable(Config.Table.wild_reward_add);
       Property price=Config.instance.GetRow(Config.Table.Price,221,0);
       // The fight-attribute step size defaults to 5000 unless price row 221 exists. A configured
       // value of 0 would make the division below throw.
       int powerData=5000;
       if (price != null)
       {
           powerData = price.GetProperty<int>(PID.Price);
       }
       
       // Bonus rows are bucketed by fight attribute: with a step of 5000, a total of 12000 gives
       // 12000/5000+1 = 3, and anything under 5000 gives 1.
       int id = NowAllFightAtt/powerData+1;
       // Fight totals beyond the table fall back to row 99999. The indexer throws if that row is
       // also absent.
       if (!wild_reward_addTable.TryGetValue(id, out map))
       {
           id = 99999;
           map = wild_reward_addTable[id];
       }
       if (map == null)
       {
           Logger.LogError("挂机加成表没有发现ID：{0}", id);
           UIManager.Instance().CloseWindow(WinID.JL_UIStandbyReward);
           return;
       }
       int tower_gold = map.GetProperty<int>(PID.Gold, 0);
       int tower_Exp = map.GetProperty<int>(PID.Exp, 0);
       int tower_Exp_Soldier = map.GetProperty<int>(PID.Exp_Soldier, 0);
       Rewrads_Two.Find("Gold").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4029), tower_gold);
       Rewrads_Two.Find("Gold/GoldIcon/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5136);//金钱
       Rewrads_Two.Find("GeneralExp").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4029), tower_Exp);
       Rewrads_Two.Find("GeneralExp/GeneralExpIcon/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5137); //观星值
       Rewrads_Two.Find("SoldierExp").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4029), tower_Exp_Soldier);
       Rewrads_Two.Find("SoldierExp/SoldierExpIcon/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5138); //冲阵值
       Rewrads_Two.Find("FightAtt").GetComponent<UILabel>().text = NowAllFightAtt.ToString();
       Rewrads_Two.Find("PartitionWire_S/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(5140);//出阵加成buff
       int NowHeroPatrolNum = MonoSingleton<HeroDataManager>.instance.GetNowHeroPatrolNum();
       int HeroPatrolMaxNum = MonoSingleton<HeroDataManager>.instance.GetHeroPatrolMaxNum();
       string HeroPatrolNumString = NowHeroPatrolNum + "/" + HeroPatrolMaxNum;
       // Uses NGUI color markup: the count is red while fewer heroes patrol than the maximum,
       // brown once full, followed by a closing parenthesis in brown.
       Rewrads_Two.Find("PatrolNum").GetComponent<UILabel>().text = Config.instance.GetTextById(5144) + 
           (NowHeroPatrolNum < HeroPatrolMaxNum ? string.Format("[ff0000]{0}[-]", HeroPatrolNumString) : string.Format("[816545]{0}[-]", HeroPatrolNumString) )
           + "[816545])[-]";

       //====================VIP加成
       Dictionary<int, Property> wildMapTable = Config.instance.GetTable(Config.Table.wildmap);
       // The VIP percentages come from the map row again; an unknown map falls back to map 101
       // instead of closing the window.
       if (!wildMapTable.TryGetValue(MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId, out map))
       {
           Debug.LogError("Vip野外挂机加成读取Map ID失败");
           map = Config.instance.GetRow(Config.Table.wildmap, 101);
       }
       // These three are percentages added on top of the base and lineup sums in GetRewardsData,
       // not flat amounts.
       int wildvip_gold = map.GetProperty<int>(PID.YWCoinAdd);
       int wildvip_Exp =  map.GetProperty<int>(PID.WJExpAdd);
       int wildvip_Exp_Soldier = map.GetProperty<int>(PID.SBExpAdd);
       Rewrads_Three.Find("Gold").GetComponent<UILabel>().text = string.Format("{0}%", wildvip_gold);
       Rewrads_Three.Find("Gold/GoldIcon/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5136);//金钱
       Rewrads_Three.Find("GeneralExp").GetComponent<UILabel>().text = string.Format("{0}%", wildvip_Exp);
       Rewrads_Three.Find("GeneralExp/GeneralExpIcon/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5137); //观星值
       Rewrads_Three.Find("SoldierExp").GetComponent<UILabel>().text = string.Format("{0}%", wildvip_Exp_Soldier);
       Rewrads_Three.Find("SoldierExp/SoldierExpIcon/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5138); //冲阵值
       Rewrads_Three.Find("PartitionWire_S/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(48639);//VIP加成

       //====================科技加成
       float Research_gold = MonoSingleton<ResearchDataManage>.instance.WaitResearchDictionary[1].ResearchLv == 0 ? 0.0f : Config.instance.GetColumn<float>(Config.Table.research, 1, MonoSingleton<ResearchDataManage>.instance.WaitResearchDictionary[1].ResearchLv, PID.Addition);
       // Research entries 1, 2 and 3 map to gold, general exp and soldier exp, like the gold line
       // above. Level 0 means no bonus and skips the table lookup. The dictionary indexer needs
       // all three keys present.
       float Research_Exp = MonoSingleton<ResearchDataManage>.instance.WaitResearchDictionary[2].ResearchLv == 0 ? 0.0f : Config.instance.GetColumn<float>(Config.Table.research, 2, MonoSingleton<ResearchDataManage>.instance.WaitResearchDictionary[2].ResearchLv, PID.Addition);
       float Research_Exp_Soldier = MonoSingleton<ResearchDataManage>.instance.WaitResearchDictionary[3].ResearchLv == 0 ? 0.0f:Config.instance.GetColumn<float>(Config.Table.research, 3, MonoSingleton<ResearchDataManage>.instance.WaitResearchDictionary[3].ResearchLv, PID.Addition);
       Rewrads_Four.Find("Gold").GetComponent<UILabel>().text = string.Format("{0}%", Research_gold);
       Rewrads_Four.Find("Gold/GoldIcon/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5136);//金钱
       Rewrads_Four.Find("GeneralExp").GetComponent<UILabel>().text = string.Format("{0}%", Research_Exp);
       Rewrads_Four.Find("GeneralExp/GeneralExpIcon/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5137); //观星值
       Rewrads_Four.Find("SoldierExp").GetComponent<UILabel>().text = string.Format("{0}%", Research_Exp_Soldier);
       Rewrads_Four.Find("SoldierExp/SoldierExpIcon/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5138); //冲阵值
       Rewrads_Four.Find("PartitionWire_S/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(5142);//科技加成

       //===================获得奖励
       Rewrads_Five.Find("Gold").GetComponent<UILabel>().text = GetRewardsData(Basic_gold, tower_gold, wildvip_gold, Research_gold).ToString();
       Rewrads_Five.Find("Gold/GoldIcon/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5136);//金钱

       Rewrads_Five.Find("GeneralExp").GetComponent<UILabel>().text = GetRewardsData(Basic_Exp, tower_Exp, wildvip_Exp, Research_Exp).ToString();
       Rewrads_Five.Find("GeneralExp/GeneralExpIcon/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5137);//观星

       Rewrads_Five.Find("SoldierExp").GetComponent<UILabel>().text = GetRewardsData(Basic_Exp_Soldier, tower_Exp_Soldier, wildvip_Exp_Soldier, Research_Exp_Soldier).ToString();
       Rewrads_Five.Find("SoldierExp/SoldierExpIcon/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5138); //冲阵值
   }
   /// <summary>
   /// a and b are flat per-minute amounts, x and y are percentages. Each call recomputes elapsed
   /// minutes the same way as the claim button.
   /// </summary>
   int GetRewardsData(int a,int b,int x,float y)
   {
       int PassTime = 0;
       if (MonoSingleton<JL_MainSceneDataManage>.instance.RewardData!=null)//时间判断
       {
           PassTime = (int)(MonoSingleton<CGameTimer>.instance.ServerCurTime -
                             MonoSingleton<CGameTimer>.instance.DateTimeToSeconds(MonoSingleton<CGameTimer>.instance.ConvertUtcToLocalTime(
                               MonoSingleton<JL_MainSceneDataManage>.instance.RewardData.last_reward_tiem))) / 60;
       }
       else
       {
           PassTime =(int)(MonoSingleton<CGameTimer>.instance.ServerCurTime - MonoSingleton<CGameTimer>.instance.LaunchServerTime)/60;
       }
       // Per-minute amount times the percentage multiplier times minutes, truncated. Example:
       // a=100, b=20, x=25, y=50, 30 minutes gives 120 * 1.75 * 30 = 6300. Elapsed under one
       // minute gives 0.
       int result = (int)((a + b) * (1f + x / 100f + y / 100f) * PassTime);
       return result;
   }
}
