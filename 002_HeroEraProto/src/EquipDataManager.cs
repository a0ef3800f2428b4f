/*
 * Keeps the client's equipment list in step with the server's equipment messages. Init registers
 * six response handlers, then seeds the list from the equip config table, so each configured item
 * has an entry before any server data arrives. Each handler finds an entry by equipId, then
 * replaces or updates it, and fires system events so views and hero stats can refresh. The CS_
 * methods only build and send requests and never touch the list. GetEquipCrackLevelNum only reads
 * the list.
 */
using HeroEraProto;
using Sellelio.Unity.Net.Client;
using System.Collections.Generic;

public class EquipDataManager : MonoSingleton<EquipDataManager>
{
    private List<EquipEntity> equipList = new List<EquipEntity>();
    /// <summary>
    /// Set to true by the first full-list message and never cleared here, so it tells whether at
    /// least one SC_SEND_ALLDATA has been handled.
    /// </summary>
    public bool IsReceiveEquipData = false;
    public List<EquipEntity> EquipList
    {
        get { return equipList; }
        set { equipList = value; }
    }

    #region init equip protocol handlers

    protected override void Init()
    {
        base.Init();
        // The handlers are registered before InitData runs, and the list is seeded from config
        // once they are in place.
        NetworkManager.Instance().RegistMessageEventHandle((ushort)CmdMain.EQUIP_SYSTEM, (ushort)EQUIP_SYSTEM.SC_SEND_ALLDATA, new MsgHandle(EQUIP_SYSTEM_SC_SEND_ALLDATA));
        NetworkManager.Instance().RegistMessageEventHandle((ushort)CmdMain.EQUIP_SYSTEM, (ushort)EQUIP_SYSTEM.SC_UPDATE_ONEDATE, new MsgHandle(EQUIP_SYSTEM_SC_UPDATE_ONEDATE));
        NetworkManager.Instance().RegistMessageEventHandle((ushort)CmdMain.EQUIP_SYSTEM, (ushort)EQUIP_SYSTEM.SC_UPDATE_LEACHNUM, new MsgHandle(EQUIP_SYSTEM_SC_UPDATE_LEACHNUM));
        NetworkManager.Instance().RegistMessageEventHandle((ushort)CmdMain.EQUIP_SYSTEM, (ushort)EQUIP_SYSTEM.SC_REPLACE_PROP, new MsgHandle(EQUIP_SYSTEM_SC_REPLACE_PROP));
        NetworkManager.Instance().RegistMessageEventHandle((ushort)CmdMain.EQUIP_SYSTEM, (ushort)EQUIP_SYSTEM.SC_REQUEST_CHANGEPROP, new MsgHandle(EQUIP_SYSTEM_SC_REQUEST_CHANGEPROP));
        NetworkManager.Instance().RegistMessageEventHandle((ushort)CmdMain.EQUIP_SYSTEM, (ushort)EQUIP_SYSTEM.SC_REQUEST_LEACH_RET, new MsgHandle(EQUIP_SYSTEM_SC_REQUEST_LEACH_RET));
        InitData();
    }

    /// <summary>
    /// Rebuilds the list from config alone: level and break level come from each table row, and the
    /// leach count starts at 0. Clearing first discards any server data already merged. If a key
    /// appears twice, the later row replaces the earlier one.
    /// </summary>
    public void InitData()
    {
        EquipList.Clear();
        var table = Config.Instance.GetTable(Config.Table.equip);
        foreach (var item in table)
        {
            OneEquipProp data = new OneEquipProp();
            data.equip_lv = item.Value.GetProperty<int>(PID.Lv);
            data.equip_id = item.Key;
            data.equip_leach_num = 0;
            data.equip_break_lv = item.Value.GetProperty<int>(PID.Break_Lv);
            EquipEntity entity = new EquipEntity(data);
            int index = EquipList.FindIndex(x => x.equipId == item.Key);
            if (index >= 0) EquipList[index] = entity;
            else EquipList.Add(entity);
        }
    }
    #endregion
    #region STOC
    /// <summary>
    /// Handles an attribute extraction result. Each attribute of the new entity gets addValue set
    /// to its new value minus the stored value with the same id. For example, a stored 10 and a new
    /// 14 give an addValue of 4. Attributes with no stored match are only logged.
    /// </summary>
    void EQUIP_SYSTEM_SC_REQUEST_LEACH_RET(ProtobufCommand protobufCommand)
    {
        var msg = protobufCommand.Object as OneEquipProp;
        EquipEntity entity = new EquipEntity(msg);
        int index = EquipList.FindIndex(x => x.equipId == msg.equip_id);
        if (index >= 0)
        {
            for (int i = 0; i < entity.equipMyAttr.Count; i++)
            {
                var attr = entity.equipMyAttr[i];
                int attrIndex = EquipList[index].equipMyAttr.FindIndex(x => x.id == attr.id);
                if (attrIndex >= 0)
                {
                    attr.addValue = attr.value - EquipList[index].equipMyAttr[attrIndex].value;
                }
                else
                {
                    Logger.LogWarning("没有找到对应的装备随机属性");
                }
            }
            // When the message's leach count is 0, the stored count is carried over; any other
            // value replaces it.
            int tmp_extractTimes = EquipList[index].extractTimes;
            if (msg.equip_leach_num != 0)
                entity.extractTimes = msg.equip_leach_num;
            else
                entity.extractTimes = tmp_extractTimes;

            // The event fires only after the entry is replaced, so listeners read the new values.
            // An unknown id is logged and fires nothing.
            EquipList[index] = entity;
            CSystemEventManager.Trigger(ESystemEventType.Equip_AttrExtract);
        }
        else
        {
            Logger.Log("找不到ID:" + msg.equip_id + "的装备");
        }
    }
    /// <summary>
    /// Leaves the list unchanged and passes the reply on as the event payload.
    /// </summary>
    private void EQUIP_SYSTEM_SC_REQUEST_CHANGEPROP(ProtobufCommand protobufCommand)
    {
        var msg = protobufCommand.Object as RequstEquipChangeProp_ret;
        CSystemEventManager.Trigger<RequstEquipChangeProp_ret>(ESystemEventType.Equip_ChangeAttr, msg);
    }
    private void EQUIP_SYSTEM_SC_REPLACE_PROP(ProtobufCommand protobufCommand)
    {
        // No payload is read. Listeners get the replaced event before the back event.
        CSystemEventManager.Trigger(ESystemEventType.Equip_AttrReplaced);
        CSystemEventManager.Trigger(ESystemEventType.Equip_Back);
    }
    /// <summary>
    /// all Equip have refresh
    /// </summary>
    /// <param name="protobufCommand"></param>
    private void EQUIP_SYSTEM_SC_SEND_ALLDATA(ProtobufCommand protobufCommand)
    {
        var msg = protobufCommand.Object as AllEquipData;
        IsReceiveEquipData = true;
        // Equip_Init fires only when the list is empty before this merge, meaning the first time
        // data arrives without InitData having run; it is raised once the merge has finished.
        bool isFirstData = EquipList == null || EquipList.Count == 0;

        // Merges by equipId. A matching entry is replaced, a new id is appended, and entries the
        // message leaves out stay as they were.
        for (int i = 0; i < msg.equip_data.Count; i++)
        {
            EquipEntity entity = new EquipEntity(msg.equip_data[i]);
            int index = EquipList.FindIndex(x => x.equipId == entity.equipId);
            if (index >= 0)
                EquipList[index] = entity;
            else
                EquipList.Add(entity);
        }
        if (isFirstData)
        {
            CSystemEventManager.Trigger(ESystemEventType.Equip_Init);
        }
        // Hero stats are recomputed only after the merge, so they see the new equipment.
        HeroDataManager.instance.GetHeroPatrolFightAtt_Equip();
    }
    /// <summary>
    /// extract Leach time have update
    /// </summary>
    /// <param name="protobufCommand"></param>
    private void EQUIP_SYSTEM_SC_UPDATE_LEACHNUM(ProtobufCommand protobufCommand)
    {
        // Changes only extractTimes on the stored entity and raises no event.
        var msg = protobufCommand.Object as ChangeEquipLeachNum;
        int index = EquipList.FindIndex(x => x.equipId == msg.equip_id);
        if (index >= 0)
        {
            EquipList[index].extractTimes = msg.leach_num;
        }
        else
        {
            Logger.Log("找不到ID:" + msg.equip_id + "的装备");
        }
    }
    /// <summary>
    /// one Equip have update
    /// </summary>
    /// <param name="protobufCommand"></param>
    private void EQUIP_SYSTEM_SC_UPDATE_ONEDATE(ProtobufCommand protobufCommand)
    {
        var msg = protobufCommand.Object as OneEquipProp;
        EquipEntity entity = new EquipEntity(msg);
        int index = EquipList.FindIndex(x => x.equipId == msg.equip_id);
        if (index >= 0)
        {
            // Level and crack level are checked separately, so one update can show both tips and
            // play both effects.
            if (EquipList[index].equipLevel != entity.equipLevel)
            {
                UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3082), 3f);
                Main.instance.PlayEffect(128);
            }
            if (EquipList[index].crackLevel != entity.crackLevel)
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40151), 3f);
                CSystemEventManager.Trigger(ESystemEventType.Equip_Crack);
                Main.instance.PlayEffect(127);
            }
            // The stored extraction count is copied into the new entity so it survives the
            // replacement; only the two leach handlers set it explicitly.
            entity.extractTimes = EquipList[index].extractTimes;
            EquipList[index] = entity;
        }
        else
        {
            Logger.Log("找不到ID:" + msg.equip_id + "的装备");
        }
        // These calls run even when the id was not found, so stats, attribute views and
        // achievement data refresh after every single-item update.
        HeroDataManager.instance.GetHeroPatrolFightAtt_Equip();
        CSystemEventManager.Trigger(ESystemEventType.Equip_AttrUpdate);
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateAchievementTaskData, false);
    }

    #endregion
    #region CTOS
    /// <summary>
    /// 突破请求
    /// </summary>
    /// <param name="equip_id"></param>
    public void EQUIP_SYSTEM_CS_REQUEST_BREAK(int equip_id)
    {
        // Break, leach and level-up requests all send RequstEquipUpProp with only the equip id;
        // only the sub-command tells them apart.
        RequstEquipUpProp msg = new RequstEquipUpProp();
        msg.equip_id = equip_id;
        NetworkManager.Instance().SendMessage<RequstEquipUpProp>(msg, (ushort)CmdMain.EQUIP_SYSTEM, (ushort)EQUIP_SYSTEM.CS_REQUEST_BREAK);
    }
    /// <summary>
    /// 请求所有数据请求
    /// </summary>
    public void EQUIP_SYSTEM_CS_REQ_ALLDATA()
    {
        NetworkManager.Instance().SendMessage((ushort)CmdMain.EQUIP_SYSTEM, (ushort)EQUIP_SYSTEM.CS_REQ_ALLDATA);
    }
    /// <summary>
    /// 请求替换属性
    /// </summary>
    /// <param name="equip_id"></param>
    /// <param name="prop_id"></param>
    public void EQUIP_SYSTEM_CS_REQUEST_CHANGEPROP(int equip_id, int prop_id)
    {
        RequstEquipChangeProp msg = new RequstEquipChangeProp();
        msg.equip_id = equip_id;
        msg.prop_id = prop_id;
        NetworkManager.Instance().SendMessage<RequstEquipChangeProp>(msg, (ushort)CmdMain.EQUIP_SYSTEM, (ushort)EQUIP_SYSTEM.CS_REQUEST_CHANGEPROP);
    }
    /// <summary>
    /// 请求随机属性
    /// </summary>
    /// <param name="equip_id"></param>
    public void EQUIP_SYSTEM_CS_REQUEST_LEACH(int equip_id)
    {
        RequstEquipUpProp msg = new RequstEquipUpProp();
        msg.equip_id = equip_id;
        NetworkManager.Instance().SendMessage<RequstEquipUpProp>(msg, (ushort)CmdMain.EQUIP_SYSTEM, (ushort)EQUIP_SYSTEM.CS_REQUEST_LEACH);
    }
    /// <summary>
    /// 请求升级 
    /// </summary>
    /// <param name="equip_id"></param>
    public void EQUIP_SYSTEM_CS_REQUEST_UPLEV(int equip_id)
    {
        RequstEquipUpProp msg = new RequstEquipUpProp();
        msg.equip_id = equip_id;
        NetworkManager.Instance().SendMessage<RequstEquipUpProp>(msg, (ushort)CmdMain.EQUIP_SYSTEM, (ushort)EQUIP_SYSTEM.CS_REQUEST_UPLEV);
    }
    /// <summary>
    /// 替换属性申请
    /// </summary>
    /// <param name="is_replace"></param>
    public void EQUIP_SYSTEM_CS_REPLACE_PROP(bool is_replace)
    {
        // The message carries only the flag and no equip id.
        RequstReplaceProp msg = new RequstReplaceProp();
        msg.is_replace = is_replace;
        NetworkManager.Instance().SendMessage<RequstReplaceProp>(msg, (ushort)CmdMain.EQUIP_SYSTEM, (ushort)EQUIP_SYSTEM.CS_REPLACE_PROP);
    }
    /// <summary>
    /// Counts entries whose crackLevel is at least the given value. For example, levels 0, 2 and 3
    /// with crackLevel 2 give 2.
    /// </summary>
    public int GetEquipCrackLevelNum(int crackLevel)
    {
        int num = 0;
        for (int i = 0; i < EquipList.Count; i++)
        {
            if (EquipList[i].crackLevel >= crackLevel)
            {
                num++;
            }
        }
        return num;
    }
    
    #endregion

}
