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
    /// <summary>Seconds to wait after an attack before the next one.</summary>
    public const int AttackCDTime = 60;

    public long Boss_uID;
    public int Boss_ModelID;
    public string Boss_Name = string.Empty;
    public string Boss_Icon = string.Empty;
    public int Boss_Lev = 1;
    public int Boss_Hp;
    public int Boss_MaxHp;
    public bool IsAttBoss;
    public int Att_Num;
    public int BuyAtt_Num;
    public int BuyAtt_MaxNum;
    public int AttBoss_CDTime;
    public int Add_Lev;
    public float Add_InspireData;
    public int Add_InspireDataMaxNum;
    public int Award_Index;
    public string KisBossName = string.Empty;
    public List<ShowItem> AwardList = new List<ShowItem>();
    public List<WorldBossRankUnit> RankList = new List<WorldBossRankUnit>();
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
    }

    /// <summary>
    /// Once a second: the attack cooldown counts down on its label.
    /// </summary>
    public void UpdateData()
    {
        if (AttBoss_CDTime <= 0)
        {
            return;
        }
        AttBoss_CDTime--;
        if (CdTimeLabel != null)
        {
            CdTimeLabel.text = AttBoss_CDTime.ToString();
        }
        if (AttBoss_CDTime == 0)
        {
            IsAttBoss = true;
            CSystemEventManager.Trigger(ESystemEventType.AttWorldBossCdTime);
        }
    }

    /// <summary>The boss stands on the main map while it is active.</summary>
    public void AddBoosModel()
    {
        if (Boss_uID != 0 && MonoSingleton<RoleUnitDataManage>.instance.GetUnit(Boss_uID) == null)
        {
            MonoSingleton<RoleUnitDataManage>.instance.CreateMonsterUnit(0, Boss_uID, this);
        }
    }

    public void DelBoosModel()
    {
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
        if (Att_Num > 0 && AttBoss_CDTime <= 0)
        {
            Send(new StartAttBoss(), CmdMainType.WORLD_BOSS_CS_START_BATTLE);
        }
    }

    public void WORLD_BOSS_CS_GET_BOSS_AWARD()
    {
        Send(new GetWorldBossAward(), CmdMainType.WORLD_BOSS_CS_GET_BOSS_AWARD);
    }

    public void WORLD_BOSS_CS_ADD_BOSS_DAMAGE()
    {
        if (Add_Lev < Add_InspireDataMaxNum)
        {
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
        if (AttBoss_CDTime > 0)
        {
            NetworkManager.Instance().SendMessage(Root, (ushort)CmdMainType.WORLD_BOSS_CS_REQ_CLEAR_CD);
        }
    }

    private void Changed()
    {
        CSystemEventManager.Trigger(ESystemEventType.UpdateWorldBossData);
    }

    private void OnBossActiveInfo(ProtobufCommand command)
    {
        Changed();
    }

    private void OnEnterMap(ProtobufCommand command)
    {
        IsAttBoss = AttBoss_CDTime <= 0;
        Changed();
    }

    private void OnOutMap(ProtobufCommand command)
    {
        Changed();
    }

    /// <summary>An attack is under way: it uses one attack and starts the cooldown.</summary>
    private void OnStartBattle(ProtobufCommand command)
    {
        Att_Num--;
        AttBoss_CDTime = AttackCDTime;
        IsAttBoss = false;
        Changed();
    }

    private void OnEndBattle(ProtobufCommand command)
    {
        Changed();
    }

    private void OnGetAward(ProtobufCommand command)
    {
        Award_Index++;
        Changed();
    }

    private void OnAddDamage(ProtobufCommand command)
    {
        Add_Lev++;
        Changed();
    }

    private void OnBuyAttNum(ProtobufCommand command)
    {
        BuyAtt_Num++;
        Att_Num++;
        Changed();
    }

    private void OnClearCD(ProtobufCommand command)
    {
        AttBoss_CDTime = 0;
        IsAttBoss = true;
        Changed();
    }
}
