/*
 * Keeps the client-side state of the mystery fruit tree: the player's own fruit slots, the fruits
 * of the friend being viewed, a summary row per friend, used and bought counters for each action,
 * and the growth record text. Each public ROOTFRIEND_CS_ method sends a request under main id 9.
 * The ROOTFRIEND_SC_ handler that Init registers under the same sub id (26 to 35) copies the reply
 * into these lists and fields, then raises a system event so views can redraw. Slots are matched
 * by zero-based PosID, while replies carry one-based fruit ids. Remaining action counts are worked
 * out on demand from config start values plus bought minus used.
 */
using Sellelio.Unity.Net.Client;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Singleton that holds the tree data; the rest of the client reads its public lists and counters
/// and calls its request methods instead of building these messages itself.
/// </summary>
public class MysteryTreeDataManage : MonoSingleton<MysteryTreeDataManage>
{
    /// <summary>
    /// Filled once in InitData with one entry per key of the FruitList config table; GetFruitData
    /// searches it by FruitID.
    /// </summary>
    public List<FruitListData> FruitDataList = new List<FruitListData>();             //果实品质表
    /// <summary>
    /// Rebuilt from friend_list on every full tree reply; SetFriendData later changes the worm and
    /// pickable flags of single rows.
    /// </summary>
    public List<FriendFruitData> FriendDataList = new List<FriendFruitData>();        //好友列表（结构化数据）
    /// <summary>
    /// Holds the slots created in InitData; server replies overwrite these objects in place rather
    /// than replacing the list, so references held elsewhere stay valid.
    /// </summary>
    public List<FruitData> MyFruitDataList = new List<FruitData>();                   //自己的果实数据
    public Dictionary<int, List<FruitData>> FriendFruitDataDictionary = new Dictionary<int, List<FruitData>>();  //好友果实数据列表(字典)
    /// <summary>
    /// Fruits of the friend tree loaded last; cleared and rebuilt by each other-tree reply, with
    /// PosID set to the list index.
    /// </summary>
    public List<FruitData> FriendFruitDataList = new List<FruitData>();               //好友果实数据

    /// <summary>
    /// Display strings built from the last growth record reply, stored in reverse of the server
    /// order.
    /// </summary>
    public List<string> GrowRecordList = new List<string>();        //生长记录

    /// <summary>
    /// Stays true until a full tree reply lists at least one own fruit; SetData sets it false then.
    /// </summary>
    public bool IsShowOpanPanal = true;          //是否开启新功能界面
    /// <summary>
    /// The fields from here to upmyquality_buynum come in pairs: a *_num field counts uses and a
    /// *_buynum field counts purchased extra uses. GetFunctionNum turns each pair into the count
    /// the player has left, and SetData overwrites the start values given here.
    /// </summary>
    private int putworm_num = 1;                 //放虫次数
    private int driveworm_num = 2;               //赶虫次数
    private int catalytic_num = 3;               //催化成熟
    private int fertilization_num = 4;           //施肥浇灌
    private int upquality_num = 5;               //帮助他人
    private int putworm_buynum = 6;              //购买放虫次数
    private int driveworm_buynum = 7;            //购买赶虫次数
    private int pickotherfruit_num;              //偷摘其他玩家的次数
    private int catalytic_buynum = 8;            //购买催化成熟
    private int fertilization_buynum = 9;        //购买施肥浇灌
    private int upquality_buynum = 10;            //购买帮助他人
    private int pickfruit_num = 10;              //采摘自己的次数
    private int pickfruit_buynum = 10;            //购买采摘自己的次数
    private int pickotherfruit_buynum = 7;        //购买偷摘其他玩家的次数
    private int upmyquality_num = 10;            //[采摘等级]增加自身品质
    private int upmyquality_buynum = 10;          //[采摘等级]购买增加自身品质
    private float Index = 1f;

    //放虫次数
    public int Putworm_num
    {
        // The counter properties below all have private setters, so only this class changes them,
        // through SetData, the action reply and the buy reply.
        get
        {
            return putworm_num;
        }
        private set
        {
            putworm_num = value;
        }
    }

    //赶虫次数
    public int Driveworm_num
    {
        get
        {
            return driveworm_num;
        }
        private set
        {
            driveworm_num = value;
        }
    }

    //催化成熟
    public int Catalytic_num
    {
        get
        {
            return catalytic_num;
        }
        private set
        {
            catalytic_num = value;
        }
    }

    //施肥浇灌
    public int Fertilization_num
    {
        get
        {
            return fertilization_num;
        }
        private set
        {
            fertilization_num = value;
        }
    }

    //提升品质
    public int Upquality_num
    {
        get
        {
            return upquality_num;
        }
        private set
        {
            upquality_num = value;
        }
    }

    //购买放虫次数
    public int Putworm_buynum
    {
        get
        {
            return putworm_buynum;
        }
        private set
        {
            putworm_buynum = value;
        }
    }

    //购买赶虫次数
    public int Driveworm_buynum
    {
        get
        {
            return driveworm_buynum;
        }
        private set
        {
            driveworm_buynum = value;
        }
    }

    //偷摘其他玩家的次数
    public int Pickotherfruit_num
    {
        get
        {
            return pickotherfruit_num;
        }
        private set
        {
            pickotherfruit_num = value;
        }
    }

    //购买偷摘其他玩家的次数
    public int Pickotherfruit_buynum
    {
        get
        {
            return pickotherfruit_buynum;
        }
        private set
        {
            pickotherfruit_buynum = value;
        }
    }

    //购买催化成熟
    public int Catalytic_buynum
    {
        get
        {
            return catalytic_buynum;
        }
        private set
        {
            catalytic_buynum = value;
        }
    }

    //购买施肥浇灌
    public int Fertilization_buynum
    {
        get
        {
            return fertilization_buynum;
        }
        private set
        {
            fertilization_buynum = value;
        }
    }

    //购买提升品质
    public int Upquality_buynum
    {
        get
        {
            return upquality_buynum;
        }
        private set
        {
            upquality_buynum = value;
        }
    }

    //采摘自己的次数
    public int Pickfruit_num
    {
        get
        {
            return pickfruit_num;
        }
        private set
        {
            pickfruit_num = value;
        }
    }

    //购买采摘自己的次数
    public int Pickfruit_buynum
    {
        get
        {
            return pickfruit_buynum;
        }
        private set
        {
            pickfruit_buynum = value;
        }
    }

    //[采摘等级]增加自身品质
    public int Upmyquality_num
    {
        get
        {
            return upmyquality_num;
        }
        private set
        {
            upmyquality_num = value;
        }
    }

    //[采摘等级]购买增加自身品质
    public int Upmyquality_buynum
    {
        get
        {
            return upmyquality_buynum;
        }
        private set
        {
            upmyquality_buynum = value;
        }
    }

    /// <summary>
    /// Registers one reply handler per sub id, subscribes to VIP level changes, then builds the
    /// slot and quality lists. The handlers depend on those lists, because they only refresh slots
    /// that already exist.
    /// </summary>
    protected override void Init()
    {
        base.Init();

        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)9, (ushort)26, ROOTFRIEND_SC_OPEN_MYSTREE);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)9, (ushort)27, ROOTFRIEND_SC_GET_MYSTREE);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)9, (ushort)28, ROOTFRIEND_SC_OPEN_MYSFRUIT);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)9, (ushort)29, ROOTFRIEND_SC_ACTIVE_FRUIT);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)9, (ushort)30, ROOTFRIEND_SC_GET_OTHERMYSTREE);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)9, (ushort)31, ROOTFRIEND_SC_BUY_ACTIONNUM);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)9, (ushort)32, ROOTFRIEND_SC_PICK_FRUIT);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)9, (ushort)33, ROOTFRIEND_SC_CHANGE_FRUIT);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)9, (ushort)34, ROOTFRIEND_SC_GET_GROW_RECORD);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)9, (ushort)35, ROOTFRIEND_SC_HELP_FRIENDAWARD);

        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_VipLevel, League_VIP);
        InitData();
    }


    //初始化相关数据
    public void InitData()
    {
        // Every key of the FruitList table becomes one FruitListData; entries are appended without
        // clearing, so each call to InitData adds another full set.
        Dictionary<int, Property> dict = Config.instance.GetTable(Config.Table.FruitList);
        foreach (int key in dict.Keys)
        {
            FruitListData newData = new FruitListData(key);
            FruitDataList.Add(newData);
        }

        // Five local slots are created with ids 0 to 4; a reply with fewer fruits leaves the extra
        // slots to OpenLimit, and extra fruits past the fifth are ignored.
        for (int i = 0; i < 5; i++)
        {
            FruitData data = new FruitData(i);      //这里的id是假数据
            MyFruitDataList.Add(data);
        }
    }

    /// <summary>
    /// Removes the VIP listener that Init added, so the event system no longer calls League_VIP on
    /// this object.
    /// </summary>
    private void OnDestory()
    {
        CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_VipLevel, League_VIP);
    }

    //vip变化
    void League_VIP(int LastLv, int NowLv)
    {
        // A VIP level change may alter which slots are open, so every slot reruns OpenLimit with
        // its index; the old and new levels are not used.
        for (int i = 0; i < MyFruitDataList.Count; i++)
        {
            MyFruitDataList[i].OpenLimit(i);
        }
    }

    #region========消息相关========
    //打开秘境果树界面
    public void ROOTFRIEND_CS_OPEN_MYSTREE()
    {
        // This request carries no body; the reply comes back through ROOTFRIEND_SC_OPEN_MYSTREE.
        MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)9, (ushort)26);
    }

    /// <summary>
    /// Same reply type as the plain tree fetch, but it also raises JL_ShowOpanPanal after the data
    /// is stored, so the panel is opened only from this path.
    /// </summary>
    void ROOTFRIEND_SC_OPEN_MYSTREE(ProtobufCommand comm)
    {
        HeroEraProto.MysteryTreeDataMsg data = (HeroEraProto.MysteryTreeDataMsg)comm.Object;
        SetData(data);

        CSystemEventManager.Invoke(ESystemEventType.JL_ShowOpanPanal);
    }

    /// <summary>
    /// Copies a full tree snapshot into this object. If the reply has no own fruits, only the
    /// new-feature flag is set and the counters, slots and friend list keep their old values.
    /// </summary>
    private void SetData(HeroEraProto.MysteryTreeDataMsg data)
    {
        //判断是否开启新功能
        if (data.myfruit_list.Count <= 0)
        {
            IsShowOpanPanal = true;
            return;
        }
        else
        {
            IsShowOpanPanal = false;
        }

        // The server sends absolute counter values, so plain assignment is correct here, whereas
        // the action reply adds one to a counter locally.
        Putworm_num = data.putworm_num;
        Driveworm_num = data.driveworm_num;
        Catalytic_num = data.catalytic_num;
        Fertilization_num = data.fertilization_num;
        Upquality_num = data.upquality_num;
        Putworm_buynum = data.putworm_buynum;
        Driveworm_buynum = data.driveworm_buynum;
        Catalytic_buynum = data.catalytic_buynum;
        Fertilization_buynum = data.fertilization_buynum;
        Upquality_buynum = data.upquality_buynum;
        Pickfruit_num = data.pickfruit_num;
        Pickfruit_buynum = data.pickfruit_buynum;
        Upmyquality_num = data.upmyquality_num;
        Upmyquality_buynum = data.upmyquality_buynum;
        Pickotherfruit_num = data.pickotherfruit_num;
        Pickotherfruit_buynum = data.pickotherfruit_buynum;
        // Slots are filled by position. For example, with 5 slots and 3 fruits in the reply, slots
        // 0 to 2 take server data and slots 3 and 4 run OpenLimit with their own index.
        for (int i = 0; i < MyFruitDataList.Count; i++)
        {
            if (i < data.myfruit_list.Count)
            {
                MyFruitDataList[i].SetServerData(data.myfruit_list[i]);
            }
            else
            {
                MyFruitDataList[i].OpenLimit(i);
            }
        }

        // The friend summary is cleared and rebuilt from scratch, so friends missing from this
        // reply disappear from the list.
        FriendDataList.Clear();
        for (int i = 0; i < data.friend_list.Count; i++)
        {
            FriendDataList.Add(new FriendFruitData(data.friend_list[i]));
        }

        // Raised after the counters and friends are stored; listeners reading GetFunctionNum then
        // see the new values.
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateMysteryTreeBuyData);

    }

    //从服务器获取我的果树数据
    public void ROOTFRIEND_CS_GET_MYSTREE()
    {
        // Same reply type as the open request; the handler below stores it without asking for the
        // panel.
        MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)9, (ushort)27);
    }

    void ROOTFRIEND_SC_GET_MYSTREE(ProtobufCommand comm)
    {
        HeroEraProto.MysteryTreeDataMsg data = (HeroEraProto.MysteryTreeDataMsg)comm.Object;
        SetData(data);
    }

    //解锁果实
    public void ROOTFRIEND_CS_OPEN_MYSFRUIT(int FruitID)
    {
        // FruitID is sent as the caller gives it; replies in this class treat fruit ids as
        // one-based.
        HeroEraProto.UnlockFruitMsg msg = new HeroEraProto.UnlockFruitMsg();
        msg.fruit_id = FruitID;
        MonoSingleton<NetworkManager>.Instance().SendMessage(msg, (ushort)9, (ushort)28);
    }

    /// <summary>
    /// The unlock reply resends the whole own fruit list, so every slot is refreshed by position
    /// with the same fill rule as SetData.
    /// </summary>
    void ROOTFRIEND_SC_OPEN_MYSFRUIT(ProtobufCommand comm)
    {
        HeroEraProto.UnlockFruitRetMsg data = (HeroEraProto.UnlockFruitRetMsg)comm.Object;
        for (int i = 0; i < MyFruitDataList.Count; i++)
        {
            if (i < data.myfruit_list.Count)
            {
                MyFruitDataList[i].SetServerData(data.myfruit_list[i]);
            }
            else
            {
                MyFruitDataList[i].OpenLimit(i);
            }
        }
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateMysteryTreeData);
    }

    //激活[催化，施肥，放虫，赶虫]
    /// <summary>
    /// 放虫、赶虫、催化、施肥、帮助自己、帮助别人、采摘果实、偷摘他人果实
    /// </summary>
    /// <param name="Type"></param>
    /// <param name="RoleID">[赶虫、催化、施肥、偷他人果实]需要别人的ID,其他传自己ID</param>
    public void ROOTFRIEND_CS_ACTIVE_FRUIT(HeroEraProto.MysTreeType Type, int RoleID, int FruitID)
    {
        // The role id goes in league_id; the reply echoes it, and the handler compares it with the
        // local player's id to decide which fruit list the action touched.
        HeroEraProto.FriendActionTreeMsg msg = new HeroEraProto.FriendActionTreeMsg();
        msg.action_id = Type;
        msg.league_id = RoleID;
        msg.fruit_id = FruitID;
        MonoSingleton<NetworkManager>.Instance().SendMessage(msg, (ushort)9, (ushort)29);
    }

    /// <summary>
    /// Applies one tree action to local state: it adds one to the matching used counter and changes
    /// the targeted fruit. It then raises the buy-data event with that fruit, so views can redraw
    /// it and the remaining counts.
    /// </summary>
    void ROOTFRIEND_SC_ACTIVE_FRUIT(ProtobufCommand comm)
    {
        HeroEraProto.FriendActionTreeRetMsg data = (HeroEraProto.FriendActionTreeRetMsg)comm.Object;
        // For example, fruit_id 3 in the reply maps to PosID 2.
        int ID = data.fruit_id - 1;  //从0开始
        FruitData mydata = null;
        // Which list is searched depends on league_id: the local player's own id selects
        // MyFruitDataList, and any other id selects FriendFruitDataList, the friend tree loaded
        // last.
        switch (data.action_id)
        {
            case HeroEraProto.MysTreeType.TREE_PUT_WORM:
                Putworm_num++;  //放虫次数直接增加
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id == data.league_id)
                {
                    mydata = GetMyData(true, ID);
                }
                else
                {
                    mydata = GetMyData(false, ID);
                }
                // The previous worm state is set to the same value, so after this update the fruit
                // reads as having a worm in both fields.
                mydata.FruitIsWorm = true;
                mydata.LastFruitIsWorm = mydata.FruitIsWorm;
                // Recomputes that friend's summary row from the loaded friend fruits; it does
                // nothing when the target is the local player.
                SetFriendData(data.league_id); //主要设置放虫状态
                break;

            case HeroEraProto.MysTreeType.TREE_DRIVE_WORM:
                Driveworm_num++;    //赶虫次数直接增加
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id == data.league_id)
                {
                    mydata = GetMyData(true, ID);
                }
                else
                {
                    mydata = GetMyData(false, ID);
                }
                mydata.FruitIsWorm = false;
                SetFriendData(data.league_id); //主要设置赶虫状态
                break;

            case HeroEraProto.MysTreeType.TREE_CATALYTIC:
                //催化成熟
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id == data.league_id)
                {
                    mydata = GetMyData(true, ID);
                }
                else
                {
                    mydata = GetMyData(false, ID);
                }
                // A catalysis adds one to the fruit's catalysis count, and SetTime then
                // recalculates the fruit's timing from its data.
                Catalytic_num++;     //催化次数直接增加
                mydata.FruitIsCatalyticNum += 1;
                mydata.SetTime();
                break;

            case HeroEraProto.MysTreeType.TREE_FERTILIZATION:
                //施肥浇灌
                Fertilization_num++;   //施肥次数直接增加
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id == data.league_id)
                {
                    mydata = GetMyData(true, ID);
                }
                else
                {
                    mydata = GetMyData(false, ID);
                }
                mydata.Fertilization_Num += 1;
                break;

            // Raising quality counts against a different counter depending on the target:
            // Upmyquality_num for one's own fruit, Upquality_num for another player's. The
            // server's quality experience and level then replace the fruit's values.
            case HeroEraProto.MysTreeType.TREE_UPQUALITY:
                //增加品质
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id == data.league_id)
                {
                    Upmyquality_num++;
                    //自己
                    mydata = GetMyData(true, ID);
                }
                else
                {
                    Upquality_num++;    //增加品质次数增加
                    //他人
                    mydata = GetMyData(false, ID);
                }
                mydata.FruitQualityEXP = data.quality_exp;
                mydata.FruitQuality = data.quality_id;
                break;
            // Handled exactly like TREE_UPQUALITY: which counter rises depends only on whose fruit
            // was hit, not on which of the two action types arrived.
            case HeroEraProto.MysTreeType.TREE_UPMYQUALITY:
                //增加品质
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id == data.league_id)
                {
                    Upmyquality_num++;
                    //自己
                    mydata = GetMyData(true, ID);
                }
                else
                {
                    Upquality_num++;    //增加品质次数增加
                    //他人
                    mydata = GetMyData(false, ID);
                }
                mydata.FruitQualityEXP = data.quality_exp;
                mydata.FruitQuality = data.quality_id;
                break;
            // Only the counter changes here; mydata stays null and is passed as such to the event
            // below.
            case HeroEraProto.MysTreeType.TREE_PICKFRUIT:
                Pickfruit_num++;    //采摘次数增加
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id == data.league_id)
                {
                    //自己
                }
                break;
            // Both branches search the friend fruit list, even when league_id is the local
            // player's.
            case HeroEraProto.MysTreeType.TREE_PICKOTHERFRUIT:
                Pickotherfruit_num++;    //采摘次数增加
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id == data.league_id)
                {
                    mydata = GetMyData(false, ID);

                }
                else
                {
                    mydata = GetMyData(false, ID);
                }
                // The acting league id is stored as the pick marker; SetFriendData treats a value
                // above zero as already picked.
                mydata.FruitIsPick = data.league_id;
                SetFriendData(data.league_id); //主要设置果实换色状态
                break;
        }


        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateMysteryTreeBuyData, mydata);
    }

    //根据ID返回自己的果实
    FruitData GetMyData(bool IsMy, int Id)
    {
        if (IsMy)
        {
            for (int i = 0; i < MyFruitDataList.Count; i++)
            {
                if (MyFruitDataList[i].PosID == Id)
                {
                    return MyFruitDataList[i];
                }
            }
        }
        else
        {
            for (int i = 0; i < FriendFruitDataList.Count; i++)
            {
                if (FriendFruitDataList[i].PosID == Id)
                {
                    return FriendFruitDataList[i];
                }
            }
        }
        Logger.LogError("获取果实类型出错。ID:" + Id);
        return new FruitData();
    }

    //设置好列表数据
    void SetFriendData(int FriendID)
    {
        // The local player has no row in the friend list, so actions on one's own tree stop here.
        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id == FriendID)
        {
            return;
        }
        // A friend id not present in FriendDataList leaves every summary row unchanged.
        int index = FriendDataList.FindIndex(data => data.Friend_ID == FriendID);
        if (index < 0)
        {
            return;
        }
        FriendFruitData FriendSubData = FriendDataList[index];
        FriendSubData.FruitIsWorm = false;
        FriendSubData.FruitIsCanPick = false;
        for (int i = 0; i < FriendFruitDataList.Count; i++)
        {
            // A fruit counts as pickable at stage 3 or above while its pick marker is zero or
            // less; for example, stage 4 with marker 0 sets the flag, and stage 4 marked with a
            // league id does not.
            if (FriendFruitDataList[i].FruitStageID >= 3 && FriendFruitDataList[i].FruitIsPick <= 0)
            {
                FriendSubData.FruitIsCanPick = true;
            }
            // A worm only counts once the fruit is past stage 1; a stage 1 fruit with a worm does
            // not set the flag.
            if (FriendFruitDataList[i].FruitStageID > 1 && FriendFruitDataList[i].FruitIsWorm)
            {
                FriendSubData.FruitIsWorm = true;
            }
        }
    }


    //从服务器获取他人秘境果树数据
    public void ROOTFRIEND_CS_GET_OTHERMYSTREE(int RoleID)
    {
        // The reply lists that player's fruits in order; the handler below numbers them by
        // position.
        HeroEraProto.GetOtherMysteryFruitMsg msg = new HeroEraProto.GetOtherMysteryFruitMsg();
        msg.league_id = RoleID;
        MonoSingleton<NetworkManager>.Instance().SendMessage(msg, (ushort)9, (ushort)30);
    }

    void ROOTFRIEND_SC_GET_OTHERMYSTREE(ProtobufCommand comm)
    {
        HeroEraProto.OtherMysteryFruitMsg data = (HeroEraProto.OtherMysteryFruitMsg)comm.Object;
        // The friend list is replaced, not merged, so the data of the friend viewed before is
        // lost; the action handler looks friend slots up in this list.
        FriendFruitDataList.Clear();
        for (int i = 0; i < data.fruit_list.Count; i++)
        {
            FruitData Fdata = new FruitData();
            // PosID is the list index, matching the fruit_id minus one that the action reply uses
            // to find friend fruits.
            Fdata.PosID = i;    //从0开始
            Fdata.SetServerData(data.fruit_list[i]);
            FriendFruitDataList.Add(Fdata);
        }

        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateFriendMysteryTreeData);
    }

    //购买激活次数
    public void ROOTFRIEND_CS_BUY_ACTIONNUM(HeroEraProto.MysTreeType ActionId)
    {
        // The enum value is sent as a plain int; the reply returns it in the same form and is cast
        // back for the switch.
        HeroEraProto.BuyMysteryTreeActionMsg msg = new HeroEraProto.BuyMysteryTreeActionMsg();
        msg.action_id = (int)ActionId;
        MonoSingleton<NetworkManager>.Instance().SendMessage(msg, (ushort)9, (ushort)31);
    }

    /// <summary>
    /// The reply carries the new total bought count for one action, which overwrites the stored
    /// value. The remaining count from GetFunctionNum rises by the difference.
    /// </summary>
    void ROOTFRIEND_SC_BUY_ACTIONNUM(ProtobufCommand comm)
    {
        HeroEraProto.BuyMysteryTreeActionRetMsg data = (HeroEraProto.BuyMysteryTreeActionRetMsg)comm.Object;

        switch ((HeroEraProto.MysTreeType)(data.action_id))
        {
            case HeroEraProto.MysTreeType.TREE_PUT_WORM:
                Putworm_buynum = data.action_buynum;
                break;

            case HeroEraProto.MysTreeType.TREE_DRIVE_WORM:
                Driveworm_buynum = data.action_buynum;
                break;

            case HeroEraProto.MysTreeType.TREE_CATALYTIC:
                Catalytic_buynum = data.action_buynum;
                break;

            case HeroEraProto.MysTreeType.TREE_FERTILIZATION:
                // Writes the backing field directly; the effect is the same as going through the
                // Fertilization_buynum property.
                fertilization_buynum = data.action_buynum;
                break;

            case HeroEraProto.MysTreeType.TREE_UPQUALITY:
                Upquality_buynum = data.action_buynum;
                break;
            case HeroEraProto.MysTreeType.TREE_UPMYQUALITY:
                Upmyquality_buynum = data.action_buynum;
                break;
            case HeroEraProto.MysTreeType.TREE_PICKFRUIT:
                Pickfruit_buynum = data.action_buynum;
                break;
            case HeroEraProto.MysTreeType.TREE_PICKOTHERFRUIT:
                Pickotherfruit_buynum = data.action_buynum;
                break;
        }
        // The confirmation popup and the redraw event run for any action id, including ones the
        // switch does not match.
        UITipManager.Instance().ShowPopupsById(12004);
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateMysteryTreeBuyData);
    }

    //采摘
    public void ROOTFRIEND_CS_PICK_FRUIT(int FruitID)
    {
        HeroEraProto.PickMysteryTreeFruitMsg msg = new HeroEraProto.PickMysteryTreeFruitMsg();
        msg.fruit_id = FruitID;
        MonoSingleton<NetworkManager>.Instance().SendMessage(msg, (ushort)9, (ushort)32);
    }

    void ROOTFRIEND_SC_PICK_FRUIT(ProtobufCommand comm)
    {
        HeroEraProto.PickMysteryTreeFruitRetMsg data = (HeroEraProto.PickMysteryTreeFruitRetMsg)comm.Object;
        // Unlike the action reply, the pick reply sets the used count absolutely from the server
        // value.
        Pickfruit_num = data.pick_num;  //采摘次数
        //刷新果实
        for (int i = 0; i < MyFruitDataList.Count; i++)
        {
            if (i < data.myfruit_list.Count)
            {
                MyFruitDataList[i].SetServerData(data.myfruit_list[i]);
            }
            else
            {
                MyFruitDataList[i].OpenLimit(i);
            }
        }

        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateMysteryTreeData);
    }

    //改变果实类型
    public void ROOTFRIEND_CS_CHANGE_FRUIT(int FruitID, int Type)
    {
        HeroEraProto.ChangeFruitTypeMsg msg = new HeroEraProto.ChangeFruitTypeMsg();
        msg.fruit_id = FruitID;
        msg.fruit_type = Type;
        MonoSingleton<NetworkManager>.Instance().SendMessage(msg, (ushort)9, (ushort)33);
    }

    void ROOTFRIEND_SC_CHANGE_FRUIT(ProtobufCommand comm)
    {
        HeroEraProto.ChangeFruitTypeRetMsg data = (HeroEraProto.ChangeFruitTypeRetMsg)comm.Object;
        // Fruit ids are one-based here too; for example, fruit_id 1 becomes slot index 0.
        int ID = data.fruit_id - 1;   //从0开始
        // An id outside the slots is logged and dropped, with no popup and no event.
        if (ID < 0 || ID >= MyFruitDataList.Count)
        {
            Logger.LogError("改变自己的果实类型返回,ID出错：" + ID);
            return;
        }
        // Only the fruit type changes; the stage, quality and timing of the slot are kept.
        MyFruitDataList[ID].RoleFruitID = data.fruit_type;
        UITipManager.Instance().ShowPopupsById(40031);
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateMysteryTreeData);
    }

    public void ROOTFRIEND_CS_GET_GROW_RECORD()
    {
        // This request has no body; the reply arrives in ROOTFRIEND_SC_GET_GROW_RECORD.
        MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)9, (ushort)34);
    }

    //得到成长记录
    void ROOTFRIEND_SC_GET_GROW_RECORD(ProtobufCommand comm)
    {
        // Turns each server record into one display string, then reverses the list. Each string
        // starts with the local time of the record and a line break, and the config text chosen by
        // action type is filled with the other values.
        HeroEraProto.GetGrowRecordRetMsg data = (HeroEraProto.GetGrowRecordRetMsg)comm.Object;
        GrowRecordList.Clear();
        for (int i = 0; i < data.record_list.Count; i++)
        {
            string subData = string.Empty;
            //数据格式：发生时间\n玩家名字 + 不同需求不一样
            DateTime time = MonoSingleton<CGameTimer>.instance.ConvertUtcToLocalTime(data.record_list[i].ntime);
            string timeStr = MonoSingleton<JL_EmailDataManage>.instance.TimeConversion(time) + "\n";
            switch ((HeroEraProto.MysTreeType)(data.record_list[i].action_id))
            {
                case HeroEraProto.MysTreeType.TREE_PUT_WORM:
                    // The record's ntype is used as a quality id, so the message names the fruit's
                    // quality entry, or the fallback entry from GetFruitData when no id matches.
                    subData = string.Format(Config.instance.GetTextById(39101), timeStr, data.record_list[i].s_name, GetFruitData((int)data.record_list[i].ntype).FruitName);
                    break;
                case HeroEraProto.MysTreeType.TREE_DRIVE_WORM:
                    subData = string.Format(Config.instance.GetTextById(39102), timeStr, data.record_list[i].s_name, GetFruitData((int)data.record_list[i].ntype).FruitName);
                    break;
                case HeroEraProto.MysTreeType.TREE_CATALYTIC:
                    // The catalysis message also shows the time bonus from the first row of the
                    // tree config table.
                    Property ConfigData = Config.instance.GetRow(Config.Table.MysteryTreeConfig, 1);
                    subData = string.Format(Config.instance.GetTextById(39103), timeStr, data.record_list[i].s_name, GetFruitData((int)data.record_list[i].ntype).FruitName, ConfigData.GetProperty<int>(PID.CatalysisAddTime));
                    break;
                case HeroEraProto.MysTreeType.TREE_FERTILIZATION:
                    subData = string.Format(Config.instance.GetTextById(39104), timeStr, data.record_list[i].s_name, GetFruitData((int)data.record_list[i].ntype).FruitName);
                    break;
                case HeroEraProto.MysTreeType.TREE_UPQUALITY:
                    // Both quality records pass l_value as the quality amount; only the
                    // other-player version includes the actor's name.
                    subData = string.Format(Config.instance.GetTextById(39106), timeStr, data.record_list[i].s_name, data.record_list[i].l_value);
                    break;
                case HeroEraProto.MysTreeType.TREE_UPMYQUALITY:
                    subData = string.Format(Config.instance.GetTextById(39107), timeStr, data.record_list[i].l_value);
                    break;
                case HeroEraProto.MysTreeType.TREE_PICKFRUIT:
                    FruitListData fdata = GetFruitData((int)data.record_list[i].ntype);
                    // A self-pick record names the reward item from the quality entry's
                    // GoodsBuyCurrencyID, with l_value as the amount after the x.
                    subData = string.Format(Config.instance.GetTextById(39105), timeStr, fdata.FruitName, MonoSingleton<ShopDataManager>.instance.GetItemData(fdata.GoodsBuyCurrencyID).ItemName() + "x" + data.record_list[i].l_value);
                    break;
                case HeroEraProto.MysTreeType.TREE_PICKOTHERFRUIT:
                    //偷摘他人[果实名称]果实，获得了[奖励名称]
                    FruitListData fdataID = GetFruitData((int)data.record_list[i].ntype);
                    // The steal reward is read from the MysteryTree table row keyed by quality id
                    // and l_value; if no row exists, the amount shown falls back to 99.
                    Property MysData = Config.instance.GetRow(Config.Table.MysteryTree, (int)(data.record_list[i].ntype), data.record_list[i].l_value);
                    int num = 99;   //表里面的默认数据
                    if (MysData != null)
                    {
                        num = MysData.GetProperty<int>(PID.StealReward);
                    }
                    subData = string.Format(Config.instance.GetTextById(39108), timeStr, data.record_list[i].s_name, MonoSingleton<ShopDataManager>.instance.GetItemData(fdataID.GoodsBuyCurrencyID).ItemName() + "x" + num);
                    break;
            }
            // A record whose action type matches no case still adds an empty string, so the list
            // keeps one entry per server record.
            GrowRecordList.Add(subData);
        }
        // For example, records received as A, B, C are shown as C, B, A.
        GrowRecordList.Reverse();   //因为要逆排
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateMysteryGrowRecord);
    }

    //根据品质ID返回此刻品质数据FruitListData
    public FruitListData GetFruitData(int _id)
    {
        for (int i = 0; i < FruitDataList.Count; i++)
        {
            if (_id == FruitDataList[i].FruitID)
            {
                return FruitDataList[i];
            }
        }
        return new FruitListData(1);  //默认返回一段数据
    }
    #endregion

    #region========帮助他人相关=======

    /// <summary>
    /// Shows a tip after a help action, filling the tip template with the action's display name and
    /// the reward list. If the action type matches no case, the template is shown unformatted.
    /// </summary>
    void ROOTFRIEND_SC_HELP_FRIENDAWARD(ProtobufCommand comm)
    {
        HeroEraProto.SendHelpAwardMsg data = (HeroEraProto.SendHelpAwardMsg)comm.Object;
        string str = Config.instance.GetTipsTextById(40030);
        //帮助成功,好友获得[道具一x10000,道具二x10000]
        switch ((HeroEraProto.MysTreeType)(data.action_id))
        {
            case HeroEraProto.MysTreeType.TREE_PUT_WORM:
                str = string.Format(str, Config.instance.GetTextById(5025), GetRewardsName(data.help_award));
                break;

            case HeroEraProto.MysTreeType.TREE_DRIVE_WORM:
                str = string.Format(str, Config.instance.GetTextById(5023), GetRewardsName(data.help_award));
                break;

            case HeroEraProto.MysTreeType.TREE_CATALYTIC:
                str = string.Format(str, Config.instance.GetTextById(5026), GetRewardsName(data.help_award));
                break;

            case HeroEraProto.MysTreeType.TREE_FERTILIZATION:
                str = string.Format(str, Config.instance.GetTextById(5024), GetRewardsName(data.help_award)); ;
                break;

            case HeroEraProto.MysTreeType.TREE_UPQUALITY:
                str = string.Format(str, Config.instance.GetTextById(48795), GetRewardsName(data.help_award));
                break;
            case HeroEraProto.MysTreeType.TREE_UPMYQUALITY:
                str = string.Format(str, Config.instance.GetTextById(48796), GetRewardsName(data.help_award)); ;
                break;
            case HeroEraProto.MysTreeType.TREE_PICKFRUIT:
                str = string.Format(str, Config.instance.GetTextById(48600), GetRewardsName(data.help_award));
                break;
            case HeroEraProto.MysTreeType.TREE_PICKOTHERFRUIT:
                str = string.Format(str, Config.instance.GetTextById(5022), GetRewardsName(data.help_award));
                break;
        }

        UITipManager.Instance().ShowText(str, 3);
    }

    /// <summary>
    /// Joins the rewards as item name, x and amount, each followed by a space. For example, two
    /// rewards give "Ax10 Bx5 " with a trailing space, and an empty list gives an empty string.
    /// </summary>
    public string GetRewardsName(List<HeroEraProto.helpAward> DataList)
    {
        string str = string.Empty;
        for (int i = 0; i < DataList.Count; i++)
        {
            str += MonoSingleton<ShopDataManager>.instance.GetItemData(DataList[i].item_id).ItemName() + "x" +
                  DataList[i].item_num + " ";
        }
        return str;
    }
    #endregion

    #region========其他相关========

    //功能按钮次数 功能初始次数+玩家购买功能次数-使用功能次数
    public int GetFunctionNum(HeroEraProto.MysTreeType Type)
    {
        // All start values come from the first row of the tree config table; if that row is
        // missing, every action reports zero.
        Property FmData = Config.instance.GetRow(Config.Table.MysteryTreeConfig, 1);

        // The remaining count is start value plus bought minus used. For example, a start of 5, 2
        // bought and 3 used leave 4. With 9 used the sum is -2, which the return clamps to 0.
        int num = 0;    //次数
        if (FmData != null)
        {
            switch (Type)
            {
                case HeroEraProto.MysTreeType.TREE_PUT_WORM:
                    num = FmData.GetProperty<int>(PID.PutBugInitial) + Putworm_buynum - Putworm_num;
                    break;

                case HeroEraProto.MysTreeType.TREE_DRIVE_WORM:
                    num = FmData.GetProperty<int>(PID.DestroyBugInitial) + Driveworm_buynum - Driveworm_num;
                    break;

                case HeroEraProto.MysTreeType.TREE_CATALYTIC:
                    num = FmData.GetProperty<int>(PID.CatalysisInitial) + Catalytic_buynum - Catalytic_num;
                    break;

                case HeroEraProto.MysTreeType.TREE_FERTILIZATION:
                    num = FmData.GetProperty<int>(PID.FeedInitial) + Fertilization_buynum - Fertilization_num;
                    break;

                case HeroEraProto.MysTreeType.TREE_UPQUALITY:
                    num = FmData.GetProperty<int>(PID.PromoteOthersInitial) + Upquality_buynum - Upquality_num;
                    break;
                case HeroEraProto.MysTreeType.TREE_UPMYQUALITY:
                    num = FmData.GetProperty<int>(PID.PromoteOneselfInitial) + Upmyquality_buynum - Upmyquality_num;
                    break;
                case HeroEraProto.MysTreeType.TREE_PICKFRUIT:
                    num = FmData.GetProperty<int>(PID.PickInitial) + Pickfruit_buynum - Pickfruit_num;
                    break;
                case HeroEraProto.MysTreeType.TREE_PICKOTHERFRUIT:
                    num = FmData.GetProperty<int>(PID.StealInitial) + Pickotherfruit_buynum - Pickotherfruit_num;
                    break;
                // Action types outside the switch keep num at 0.
                default:
                    break;
            }
        }

        return num <= 0 ? 0 : num;
    }

    //判断是否有果实可以采摘
    public bool GetFriendData()
    {
        // Despite its name, this checks only the player's own slots: it returns true as soon as
        // any slot has reached stage 3.
        for (int i = 0; i < MyFruitDataList.Count; i++)
        {
            if (MyFruitDataList[i].FruitStageID >= 3)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Advances the timer of every own and friend fruit. Each fruit gets a callback that raises the
    /// tree redraw event, so several fruits reaching a change in one call can raise it several
    /// times.
    /// </summary>
    public void UpdateData()
    {
        for (int i = 0; i < MyFruitDataList.Count; i++)
        {
            MyFruitDataList[i].UpdateTime(() =>
            {
                CSystemEventManager.Invoke(ESystemEventType.JL_UpdateMysteryTreeData);
            });
        }
        for (int i = 0; i < FriendFruitDataList.Count; i++)
        {
            FriendFruitDataList[i].UpdateTime(() =>
            {
                CSystemEventManager.Invoke(ESystemEventType.JL_UpdateMysteryTreeData);
            });
        }
    }
    #endregion
}
