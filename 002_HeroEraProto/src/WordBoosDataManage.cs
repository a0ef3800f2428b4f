/*
 * Keeps the client's copy of the world boss state and exchanges it with the server. Init registers
 * one handler for each reply under the world boss root. The public WORLD_BOSS_CS_ methods send
 * requests, most of them only after a check against the cached counters. Each handler copies the
 * reply's fields into the public fields and then fires UpdateWorldBossData through Changed, so
 * windows read these fields after that event. UpdateData has to be driven from outside to run the
 * attack cooldown down, and CdTimeLabel is assigned from outside and may be null.
 */
using System.Collections.Generic;
using cmd;
using HeroEraProto;
using Sellelio.Unity.Net.Client;
using UnityEngine;

/// <summary>
/// The world boss: the boss's state, the player's attacks left and their cooldown, the damage
/// ranking and the rewards, the boss model on the main map and the world boss requests. The
/// replies are told to the windows through UpdateWorldBossData.
/// </summary>
public class WordBoosDataManage : MonoSingleton<WordBoosDataManage>
{
    public long Boss_uID;
    public int Boss_ModelID;
    public string Boss_Name = string.Empty;
    public string Boss_Icon = string.Empty;
    public int Boss_Lev = 1;
    public int Boss_Hp;
    public int Boss_MaxHp;
    /// <summary>
    /// True when the attack cooldown is 0 or less. It is set by the enter-map, start-battle and
    /// clear-CD replies, and by UpdateData when the count reaches 0.
    /// </summary>
    public bool IsAttBoss;
    public int Att_Num;
    public int BuyAtt_Num;
    public int BuyAtt_MaxNum;
    /// <summary>
    /// Counted down by one per UpdateData call and replaced by the server's cd_time in several
    /// replies.
    /// </summary>
    public int AttBoss_CDTime;
    public int Add_Lev;
    public float Add_InspireData;
    public int Add_InspireDataMaxNum;
    /// <summary>
    /// Replaced by both the enter-map reply and the get-award reply.
    /// </summary>
    public int Award_Index;
    public string KisBossName = string.Empty;
    public List<ShowItem> AwardList = new List<ShowItem>();
    public List<WorldBossRankUnit> RankList = new List<WorldBossRankUnit>();
    /// <summary>
    /// Starts non-null, and OnRank keeps it non-null, so readers need no null check.
    /// </summary>
    public WorldBossRankUnit MyRankData = new WorldBossRankUnit();
    public int MyRankDataLv;
    public UILabel CdTimeLabel;
    public UILabel TimeLabel;

    const ushort Root = (ushort)CmdRootType.CMD_ROOT_WORLD_BOSS;

    protected override void Init()
    {
        base.Init();
        NetworkManager.Instance().RegistMessageEventHandle(Root, (ushort)CmdMainType.WORLD_BOSS_SC_ENTER_MAP, OnEnterMap);
        NetworkManager.Instance().RegistMessageEventHandle(Root, (ushort)CmdMainType.WORLD_BOSS_SC_OUT_MAP, OnOutMap);
        NetworkManager.Instance().RegistMessageEventHandle(Root, (ushort)CmdMainType.WORLD_BOSS_SC_START_BATTLE_RET, OnStartBattle);
        NetworkManager.Instance().RegistMessageEventHandle(Root, (ushort)CmdMainType.WORLD_BOSS_SC_END_BATTLE_RET, OnEndBattle);
        NetworkManager.Instance().RegistMessageEventHandle(Root, (ushort)CmdMainType.WORLD_BOSS_SC_GET_BOSS_AWARD, OnGetAward);
        NetworkManager.Instance().RegistMessageEventHandle(Root, (ushort)CmdMainType.WORLD_BOSS_SC_ADD_BOSS_DAMAGE, OnAddDamage);
        NetworkManager.Instance().RegistMessageEventHandle(Root, (ushort)CmdMainType.WORLD_BOSS_SC_BUY_BOSS_ATTNUM, OnBuyAttNum);
        NetworkManager.Instance().RegistMessageEventHandle(Root, (ushort)CmdMainType.WORLD_BOSS_SC_REQ_BOSSACTIVE_INFO, OnBossActiveInfo);
        NetworkManager.Instance().RegistMessageEventHandle(Root, (ushort)CmdMainType.WORLD_BOSS_SC_REQ_CLEAR_CD, OnClearCD);
        NetworkManager.Instance().RegistMessageEventHandle(Root, (ushort)CmdMainType.WORLD_BOSS_SC_SEND_KILL_AWARD, OnKillAward);
        NetworkManager.Instance().RegistMessageEventHandle(Root, (ushort)CmdMainType.WORLD_BOSS_UPDATE_KILL_RANK, OnRank);
        NetworkManager.Instance().RegistMessageEventHandle(Root, (ushort)CmdMainType.WORLD_BOSS_UPDATE_BOSS_DATA, OnBossData);
    }

    /// <summary>
    /// Once a second: the attack cooldown counts down on its label.
    /// </summary>
    public void UpdateData()
    {
        // Stops at 0, so later calls neither go below 0 nor fire the cooldown event again.
        if (AttBoss_CDTime <= 0)
        {
            return;
        }
        AttBoss_CDTime--;
        if (CdTimeLabel != null)
        {
            CdTimeLabel.text = AttBoss_CDTime.ToString();
        }
        // Fires once, when the count steps from 1 to 0; for example, a cooldown of 3 needs three
        // calls (2, 1, 0) before the event.
        if (AttBoss_CDTime == 0)
        {
            IsAttBoss = true;
            CSystemEventManager.Trigger(ESystemEventType.AttWorldBossCdTime);
        }
    }

    /// <summary>The boss stands on the main map while it is active.</summary>
    public void AddBoosModel()
    {
        // Creates the model only for a known boss id that has no unit yet, so repeated calls do
        // not add a second boss.
        if (Boss_uID != 0 && MonoSingleton<RoleUnitDataManage>.instance.GetUnit(Boss_uID) == null)
        {
            MonoSingleton<RoleUnitDataManage>.instance.CreateMonsterUnit(0, Boss_uID, this);
        }
    }

    public void DelBoosModel()
    {
        // Does nothing when no unit has this id; otherwise the unit's data is cleared and the unit
        // is marked for removal.
        RoleUnit unit = MonoSingleton<RoleUnitDataManage>.instance.GetUnit(Boss_uID);
        if (unit != null)
        {
            unit.ClearData();
            unit.UnitDataStates = Race.BeUnitState.US_REMOVE;
        }
    }

    private void Send<T>(T message, CmdMainType command)
    {
        NetworkManager.Instance().SendMessage(message, Root, (ushort)command);
    }

    public void WORLD_BOSS_CS_REQ_BOSSACTIVE_INFO()
    {
        Send(new ReqBossActiveInfo(), CmdMainType.WORLD_BOSS_CS_REQ_BOSSACTIVE_INFO);
    }

    public void WORLD_BOSS_CS_ENTER_MAP()
    {
        Send(new enterBossMap(), CmdMainType.WORLD_BOSS_CS_ENTER_MAP);
    }

    public void WORLD_BOSS_CS_OUT_MAP()
    {
        Send(new outBossMap(), CmdMainType.WORLD_BOSS_CS_OUT_MAP);
    }

    /// <summary>An attack needs attacks left and no cooldown.</summary>
    public void WORLD_BOSS_CS_START_BATTLE()
    {
        // If the check fails, nothing is sent and no reply comes back, so callers see no change.
        if (Att_Num > 0 && AttBoss_CDTime <= 0)
        {
            Send(new StartAttBoss(), CmdMainType.WORLD_BOSS_CS_START_BATTLE);
        }
    }

    /// <summary>A fight's damage to the boss.</summary>
    public void WORLD_BOSS_CS_END_BATTLE(int damage)
    {
        // The fight's damage travels in an EndAttBossRet message.
        Send(new EndAttBossRet { damage = damage }, CmdMainType.WORLD_BOSS_CS_END_BATTLE);
    }

    public void WORLD_BOSS_CS_GET_BOSS_AWARD()
    {
        Send(new GetWorldBossAward(), CmdMainType.WORLD_BOSS_CS_GET_BOSS_AWARD);
    }

    public void WORLD_BOSS_CS_ADD_BOSS_DAMAGE()
    {
        // Inspiring stops at the server's cap; each accepted request raises Add_Lev by one in
        // OnAddDamage.
        if (Add_Lev < Add_InspireDataMaxNum)
        {
            // Only the command is sent, with no message body; the same holds for the buy and
            // clear-CD requests.
            NetworkManager.Instance().SendMessage(Root, (ushort)CmdMainType.WORLD_BOSS_CS_ADD_BOSS_DAMAGE);
        }
    }

    public void WORLD_BOSS_CS_BUY_BOSS_ATTNUM()
    {
        if (BuyAtt_Num < BuyAtt_MaxNum)
        {
            NetworkManager.Instance().SendMessage(Root, (ushort)CmdMainType.WORLD_BOSS_CS_BUY_BOSS_ATTNUM);
        }
    }

    public void WORLD_BOSS_CS_REQ_CLEAR_CD()
    {
        // A clear request is sent only while a cooldown is running.
        if (AttBoss_CDTime > 0)
        {
            NetworkManager.Instance().SendMessage(Root, (ushort)CmdMainType.WORLD_BOSS_CS_REQ_CLEAR_CD);
        }
    }

    private void Changed()
    {
        CSystemEventManager.Trigger(ESystemEventType.UpdateWorldBossData);
    }

    /// <summary>The boss's state: while it is out it stands on the main map.</summary>
    private void OnBossActiveInfo(ProtobufCommand command)
    {
        ReqBossActiveInfo msg = command.Object as ReqBossActiveInfo;
        if (msg == null)
        {
            return;
        }
        // BeginWorldBoss false fires before the fields are overwritten and true fires after, so a
        // listener on true sees the new boss, while one on false still sees the old values.
        if (!msg.is_active)
        {
            CSystemEventManager.Trigger<bool>(ESystemEventType.BeginWorldBoss, false);
        }
        Boss_uID = msg.boss_uid;
        Boss_ModelID = msg.boss_model_id;
        Boss_Name = msg.boss_name;
        Boss_Icon = msg.boss_icon;
        Boss_Lev = msg.boss_lev;
        Boss_Hp = msg.boss_hp;
        Boss_MaxHp = msg.boss_max_hp;
        if (msg.is_active)
        {
            CSystemEventManager.Trigger<bool>(ESystemEventType.BeginWorldBoss, true);
        }
        Changed();
    }

    /// <summary>The player's values on the boss's map.</summary>
    private void OnEnterMap(ProtobufCommand command)
    {
        enterBossMap msg = command.Object as enterBossMap;
        if (msg == null)
        {
            return;
        }
        Att_Num = msg.att_num;
        BuyAtt_Num = msg.buy_att_num;
        BuyAtt_MaxNum = msg.buy_att_max_num;
        AttBoss_CDTime = msg.cd_time;
        Add_Lev = msg.add_lev;
        Add_InspireData = msg.add_inspire_data;
        Add_InspireDataMaxNum = msg.add_inspire_max_num;
        Award_Index = msg.award_index;
        KisBossName = msg.kill_name;
        // The cooldown from the server decides whether an attack is allowed right away.
        IsAttBoss = AttBoss_CDTime <= 0;
        Changed();
        // The window opens after Changed, so it reads the values already updated.
        UIManager.Instance().OpenWindow(WinID.WorldBossPanel);
    }

    /// <summary>The boss's map left: its window closes.</summary>
    private void OnOutMap(ProtobufCommand command)
    {
        UIManager.Instance().CloseWindow(WinID.WorldBossPanel);
        Changed();
    }

    /// <summary>An attack is under way: it uses one attack and starts the cooldown.</summary>
    private void OnStartBattle(ProtobufCommand command)
    {
        StartAttBoss msg = command.Object as StartAttBoss;
        if (msg == null)
        {
            return;
        }
        // a taken attack (one fewer left) fights the boss, with the health it has left
        if (msg.att_num < Att_Num)
        {
            MonoSingleton<JL_MainSceneDataManage>.instance.AddFightScene(delegate
            {
                Race.GeMain main = new Race.GeMain();
                NoSingleton<Race.BeRaceData>.Instance().InitBossData(Boss_ModelID, Boss_Hp, main, Race.RaceType.WordBoss);
                JL_FightScene.instance.SetRaceMain(main);
                UIManager.Instance().OpenWindInMainScene(WinID.WorldBossPanel);
            });
        }
        Att_Num = msg.att_num;
        AttBoss_CDTime = msg.cd_time;
        IsAttBoss = AttBoss_CDTime <= 0;
        Changed();
    }

    /// <summary>An attack's result: the boss's hp left, and the damage for the fight's result window.</summary>
    private void OnEndBattle(ProtobufCommand command)
    {
        EndAttBossRet msg = command.Object as EndAttBossRet;
        if (msg == null)
        {
            return;
        }
        // Listeners get the reply itself, its damage, and true when the boss's hp is 0 or less,
        // for example boss_hp 0 counts as killed.
        Boss_Hp = msg.boss_hp;
        CSystemEventManager.Trigger<EndAttBossRet, int, bool>(ESystemEventType.WordBossResultBack, msg, msg.damage, msg.boss_hp <= 0);
        Changed();
    }

    private void OnGetAward(ProtobufCommand command)
    {
        GetWorldBossAward msg = command.Object as GetWorldBossAward;
        if (msg == null)
        {
            return;
        }
        Award_Index = msg.award_index;
        Changed();
    }

    /// <summary>The boss was killed: its killer, and the reward window shows what each attacker gets.</summary>
    private void OnKillAward(ProtobufCommand command)
    {
        KillBossAwardTips msg = command.Object as KillBossAwardTips;
        if (msg == null)
        {
            return;
        }
        KisBossName = msg.kill_name;
        // Copies the reply's items into a new list, so AwardList does not share the message's
        // collection.
        AwardList = new List<ShowItem>(msg.award);
        UIManager.Instance().OpenWindow(WinID.WorldBossRewardPanel, null, 2, msg.boss_lev);
        Changed();
    }

    private void OnRank(ProtobufCommand command)
    {
        UpdateBossDamageRank msg = command.Object as UpdateBossDamageRank;
        if (msg == null)
        {
            return;
        }
        // The ranking is replaced whole on each update, not merged.
        RankList = new List<WorldBossRankUnit>(msg.rank_list);
        // A reply without the player's own entry gives an empty entry rather than null.
        MyRankData = msg.my_rank ?? new WorldBossRankUnit();
        MyRankDataLv = msg.my_rank_lv;
        Changed();
    }

    private void OnBossData(ProtobufCommand command)
    {
        UpdateBossData msg = command.Object as UpdateBossData;
        if (msg == null)
        {
            return;
        }
        Boss_Lev = msg.boss_lev;
        Boss_Hp = msg.boss_hp;
        Boss_MaxHp = msg.boss_max_hp;
        Changed();
    }

    private void OnAddDamage(ProtobufCommand command)
    {
        // The reply's contents are not read; each reply raises the level by one locally, and the
        // cap check in WORLD_BOSS_CS_ADD_BOSS_DAMAGE compares against this count.
        Add_Lev++;
        Changed();
    }

    private void OnBuyAttNum(ProtobufCommand command)
    {
        BuyAttBossNumRet msg = command.Object as BuyAttBossNumRet;
        if (msg == null)
        {
            return;
        }
        // Both the bought count and the attacks left come from the server rather than being
        // counted locally.
        BuyAtt_Num = msg.buy_att_num;
        Att_Num = msg.att_num;
        Changed();
    }

    private void OnClearCD(ProtobufCommand command)
    {
        ClearBossCDRet msg = command.Object as ClearBossCDRet;
        if (msg == null)
        {
            return;
        }
        // The server's remaining cooldown is used, so IsAttBoss becomes true only if it comes back
        // as 0 or less.
        AttBoss_CDTime = msg.cd_time;
        IsAttBoss = AttBoss_CDTime <= 0;
        Changed();
    }
}
