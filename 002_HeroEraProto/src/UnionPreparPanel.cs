/*
 * Drives the pre-battle window for the union fight: a main panel of buttons (enter, rank, record,
 * reward, rules) plus a hidden appointment panel that lists officer slots and, on demand, a member
 * picker. OnInit binds static labels and the two wrap lists once; each OnOpen reloads the officer
 * list from LeagueFightDatamanage, rebinds the buttons and subscribes to three system events that
 * OnClose removes again. AddOfficiaType and AddOfficiaID carry the chosen slot and member between
 * the change button, the member rows and the confirm button, which sends the appoint request.
 * Selection marks live on the shared RoleMemberInfo objects of LeagueDataManage, so this window
 * clears and sets them directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UnionPreparPanel : UIWin
{
    /// <summary>
    /// Rebound in InitUBAppointmentPanel to the manager's own list, so filtering it also changes
    /// the manager's copy.
    /// </summary>
    private List<LeagueOfficiaData> AppointmentDataList = new List<LeagueOfficiaData>();
    /// <summary>
    /// Members without a fight office, rebuilt each time a slot's change button is clicked; its
    /// entries are the manager's objects, not copies.
    /// </summary>
    private List<RoleMemberInfo> MemberDataList = new List<RoleMemberInfo>();
    private Transform UBAppointmentPanel;
    private Transform BoxLockPanal;
    private ValvaniaWrapContent WrapUBAppointmentPanel;
    private ValvaniaWrapContent WrapUBMemberPanel;
    /// <summary>
    /// RoleID of the member picked for the pending appointment; it is also the key used to clear
    /// the old selection in LeagueMemberDictionary.
    /// </summary>
    private int AddOfficiaID;
    private int AddOfficiaType;
    private UILabel OpenTimeLabel;
    /// <summary>
    /// Value passed to the countdown in AskEntLeagueFight; reset to 0 when that countdown's
    /// callback runs.
    /// </summary>
    private int OpenTimeLabel_NowTime;
    protected override void OnInit()
    {
        base.OnInit();
        UBAppointmentPanel = base.transform.Find("MainContainer/UBAppointmentPanel");
        UBAppointmentPanel.gameObject.SetActive(false);
        UBAppointmentPanel.Find("MainContainer/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48454);
        UBAppointmentPanel.Find("Member/BtnConfirm/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48545);
        UBAppointmentPanel.Find("Member/BtnCancel/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48546);
        UBAppointmentPanel.Find("Member/ScrollView/NoDataTips").GetComponent<UILabel>().text = Config.instance.GetTextById(4106);
        BoxLockPanal = base.transform.Find("MainContainer/BoxLock");
        BoxLockPanal.Find("BtnEnter/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48817);
        BoxLockPanal.Find("BoxBtn/BtnRank/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(5066);
        BoxLockPanal.Find("BoxBtn/BtnRecord/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48451);
        BoxLockPanal.Find("BoxBtn/BtnReward/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48461);
        BoxLockPanal.Find("BoxBtn/BtnRule/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48452);
        WrapUBAppointmentPanel = UBAppointmentPanel.Find("MainContainer/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        WrapUBMemberPanel = UBAppointmentPanel.Find("Member/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        // Both lists are still empty here, so the wraps start with zero rows until OnOpen fills
        // them.
        this.WrapUBAppointmentPanel.Init(0, this.AppointmentDataList.Count);
        this.WrapUBAppointmentPanel.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(this.OnInitializeItem_Appointment);
        this.WrapUBMemberPanel.Init(0, this.MemberDataList.Count);
        this.WrapUBMemberPanel.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(this.OnInitializeItem_Member);
        UIEventListener.Get(base.transform.Find("BtnBack").gameObject).onClick = (delegate(GameObject obj)
        {
            UIManager.Instance().CloseWindow(WinID.UnionPreparPanel, null);
        });
    }
    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        // The score rank is requested on every open, not only when the rank panel is shown.
        MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQ_BATTLE_SCORERANK();
        this.InitBoxLockPanal();
        this.InitUBAppointmentPanel();
        UnionBattlePrompt();
        // The last listener uses the parameterless callback form, which is why UnionBattlePrompt
        // takes no argument.
        CSystemEventManager.AddEventListener(ESystemEventType.UpdateUnionTime, new CSystemEventManager.EventCallBack<object>(this.AskEntLeagueFight));
        CSystemEventManager.AddEventListener(ESystemEventType.JL_UpdateOfficiaData, new CSystemEventManager.EventCallBack<object>(this.UpdateOfficiaData));
        CSystemEventManager.AddEventListener(ESystemEventType.JL_UnionBattlePrompt, new CSystemEventManager.EventCallBack(UnionBattlePrompt));
    }
    protected override void OnClose()
    {
        base.OnClose();
        // Removal builds new delegates over the same instance methods, so it relies on the manager
        // matching delegates by target and method rather than by identity.
        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateUnionTime, new CSystemEventManager.EventCallBack<object>(this.AskEntLeagueFight));
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_UpdateOfficiaData, new CSystemEventManager.EventCallBack<object>(this.UpdateOfficiaData));
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_UnionBattlePrompt, new CSystemEventManager.EventCallBack(UnionBattlePrompt));
    }
    private void InitBoxLockPanal()
    {
        // The grey state is decided once per open from OpenLeagueFightTime > 0 and is not
        // refreshed when UpdateUnionTime arrives later.
        Utils.GreyObject(this.BoxLockPanal.Find("BtnEnter"), MonoSingleton<LeagueFightDatamanage>.instance.OpenLeagueFightTime > 0, true, true, false);
        UIEventListener.Get(this.BoxLockPanal.Find("BtnEnter").gameObject).onClick = (delegate(GameObject obj)
        {
            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_ENTER_FACTION_MAP();
        });
        UIEventListener.Get(this.BoxLockPanal.Find("BoxBtn/BtnRank").gameObject).onClick = (delegate(GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.UBRankPanel, null, new object[0]);
            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQ_BATTLE_SCORERANK();
        });
        UIEventListener.Get(this.BoxLockPanal.Find("BoxBtn/BtnRecord").gameObject).onClick = (delegate(GameObject obj)
        {
            // The record button shows the appointment panel of this window; it opens no separate
            // window.
            this.UBAppointmentPanel.gameObject.SetActive(true);
        });
        UIEventListener.Get(this.BoxLockPanal.Find("BoxBtn/BtnReward").gameObject).onClick = (delegate(GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.UnionBattleRewardPanel, null, new object[]{ 1 });
        });
        UIEventListener.Get(this.BoxLockPanal.Find("BoxBtn/BtnRule").gameObject).onClick = (delegate(GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, new object[]{ 38424 });
        });
        // The countdown text goes into the ColdDownTime label itself, while its Tips child holds
        // the static caption.
        this.OpenTimeLabel = this.BoxLockPanal.Find("ColdDownTime").GetComponent<UILabel>();
        this.BoxLockPanal.Find("ColdDownTime/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4090);
        this.OpenTimeLabel_NowTime = MonoSingleton<LeagueFightDatamanage>.instance.OpenLeagueFightTime;
    }
    private void UpdateOfficiaData(object obj)
    {
        this.SetAppointmentData();
    }
    private void InitUBAppointmentPanel()
    {
        // Handlers are assigned with = on every open, so repeated opens replace them rather than
        // stacking them.
        UIEventListener.Get(this.UBAppointmentPanel.Find("CloseBtn").gameObject).onClick = (delegate(GameObject obj)
        {
            UBAppointmentPanel.gameObject.SetActive(false);
        });
        Transform T = this.UBAppointmentPanel.Find("Member");
        T.gameObject.SetActive(false);
        UIEventListener.Get(T.Find("BtnCancel").gameObject).onClick = (delegate(GameObject obj)
        {
            // Clears the mark that the change button or a member row set, so the next picker
            // starts unmarked; IDs of 1 or less are skipped.
            if (this.AddOfficiaID > 1)
            {
                MonoSingleton<LeagueDataManage>.instance.LeagueMemberDictionary[this.AddOfficiaID].IsSelect = false;
            }
            T.gameObject.SetActive(false);
        });
        UIEventListener.Get(T.Find("BtnConfirm").gameObject).onClick = (delegate(GameObject obj)
        {
            T.gameObject.SetActive(false);
            // The request is dropped only when both ID and type are below 1; a set type with no
            // member ID (empty picker) still goes out.
            if (this.AddOfficiaID < 1 && this.AddOfficiaType < 1)
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40242), 3f, UITipManager.QuickReturnType.Normal);
                return;
            }
            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_BEFORE_WAR_APPOINT(1, this.AddOfficiaID, this.AddOfficiaType);
        });
        this.AppointmentDataList = MonoSingleton<LeagueFightDatamanage>.instance.AppointmentDataList;
        // Keeps only slots whose OfficiaType is 1 to 4; i-- re-checks the element that shifted
        // into the removed slot, e.g. types [2,5,6,3] leave [2,3] after visiting index 1 three
        // times.
        for (int i = 0; i < this.AppointmentDataList.Count; i++)
        {
            if (this.AppointmentDataList[i].OfficiaType > 4 || this.AppointmentDataList[i].OfficiaType < 1)
            {
                this.AppointmentDataList.Remove(this.AppointmentDataList[i]);
                i--;
            }
        }
        this.WrapUBAppointmentPanel.Init(0, this.AppointmentDataList.Count);
        this.UBAppointmentPanel.Find("MainContainer/DESC").GetComponent<UILabel>().text = Config.instance.GetTextById(38426);
    }
    private void SetAppointmentData()
    {
        // Runs on JL_UpdateOfficiaData, refreshing the slot rows and, while its own object is
        // active, the member rows with a true argument.
        this.WrapUBAppointmentPanel.RefreshChildData(false);
        if (this.WrapUBMemberPanel.gameObject.activeSelf)
        {
            WrapUBMemberPanel.RefreshChildData(true);
        }
    }
    private void OnInitializeItem_Appointment(GameObject go, int wrapIndex, int realIndex)
    {
        // The wrap can ask for indices outside the list, so rows outside the range are left
        // unchanged.
        if (realIndex >= 0 && realIndex < this.AppointmentDataList.Count)
        {
            this.SetAppointmentGridData(go.transform, this.AppointmentDataList[realIndex]);
        }
    }
    private void SetAppointmentGridData(Transform T, LeagueOfficiaData data)
    {
        T.Find("JobName").GetComponent<UILabel>().text = data.OfficiaName;
        T.Find("Player").GetComponent<UILabel>().text = data.RoleName;
        // Change shows only for an empty slot (RoleID < 1) and dismiss only for RoleID > 1, so a
        // RoleID of exactly 1 shows neither button.
        T.Find("BtnChange").gameObject.SetActive(data.RoleID < 1);
        T.Find("BtnChange/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48468);
        T.Find("BtnDismiss/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48469);
        // The closure captures this row's data; rebinding the row on scroll replaces the handler
        // with one for the new data.
        UIEventListener.Get(T.Find("BtnChange").gameObject).onClick = (delegate(GameObject obj)
        {
            // Only MyPos 1 may change or dismiss officers; any other position gets a tip and
            // nothing is sent.
            if (MonoSingleton<LeagueDataManage>.instance.MyPos != 1)
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40243), 3f, UITipManager.QuickReturnType.Normal);
                return;
            }
            this.MemberDataList.Clear();
            this.AddOfficiaType = data.OfficiaType;
            this.UBAppointmentPanel.Find("Member").gameObject.SetActive(true);
            // Candidates are members whose LeagueFightOfficiaType is below 1, each unmarked before
            // the first is pre-selected.
            for (int i = 0; i < MonoSingleton<LeagueDataManage>.instance.LeagueMemberList.Count; i++)
            {
                if (MonoSingleton<LeagueDataManage>.instance.LeagueMemberList[i].LeagueFightOfficiaType < 1)
                {
                    MonoSingleton<LeagueDataManage>.instance.LeagueMemberList[i].IsSelect = false;
                    this.MemberDataList.Add(MonoSingleton<LeagueDataManage>.instance.LeagueMemberList[i]);
                }
            }
            // With no candidates AddOfficiaID keeps its earlier value, and the empty-list tip is
            // shown instead.
            if (this.MemberDataList.Count > 0)
            {
                this.AddOfficiaID = this.MemberDataList[0].RoleID;
                this.MemberDataList[0].IsSelect = true;
            }
            WrapUBMemberPanel.transform.parent.Find("NoDataTips").gameObject.SetActive(MemberDataList.Count <= 0);
            WrapUBMemberPanel.Init(0, MemberDataList.Count);
        });
        T.Find("BtnDismiss").gameObject.SetActive(data.RoleID > 1);
        UIEventListener.Get(T.Find("BtnDismiss").gameObject).onClick = (delegate(GameObject obj)
        {
            if (MonoSingleton<LeagueDataManage>.instance.MyPos != 1)
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40244), 3f, UITipManager.QuickReturnType.Normal);
                return;
            }
            // Operation 2 removes the officer in this slot, using the slot's own RoleID and type
            // rather than the picker state.
            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_BEFORE_WAR_APPOINT(2, data.RoleID, data.OfficiaType);
        });
    }
    private void OnInitializeItem_Member(GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < this.MemberDataList.Count)
        {
            this.SetMemberGridData(go.transform, this.MemberDataList[realIndex]);
        }
    }
    private void SetMemberGridData(Transform T, RoleMemberInfo data)
    {
        T.Find("TimeOnLine").GetComponent<UILabel>().text = data.RoleLogonTimeName;
        T.Find("JobRank").GetComponent<UISprite>().spriteName = data.RolePos;
        T.Find("Liveness").GetComponent<UILabel>().text = data.RoleaTodayAtive.ToString();
        T.Find("AllLiveness").GetComponent<UILabel>().text = data.RoleaAllAtive.ToString();
        T.Find("IsSelect").gameObject.SetActive(data.IsSelect);
        Transform T2 = T.Find("MemberInfo");
        T2.Find("VIP").GetComponent<UILabel>().text = "V" + data.RoleVIP;
        T2.Find("Power").GetComponent<UILabel>().text = data.RoleFightAtt.ToString();
        T2.Find("Name").GetComponent<UILabel>().text = data.RoleName;
        T2.Find("Level").GetComponent<UILabel>().text = "等级:" + data.RoleLv;
        T2.Find("Icon").GetComponent<UISprite>().spriteName =data.RoleIcon;
        UIEventListener.Get(T.gameObject).onClick = (delegate(GameObject obj)
        {
            // The dictionary indexer throws if AddOfficiaID is not a key, so a valid selection
            // must already exist before a row is clicked.
            MonoSingleton<LeagueDataManage>.instance.LeagueMemberDictionary[this.AddOfficiaID].IsSelect = false;
            this.AddOfficiaID = data.RoleID;
            data.IsSelect = true;
            // A false refresh redraws the visible rows so only the new row shows its IsSelect
            // marker.
            WrapUBMemberPanel.RefreshChildData(false);
        });
    }
    private void AskEntLeagueFight(object obj)
    {
        this.OpenTimeLabel_NowTime = MonoSingleton<LeagueFightDatamanage>.instance.OpenLeagueFightTime;
        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40245), 3f, UITipManager.QuickReturnType.Normal);
        // TimeId on the manager outlives this window; 0 or less means no countdown is running, so
        // a new one is created and its ID stored for later events.
        if (MonoSingleton<LeagueFightDatamanage>.instance.TimeId <= 0)
        {
            CountdownData countdownData = new CountdownData(0.0, (double)this.OpenTimeLabel_NowTime, this.OpenTimeLabel, delegate
            {
                // Both resets let the next UpdateUnionTime start a fresh countdown instead of
                // updating a finished one.
                this.OpenTimeLabel_NowTime = 0;
                MonoSingleton<LeagueFightDatamanage>.instance.TimeId = 0;
            });
            MonoSingleton<LeagueFightDatamanage>.instance.TimeId = countdownData.TimeOnlyID;
            MonoSingleton<C_GameTimer>.instance.AddCountdownData(countdownData, true);
        }
        else
        {
            // An existing countdown is reused by ID and given this window's label, so reopening
            // the window does not start a second timer.
            MonoSingleton<C_GameTimer>.instance.UpdateCountdownData(MonoSingleton<LeagueFightDatamanage>.instance.TimeId, this.OpenTimeLabel, delegate
            {
                MonoSingleton<LeagueFightDatamanage>.instance.TimeId = 0;
            });
        }
    }
    public void UnionBattlePrompt()
    {
        // Shows the reward button's marker when PromptManager reports an unclaimed union battle
        // reward state, and hides it otherwise.
        if (MonoSingleton<PromptManager>.Instance().CheckUnionBattlePrompt())
        {
            BoxLockPanal.Find("BoxBtn/BtnReward/Prompt").gameObject.SetActive(true);
        }
        else
        {
            BoxLockPanal.Find("BoxBtn/BtnReward/Prompt").gameObject.SetActive(false);
        }
    }
}
