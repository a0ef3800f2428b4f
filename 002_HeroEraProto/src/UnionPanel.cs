/*
 * Runs the player's own union window. On open it asks LeagueDataManage and other managers for
 * union data, registers event listeners, and builds the main view, member list, management tabs,
 * donation panel and dissolve controls from manager state and config tables. Replies arrive as
 * CSystemEventManager events, and their handlers re-run the matching Init or Show method. Most
 * methods can therefore run many times and rebind their click handlers on each run. Every
 * management action is gated by the Union_Permission row for the player's position. Update counts
 * down the dissolve timer once a second, sharing DelNowTime and the two Del labels with
 * InitDelLeague.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A UIWin whose OnInit caches transforms once, OnOpen loads data and subscribes to events, and
/// OnClose unsubscribes every one of them.
/// </summary>
public class UnionPanel : UIWin
{
    /// <summary>
    /// Countdown label on the main container. It is assigned by InitDelLeague, and Update
    /// null-checks it because Update can tick before InitDelLeague has run.
    /// </summary>
    private UILabel DelMainTimeLabel;
    private UILabel DelTimeLabel;
    /// <summary>
    /// Candidates for the post being filled, rebuilt by InitAddOfficiaData and read by the
    /// official-list wrap callback.
    /// </summary>
    public List<RoleMemberInfo> AddOfficiaList;
    /// <summary>
    /// Post number of the current appointment (1, 2 or 3). InitAddOfficiaData overwrites it on
    /// every opening.
    /// </summary>
    private int AddOfficiaType;
    /// <summary>
    /// Role id of the candidate currently marked selected. SeAddOfficialGridData uses it to find
    /// and unselect the previous pick.
    /// </summary>
    private int AddOfficiaID;
    private ValvaniaWrapContent AddOfficialWrapContent;
    /// <summary>
    /// Set by the notice input's onChange handler. It stays false until the text first changes, so
    /// the confirm button takes the rejecting branch before any typing.
    /// </summary>
    private bool IsCanSendNotice;
    /// <summary>
    /// Management tab buttons, filled in OnInit from TabButton0..TabButton4. Indexes match
    /// ManagePanal.
    /// </summary>
    private UnityEngine.Transform[] ManageButton;
    /// <summary>
    /// Management content panels, filled in OnInit from Function0..Function4. SetShowPanal shows at
    /// most one of them.
    /// </summary>
    private UnityEngine.Transform[] ManagePanal;
    private UnityEngine.Transform MyLeague;
    private ValvaniaWrapContent MyLeagueWrapContent;
    private ValvaniaWrapContent ApplyLeagueWrapContent;
    /// <summary>
    /// Seconds left on the dissolve timer, read from DestoryLeagueTime. A positive value counts
    /// down in Update, zero means nothing is pending, and a negative value selects the
    /// confirm-dissolve button state.
    /// </summary>
    private int DelNowTime;
    private bool isOpenEctype;
    /// <summary>
    /// Latest text from the notice input. It is filtered in place before it is sent.
    /// </summary>
    private string LeagueNotice;
    private int MaxLength;
    private bool OpenEctype;
    /// <summary>
    /// Seconds left until the next countdown tick. Update subtracts frame time and resets it to 1
    /// when it reaches zero.
    /// </summary>
    private float Index;

    /// <summary>
    /// Array sizes of 5 must match the five TabButtonN and FunctionN children looked up in OnInit,
    /// or the lookup loops there would go out of range.
    /// </summary>
    public UnionPanel()
    {
        this.ManageButton = new UnityEngine.Transform[5];
        this.ManagePanal = new UnityEngine.Transform[5];
        this.AddOfficiaList = new System.Collections.Generic.List<RoleMemberInfo>();
        this.LeagueNotice = string.Empty;
        this.MaxLength = 30;
        this.AddOfficiaType = 3;
        this.AddOfficiaID = 3;
        this.Index = 1f;
    }

    /// <summary>
    /// Called by name through Invoke in InitDelLeague one second after a dissolve request, so
    /// renaming this method silently stops the delayed refresh.
    /// </summary>
    private void AAA()
    {
        this.InitDelLeague();
    }

    /// <summary>
    /// Fills the officials tab. Slot Job1 is the leader, Job2 the vice leader and Job3..Job5 up to
    /// three elders. Each slot gets a name or the vacant text, a change button greyed by
    /// permission, and a delete button shown only when the slot is occupied. Denied clicks show tip
    /// 40239 instead of acting.
    /// </summary>
    private void AddOfficialFunction()
    {
        UILabel label = null;
        UnityEngine.Transform button = null;
        UnityEngine.Transform child = this.ManagePanal[1].Find("JobList");
        label = child.Find("Job1/Name").GetComponent<UILabel>();
        // LeaderData holds role ids, and the name is read from LeagueMemberDictionary, so an id
        // there must also be a key in the dictionary.
        if (MonoSingleton<LeagueDataManage>.instance.LeaderData.Count > 0)
        {
            label.text = MonoSingleton<LeagueDataManage>.instance.LeagueMemberDictionary[MonoSingleton<LeagueDataManage>.instance.LeaderData[0]].RoleName;
        }
        else
        {
            label.text = Config.instance.GetTextById(48807);
        }
        button = child.Find("Job1/BtnChange");
        button.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48467);
        // Permission is evaluated now and captured by the closure. A later change in the player's
        // position takes effect only when this method runs again, which FunctionPermission and
        // UpdateOfficiaInfo both do.
        bool mayAppointLeader = this.FindOfficialPermission(Permissions.Leader);
        Utils.GreyObject(button, !mayAppointLeader, true, false, true);
        UIEventListener.Get(button.gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            if (mayAppointLeader)
            {
                // Appointing a leader passes no old id, because this call only moves the post to
                // the chosen member.
                this.InitAddOfficiaData(1, 0);
            }
            else
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40239), 3f, 0);
            }
        };
        label = child.Find("Job2/Name").GetComponent<UILabel>();
        if (MonoSingleton<LeagueDataManage>.instance.ViceLeaderData.Count > 0)
        {
            label.text = MonoSingleton<LeagueDataManage>.instance.LeagueMemberDictionary[MonoSingleton<LeagueDataManage>.instance.ViceLeaderData[0]].RoleName;
        }
        else
        {
            label.text = Config.instance.GetTextById(48807);
        }
        button = child.Find("Job2/BtnChange");
        button.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48468);
        bool mayAppointViceLeader = this.FindOfficialPermission(Permissions.Vice_Leader);
        Utils.GreyObject(button, !mayAppointViceLeader, true, false, true);
        // The current vice leader id is captured so the server can be told whom the new appointee
        // replaces. It is 0 when the post is vacant.
        int iTempOldViceId = (MonoSingleton<LeagueDataManage>.instance.ViceLeaderData.Count <= 0) ? 0 : MonoSingleton<LeagueDataManage>.instance.ViceLeaderData[0];
        UIEventListener.Get(button.gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            if (mayAppointViceLeader)
            {
                this.InitAddOfficiaData(2, iTempOldViceId);
            }
            else
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40239), 3f, 0);
            }
        };
        button = child.Find("Job2/BtnDel");
        if (MonoSingleton<LeagueDataManage>.instance.ViceLeaderData.Count > 0)
        {
            button.gameObject.SetActive(true);
            Utils.GreyObject(button, !mayAppointViceLeader, true, false, true);
            // The id is copied into a local before the closure is created, so the handler keeps
            // the id it was bound with even if ViceLeaderData changes later.
            int iTempViceId = MonoSingleton<LeagueDataManage>.instance.ViceLeaderData[0];
            UIEventListener.Get(button.gameObject).onClick = delegate (UnityEngine.GameObject obj) {
                if (mayAppointViceLeader)
                {
                    MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_SET_MEMBER(iTempViceId);
                }
                else
                {
                    UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40239), 3f, 0);
                }
            };
        }
        else
        {
            button.gameObject.SetActive(false);
        }
        // Elder slots map to loop index 0..2 and to child names Job3..Job5. Example: num 1 reads
        // ElderData[1] into slot Job4.
        for (int num = 0; num < 3; num++)
        {
            button = child.Find("Job" + (num + 3) + "/BtnChange");
            button.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48468);
            bool mayAppointElder = this.FindOfficialPermission(Permissions.Elder);
            Utils.GreyObject(button, !mayAppointElder, true, false, true);
            // Declared inside the loop body, so each iteration's closure captures its own copy. An
            // empty slot passes 0 as the old id.
            int iTempOldId = (num >= MonoSingleton<LeagueDataManage>.instance.ElderData.Count) ? 0 : MonoSingleton<LeagueDataManage>.instance.ElderData[num];
            UIEventListener.Get(button.gameObject).onClick = delegate (UnityEngine.GameObject obj) {
                if (mayAppointElder)
                {
                    this.InitAddOfficiaData(3, iTempOldId);
                }
                else
                {
                    UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40239), 3f, 0);
                }
            };
            label = child.Find("Job" + (num + 3) + "/Name").GetComponent<UILabel>();
            button = child.Find("Job" + (num + 3) + "/BtnDel");
            // Occupied slots get an active delete button and the member's name. Empty ones hide
            // the button and show the vacant text 48807.
            if (num < MonoSingleton<LeagueDataManage>.instance.ElderData.Count)
            {
                button.gameObject.SetActive(true);
                Utils.GreyObject(button, !mayAppointElder, true, false, true);
                int iTempId = MonoSingleton<LeagueDataManage>.instance.ElderData[num];
                UIEventListener.Get(button.gameObject).onClick = delegate (UnityEngine.GameObject obj) {
                    if (mayAppointElder)
                    {
                        MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_SET_MEMBER(iTempId);
                    }
                    else
                    {
                        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40239), 3f, 0);
                    }
                };
                label.text = MonoSingleton<LeagueDataManage>.instance.LeagueMemberDictionary[MonoSingleton<LeagueDataManage>.instance.ElderData[num]].RoleName;
            }
            else
            {
                button.gameObject.SetActive(false);
                label.text = Config.instance.GetTextById(48807);
            }
        }
    }

    /// <summary>
    /// Event handler for JL_AskEntLeagueFight. The boolean payload picks the battle window, with
    /// requests for battle info and score ranks, when true, or the preparation window plus an
    /// UpdateUnionTime trigger when false. This panel hides itself in both cases.
    /// </summary>
    private void AskEntLeagueFight(object obj)
    {
        bool inBattle = (bool) obj;
        base.gameObject.SetActive(false);
        if (inBattle)
        {
            UIManager.Instance().OpenWindow(WinID.UnionBattlePanel, null, new object[0]);
            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQUEST_BATTLE_INFO();
            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQ_BATTLE_SCORERANK();
        }
        else
        {
            UIManager.Instance().OpenWindow(WinID.UnionPreparPanel, null, new object[0]);
            CSystemEventManager.Trigger<object>(ESystemEventType.UpdateUnionTime, false);
        }
    }

    /// <summary>
    /// Toggles the red dot on the main Manage button from the apply-union check.
    /// NotifyApplyUnionPrompt does the same for the Approve tab inside the manage panel.
    /// </summary>
    public void ApplyUnionPrompt()
    {
        if (MonoSingleton<PromptManager>.Instance().CheckApplyUnionPrompt())
        {
            this.MyLeague.Find("MainContainer/BtnLeft/BtnManage/Prompt").gameObject.SetActive(true);
            return;
        }
        this.MyLeague.Find("MainContainer/BtnLeft/BtnManage/Prompt").gameObject.SetActive(false);
    }

    public void NotifyApplyUnionPrompt()
    {
        if (MonoSingleton<PromptManager>.Instance().CheckApplyUnionPrompt())
        {
            this.ManageButton[0].Find("Prompt").gameObject.SetActive(true);
            return;
        }
        this.ManageButton[0].Find("Prompt").gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the donation button's red dot while PromptManager reports an open daily donation.
    /// </summary>
    public void CheckDayContributePrompt()
    {
        if (MonoSingleton<PromptManager>.Instance().CheckDayContribute())
        {
            this.MyLeague.Find("MainContainer/BtnMain/BtnUnionContribute/Prompt").gameObject.SetActive(true);
            return;
        }
        this.MyLeague.Find("MainContainer/BtnMain/BtnUnionContribute/Prompt").gameObject.SetActive(false);
    }

    /// <summary>
    /// For each activity, walks its TimeArr and skips zero entries. It stores the TimeControl
    /// result of each remaining entry into IsActiveStart and stops at the first one that reports
    /// started. An activity with no nonzero entries keeps its previous flag.
    /// </summary>
    private void CheckActiveSpecial()
    {
        for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.ActivityDataList.Count; i++)
        {
            ActivityData activity = MonoSingleton<ActivityDataManage>.instance.ActivityDataList[i];
            for (int j = 0; j < activity.TimeArr.Length; j++)
            {
                if (activity.TimeArr[j] != 0)
                {
                    // Only element 0 of the returned array is used, cast to the started flag.
                    object[] result = MonoSingleton<ShopUIManage>.instance.TimeControl(activity.TimeArr[j], 0);
                    activity.IsActiveStart = (bool) result[0];
                    if (activity.IsActiveStart)
                    {
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads the Union_Permission row keyed by the player's MyPos. The requested column must equal
    /// 1 to grant the permission. A missing row logs an error and denies. Any enum value without a
    /// case also denies.
    /// </summary>
    private bool FindOfficialPermission(Permissions PermissionsType)
    {
        bool flag = false;
        int myPos = MonoSingleton<LeagueDataManage>.instance.MyPos;
        Property permissionValue = Config.instance.GetRow(Config.Table.Union_Permission, myPos);
        if (permissionValue != null)
        {
            switch (PermissionsType)
            {
                case Permissions.Leader:
                    flag = permissionValue.GetProperty<int>(PID.Leader) == 1;
                    break;
                case Permissions.Vice_Leader:
                    flag = permissionValue.GetProperty<int>(PID.Vice_Leader) == 1;
                    break;
                case Permissions.Dismiss:
                    flag = permissionValue.GetProperty<int>(PID.Dismiss) == 1;
                    break;
                case Permissions.Upgrade:
                    flag = permissionValue.GetProperty<int>(PID.Upgrade) == 1;
                    break;
                case Permissions.Elder:
                    flag = permissionValue.GetProperty<int>(PID.Elder) == 1;
                    break;
                case Permissions.Compile_Notice:
                    flag = permissionValue.GetProperty<int>(PID.Compile_Notice) == 1;
                    break;
                case Permissions.Kick_Out:
                    flag = permissionValue.GetProperty<int>(PID.Kick_Out) == 1;
                    break;
                case Permissions.Approve:
                    flag = permissionValue.GetProperty<int>(PID.Approve) == 1;
                    break;
                case Permissions.Research:
                    flag = permissionValue.GetProperty<int>(PID.Research) == 1;
                    break;
            }
        }
        else
        {
            Logger.LogError("权限表读取错误~！", new object[0]);
        }
        return flag;
    }

    /// <summary>
    /// Returns true as soon as any Permissions value from 9 down to 1 is granted. It decides
    /// whether the Manage button appears at all.
    /// </summary>
    private bool IsOpenPermission()
    {
        for (int index = 9; index >= 1; index--)
        {
            if (this.FindOfficialPermission((Permissions) index))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True if the player may fill any official post (elder, vice leader or leader). It gates the
    /// officials tab as a whole, while AddOfficialFunction gates each slot separately.
    /// </summary>
    private bool IsOpenAddOfficialPermission()
    {
        if (this.FindOfficialPermission(Permissions.Elder))
        {
            return true;
        }
        if (this.FindOfficialPermission(Permissions.Vice_Leader))
        {
            return true;
        }
        if (this.FindOfficialPermission(Permissions.Leader))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sets up the manage entry and the five management tabs. The Manage button is hidden unless
    /// some permission is granted. Each tab is greyed by its own permission and, on a denied click,
    /// shows tip 40238 and hides all panels. Permissions are captured at call time, so the manage
    /// panel's close button and UpdateMyFactionData call this again to rebind.
    /// </summary>
    private void FunctionPermission()
    {
        UnityEngine.Transform manageBtn = this.MyLeague.Find("MainContainer/BtnLeft/BtnManage");
        manageBtn.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(4050);
        // Hidden first so that losing every permission hides a button left visible by an earlier
        // call.
        manageBtn.gameObject.SetActive(false);
        if (this.IsOpenPermission())
        {
            manageBtn.gameObject.SetActive(true);
            this.NotifyApplyUnionPrompt();
            UIEventListener.Get(manageBtn.gameObject).onClick = delegate (UnityEngine.GameObject obj) {
                this.MyLeague.Find("UnionManagePanel").gameObject.SetActive(true);
                this.ManageButton[0].GetComponent<UIToggle>().value = true;
                MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FACTION_REQLIST();
                // Opening the manage panel always lands on the Approve tab, and the apply list is
                // requested from the server so the list can be refilled when the reply event
                // arrives.
                this.SetShowPanal(0);
            };
            UIEventListener.Get(this.ManagePanal[0].Find("BtnAllReject").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
                MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FACTION_REFUSE_ALLREQ();
            };
        }
        bool isOpen1 = this.FindOfficialPermission(Permissions.Approve);
        Utils.GreyObject(this.ManageButton[0], !isOpen1, true, true, true);
        UIEventListener.Get(this.ManageButton[0].gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            if (isOpen1)
            {
                this.SetShowPanal(0);
                MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FACTION_REQLIST();
            }
            else
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40238), 3f, 0);
                // -1 matches no panel index, so every panel is hidden.
                this.SetShowPanal(-1);
            }
        };
        bool isOpen2 = this.IsOpenAddOfficialPermission();
        Utils.GreyObject(this.ManageButton[1], !isOpen2, true, true, true);
        UIEventListener.Get(this.ManageButton[1].gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            // Closes any candidate list left open from a previous appointment before the tab is
            // shown again.
            this.ManagePanal[1].Find("MemberList").gameObject.SetActive(false);
            if (isOpen2)
            {
                this.SetShowPanal(1);
            }
            else
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40238), 3f, 0);
                this.SetShowPanal(-1);
            }
        };
        // Rebuilt here so the officials tab reflects the same permissions as the tab buttons.
        this.AddOfficialFunction();
        bool isOpen3 = this.FindOfficialPermission(Permissions.Compile_Notice);
        Utils.GreyObject(this.ManageButton[2], !isOpen3, true, true, true);
        UIEventListener.Get(this.ManageButton[2].gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            if (isOpen3)
            {
                // The label shows the vacant-notice text 48810 when no notice is set, but the
                // input value is always set to the real notice, which may be empty.
                if (MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueNotice != string.Empty)
                {
                    this.ManagePanal[2].Find("InputContent").GetComponent<UILabel>().text = MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueNotice;
                }
                else
                {
                    this.ManagePanal[2].Find("InputContent").GetComponent<UILabel>().text = Config.instance.GetTextById(48810);
                }
                UIInput input = this.ManagePanal[2].Find("InputContent").GetComponent<UIInput>();
                input.value = MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueNotice;
                this.SetShowPanal(2);
            }
            else
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40238), 3f, 0);
                this.SetShowPanal(-1);
            }
        };
        bool isOpen4 = this.FindOfficialPermission(Permissions.Upgrade);
        Utils.GreyObject(this.ManageButton[3], !isOpen4, true, true, true);
        UIEventListener.Get(this.ManageButton[3].gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            if (isOpen4)
            {
                // Reads the level table and current union values fresh on each open, so the
                // numbers are up to date.
                this.InitLvData();
                this.SetShowPanal(3);
            }
            else
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40238), 3f, 0);
                this.SetShowPanal(-1);
            }
        };
        bool isOpen5 = this.FindOfficialPermission(Permissions.Dismiss);
        Utils.GreyObject(this.ManageButton[4], !isOpen5, true, true, true);
        UIEventListener.Get(this.ManageButton[4].gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            if (isOpen5)
            {
                // Re-reads the dissolve time and button state before the dissolve tab is shown.
                this.InitDelLeague();
                this.SetShowPanal(4);
            }
            else
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40238), 3f, 0);
                this.SetShowPanal(-1);
            }
        };
    }

    /// <summary>
    /// Opens the candidate list for post Officia (1 leader, 2 vice leader, 3 elder). Members
    /// already holding that post type and members with RolePosType 1 are left out. The first
    /// candidate is preselected and the confirm button sends the matching request with OldID.
    /// Example: Officia 3 with members of types 1, 3 and 4 lists only the type 4 member.
    /// </summary>
    private void InitAddOfficiaData(int Officia, int OldID = 0)
    {
        this.AddOfficiaType = Officia;
        this.AddOfficiaList.Clear();
        for (int i = 0; i < MonoSingleton<LeagueDataManage>.instance.LeagueMemberList.Count; i++)
        {
            RoleMemberInfo member = MonoSingleton<LeagueDataManage>.instance.LeagueMemberList[i];
            // This assumes post numbers match RolePosType values, so members already in the post
            // being filled do not appear as candidates.
            if (this.AddOfficiaType != member.RolePosType && member.RolePosType != 1)
            {
                // Selection flags live on the shared member objects, so they are cleared here and
                // not kept from an earlier opening.
                member.IsSelect = false;
                this.AddOfficiaList.Add(member);
            }
        }
        // With no candidates, AddOfficiaID keeps its previous value and only the no-data tip is
        // shown.
        if (this.AddOfficiaList.Count > 0)
        {
            this.AddOfficiaID = this.AddOfficiaList[0].RoleID;
            this.AddOfficiaList[0].IsSelect = true;
        }
        this.AddOfficialWrapContent.Init(0, this.AddOfficiaList.Count);
        this.AddOfficialWrapContent.RefreshChildData(false);
        UnityEngine.Transform T = this.ManagePanal[1].Find("MemberList");
        T.Find("ScrollView/NoDataTips").gameObject.SetActive(this.AddOfficiaList.Count <= 0);
        T.gameObject.SetActive(true);
        // Assigning onClick replaces the previous handler, so repeated openings do not stack
        // confirm actions.
        UIEventListener.Get(T.Find("BtnCancel").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            T.gameObject.SetActive(false);
        };
        UIEventListener.Get(T.Find("BtnConfirm").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            // Officia and OldID come from this call's arguments, but AddOfficiaID is read when the
            // click happens, so it reflects the latest row tapped.
            switch (Officia)
            {
                case 1:
                    MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_TRANS_LEADER(this.AddOfficiaID);
                    break;
                case 2:
                    MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_SET_VICE_LEADER(this.AddOfficiaID, OldID);
                    break;
                case 3:
                    MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_SET_ELDERS(this.AddOfficiaID, OldID);
                    break;
            }
            T.gameObject.SetActive(false);
        };
    }

    /// <summary>
    /// Builds the three donation tiers from the Union_Donate table, keyed 1..3. TodayIsDonate is 0
    /// when nothing has been donated today, otherwise it is the tier used. Once a tier is used, the
    /// other two are greyed and lose their animations and every click shows tip 37192.
    /// UpdateDonateData calls this again after the server replies.
    /// </summary>
    private void InitContribute()
    {
        Dictionary<int, Property> unionContributeData = Config.instance.GetTable(Config.Table.Union_Donate);
        UnityEngine.Transform child = this.MyLeague.Find("UnionContributePanel/MainContainer");
        child.Find("TipsLabel").GetComponent<UILabel>().text = Config.instance.GetTextById(48799);
        child.Find("TipsLabel").gameObject.SetActive(MonoSingleton<LeagueDataManage>.instance.TodayIsDonate != 0);
        for (int num = 1; num <= 3; num++)
        {
            UnityEngine.Transform tsf = null;
            int itype = num;
            tsf = child.Find("Contribute" + itype);
            // The effect name is built from the tier number. Example: tier 1 gives "ui_3052" and
            // tier 3 gives "ui_3054". The click effect adds "_1".
            string magicName = "ui_305" + (itype + 1);
            // The idle effect is created only when no child of that name exists yet, so reopening
            // the panel does not stack copies.
            if (tsf.Find(magicName) == null)
            {
                this.PlayMagic(magicName, "@", tsf, delegate (UnityEngine.GameObject effict) {
                    effict.transform.localPosition = new UnityEngine.Vector3(0f, -67f, 0f);
                }, this.MyLeague.Find("UnionContributePanel"));
            }
            if (MonoSingleton<LeagueDataManage>.instance.TodayIsDonate != 0)
            {
                Utils.GreyObject(tsf, MonoSingleton<LeagueDataManage>.instance.TodayIsDonate != itype, true, true, true);
                if (MonoSingleton<LeagueDataManage>.instance.TodayIsDonate != itype)
                {
                    tsf.Find("BtnContribute/Texture").GetComponent<TweenScale>().enabled = false;
                    tsf.Find("BtnContribute/Bg").GetComponent<TweenRotation>().enabled = false;
                }
                else
                {
                    tsf.Find("BtnContribute/Texture").GetComponent<TweenScale>().enabled = true;
                    tsf.Find("BtnContribute/Bg").GetComponent<TweenRotation>().enabled = true;
                }
            }
            else
            {
                // Before any donation every tier is active. The background rotation stays off
                // until a tier has been chosen.
                Utils.GreyObject(tsf, false, true, true, true);
                tsf.Find("BtnContribute/Bg").GetComponent<TweenRotation>().enabled = false;
            }
            if (itype == 1)
            {
                tsf.Find("BtnContribute/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(4087);
            }
            else if (itype == 2)
            {
                tsf.Find("BtnContribute/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(4089);
            }
            else
            {
                tsf.Find("BtnContribute/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(4088);
            }
            tsf.Find("Award/AwardUnion").GetComponent<UILabel>().text = unionContributeData[itype].GetProperty<int>(PID.Liveness).ToString();
            tsf.Find("Award/AwardUnion/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4085);
            tsf.Find("Award/AwardPer").GetComponent<UILabel>().text = unionContributeData[itype].GetProperty<int>(PID.Contribution).ToString();
            tsf.Find("Award/AwardPer/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4085);
            // Price and currency type are captured per tier for the click check below.
            int nowMoney = unionContributeData[itype].GetProperty<int>(PID.Price);
            int nowMoneyType = unionContributeData[itype].GetProperty<int>(PID.CostType);
            tsf.Find("Cost").GetComponent<UILabel>().text = nowMoney.ToString();
            tsf.Find("Cost/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4086);
            UIEventListener.Get(tsf.Find("BtnContribute").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
                if (MonoSingleton<LeagueDataManage>.instance.TodayIsDonate == 0)
                {
                    // Cost type 700005 is checked against the player's Gold and 700006 against
                    // Diamond. A shortfall shows a popup and sends nothing. Other cost types skip
                    // both checks.
                    if (nowMoneyType == 700005 && MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold < nowMoney)
                    {
                        UITipManager.Instance().ShowPopupsById(37226, new object[0]);
                        return;
                    }
                    if (nowMoneyType == 700006 && MonoSingleton<CPlayerDataManger>.instance.AttributeData.Diamond < nowMoney)
                    {
                        // A diamond shortfall on tier 2 uses popup 37228 and every other tier uses
                        // 37227.
                        int tipId = 37227;
                        if (itype == 2)
                        {
                            tipId = 37228;
                        }
                        UITipManager.Instance().ShowPopupsById(tipId, new object[0]);
                        return;
                    }
                    this.PlayMagic(magicName + "_1", "@", tsf, delegate (UnityEngine.GameObject effict) {
                        effict.transform.localPosition = new UnityEngine.Vector3(0f, -67f, 0f);
                    }, this.MyLeague.Find("UnionContributePanel"));
                    // Sends the chosen tier. The panel updates when the server answers with
                    // JL_UpdateDonateData.
                    MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FACTION_ADMIRE(itype);
                }
                else
                {
                    UITipManager.Instance().ShowPopupsById(37192, new object[0]);
                }
            };
        }
        UIEventListener.Get(this.MyLeague.Find("UnionContributePanel/DailyBonus/BtnAcquire").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FETCH_BE_ADMIRE_REWARD();
        };
    }

    /// <summary>
    /// Requests union details, requests the union shop data if it is not cached yet, and builds the
    /// main view. MyLeague is hidden while it rebinds and shown afterwards, with the member and
    /// manage subpanels closed. It also runs again when a dissolve update event arrives.
    /// </summary>
    private void InitData()
    {
        this.MyLeague.gameObject.SetActive(false);
        MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FACTION_DETAIL_INFO();
        if (MonoSingleton<ShopDataManager>.instance.LeagueRewardShopData.Count <= 0)
        {
            MonoSingleton<ShopDataManager>.instance.ROOTSHOP_CS_REQUEST_FACTIONSHOP();
        }
        // Sized from the member list as it stands now. The list is reinitialised later when a
        // member or union update event arrives.
        this.MyLeagueWrapContent.Init(0, MonoSingleton<LeagueDataManage>.instance.LeagueMemberList.Count);
        this.InitMyLeagueFunction();
        this.MyLeague.gameObject.SetActive(true);
        this.MyLeague.Find("MainContainer").gameObject.SetActive(true);
        this.MyLeague.Find("UnionMemberPanel").gameObject.SetActive(false);
        this.MyLeague.Find("UnionManagePanel").gameObject.SetActive(false);
        this.ApplyUnionPrompt();
    }

    /// <summary>
    /// Reads DestoryLeagueTime and picks the dissolve button's state. Zero shows text 48809 and
    /// sends mode 1. A positive value shows 48814 and sends mode 2. A negative value shows 48815
    /// and confirms the dissolve, but only when IsOpenLeagueFight is 0 or 2, otherwise tip 40241 is
    /// shown. Update calls this again when the countdown reaches zero.
    /// </summary>
    private void InitDelLeague()
    {
        this.DelNowTime = MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.DestoryLeagueTime;
        this.DelMainTimeLabel = this.MyLeague.Find("MainContainer/TimeDestory").GetComponent<UILabel>();
        // Both labels start at zero. Update overwrites them on its next tick while DelNowTime is
        // not negative.
        this.DelMainTimeLabel.text = "00:00:00";
        this.DelMainTimeLabel.gameObject.SetActive(true);
        this.DelTimeLabel = this.ManagePanal[4].Find("DestoryTime").GetComponent<UILabel>();
        this.DelTimeLabel.text = "00:00:00";
        int num = 1;
        string text = string.Empty;
        if (this.DelNowTime > 0)
        {
            text = Config.instance.GetTextById(48814);
            num = 2;
        }
        else if (this.DelNowTime < 0)
        {
            text = Config.instance.GetTextById(48815);
            num = 3;
        }
        else
        {
            text = Config.instance.GetTextById(48809);
            // With nothing pending, the countdown on the main container is hidden.
            this.DelMainTimeLabel.gameObject.SetActive(false);
        }
        this.ManagePanal[4].Find("Btn/BtnName").GetComponent<UILabel>().text = text;
        UIEventListener.Get(this.ManagePanal[4].Find("Btn").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            if (num >= 3)
            {
                if (MonoSingleton<LeagueFightDatamanage>.instance.IsOpenLeagueFight == 0 || MonoSingleton<LeagueFightDatamanage>.instance.IsOpenLeagueFight == 2)
                {
                    MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_SURE_DISSOLVE_FACTION();
                }
                else
                {
                    UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40241), 3f, 0);
                }
            }
            else
            {
                MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_REQ_DISSOLVE_FACTION(num);
                // The new state arrives from the server, so the button and labels are rebuilt one
                // second later through AAA.
                this.Invoke("AAA", 1f);
            }
        };
    }

    /// <summary>
    /// Fills the upgrade tab: current level, max members and current liveness, plus next level, a
    /// price lookup for the next level and the liveness cost. lv moves up by one only when the
    /// level table has that row. The cost is then read from row lv-1. Example: level 5 with row 6
    /// present shows next level 6 and the cost from row 5. At the top level 5, next shows 5 and the
    /// cost comes from row 4.
    /// </summary>
    private void InitLvData()
    {
        UIEventListener.Get(this.ManagePanal[3].Find("BtnConfirm").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_UPLEVEL_FACTION();
        };
        Dictionary<int, Property> levelData = Config.instance.GetTable(Config.Table.Union_Level);
        UnityEngine.Transform transform1 = this.ManagePanal[3].Find("Grid");
        int lv = MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueLv;
        transform1.Find("NowLV").GetComponent<UILabel>().text = lv.ToString();
        transform1.Find("NowLV/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48475);
        transform1.Find("NowMember").GetComponent<UILabel>().text = MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueMaxNum.ToString();
        transform1.Find("NowMember/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48476);
        transform1.Find("NowLiveness").GetComponent<UILabel>().text = MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.NowLeagueActive.ToString();
        transform1.Find("NowLiveness/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48477);
        if (levelData.ContainsKey(lv + 1))
        {
            lv += 1;
        }
        transform1.Find("NextLV").GetComponent<UILabel>().text = lv.ToString();
        transform1.Find("NextLV/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48478);
        transform1.Find("NextMember/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48479);
        transform1.Find("NeedLiveness/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48480);
        transform1.Find("TotalLiveness/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48481);
        this.ManagePanal[3].Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48482);
        transform1.Find("NextMember").GetComponent<UILabel>().text = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(241, lv).ToString();
        Property upData = null;
        if (levelData.TryGetValue(lv - 1, out upData))
        {
            transform1.Find("NeedLiveness").GetComponent<UILabel>().text = upData.GetProperty<int>(PID.Liveness_Cost).ToString();
        }
        else
        {
            // A missing cost row shows tip 40237 followed by the level number that was looked up.
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40237) + (lv - 1), 3f, 0);
        }
        transform1.Find("TotalLiveness").GetComponent<UILabel>().text = MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueaAllAtive.ToString();
    }

    /// <summary>
    /// Binds every main-container button and the close buttons of the three subpanels. It first
    /// runs FunctionPermission, InitDelLeague and InitNotice. Closing a subpanel refreshes the main
    /// numbers. The manage panel also rebinds permissions and its red dot, and the donation panel
    /// rechecks its red dot.
    /// </summary>
    private void InitMyLeagueFunction()
    {
        this.FunctionPermission();
        this.InitDelLeague();
        this.InitNotice();
        UIEventListener.Get(this.MyLeague.Find("MainContainer/ChatBtn").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            // Opens the chat window with arguments 3 and 1.
            UIManager.Instance().OpenWindow(WinID.Talk_Button, null, new object[] { 3, 1 });
        };
        UIEventListener.Get(this.MyLeague.Find("MainContainer/BtnLeft/BtnRank").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            UIManager.Instance().OpenWindow(WinID.CommonRankPanel, null, new object[] { UIRankType.AllRank, AllRankType.Ranking_League });
        };
        UIEventListener.Get(this.MyLeague.Find("MainContainer/BtnLeft/BtnLog").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_QEQ_FACIONT_RECORD();
            UIManager.Instance().OpenWindow(WinID.RecordPanel, null, new object[] { RecordType.Record_League });
        };
        UnityEngine.Transform sbtn = this.MyLeague.Find("MainContainer/BtnMain");
        sbtn.Find("BtnUnionActivity/Bg/Name").GetComponent<UILabel>().text = Config.instance.GetTextById(4096);
        UIEventListener.Get(sbtn.Find("BtnUnionActivity").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            UIManager.Instance().OpenWindow(WinID.UnionActivityHall, null, new object[0]);
        };
        sbtn.Find("BtnUnionMember/Bg/Name").GetComponent<UILabel>().text = Config.instance.GetTextById(4095);
        UIEventListener.Get(sbtn.Find("BtnUnionMember").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            // Resized to the current member count each time so rows match the latest list.
            this.MyLeagueWrapContent.Init(0, MonoSingleton<LeagueDataManage>.instance.LeagueMemberList.Count);
            this.MyLeague.Find("UnionMemberPanel").gameObject.SetActive(true);
            this.ShowleagueData();
        };
        sbtn.Find("BtnUnionBattle/Bg/Name").GetComponent<UILabel>().text = Config.instance.GetTextById(4097);
        UIEventListener.Get(sbtn.Find("BtnUnionBattle").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_ENTER_FACTION_MAP();
        };
        sbtn.Find("BtnUnionShop/Bg/Name").GetComponent<UILabel>().text = Config.instance.GetTextById(4101);
        UIEventListener.Get(sbtn.Find("BtnUnionShop").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            UIManager.Instance().OpenWindow(WinID.UnionShopPanel, null, new object[] { 1 });
        };
        sbtn.Find("BtnUnionSkill/Bg/Name").GetComponent<UILabel>().text = Config.instance.GetTextById(4098);
        UIEventListener.Get(sbtn.Find("BtnUnionSkill").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_QEQ_FACIONT_SKILL();
            // The research permission is passed as the window argument and evaluated when the
            // button is clicked.
            UIManager.Instance().OpenWindow(WinID.UnionTotems, null, new object[] { this.FindOfficialPermission(Permissions.Research) });
        };
        sbtn.Find("BtnUnionContribute/Bg/Name").GetComponent<UILabel>().text = Config.instance.GetTextById(4100);
        UIEventListener.Get(sbtn.Find("BtnUnionContribute").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            this.InitContribute();
            this.MyLeague.Find("UnionContributePanel").gameObject.SetActive(true);
            this.MyLeague.Find("MainContainer").gameObject.SetActive(false);
        };
        sbtn.Find("BtnUnionEctype/Bg/Name").GetComponent<UILabel>().text = Config.instance.GetTextById(4099);
        UIEventListener.Get(sbtn.Find("BtnUnionEctype").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            // The dungeon window opens only while UnionDataManager reports the activity open.
            // Otherwise tip 40106 is shown.
            if (MonoSingleton<UnionDataManager>.instance.IsOpenActive())
            {
                UIManager.Instance().OpenWindow(WinID.UnionEctype, null, new object[0]);
            }
            else
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40106), 3f, 0);
            }
        };
        this.ShowMainData();
        UIEventListener.Get(this.MyLeague.Find("UnionMemberPanel/BtnClose").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            this.MyLeague.Find("UnionMemberPanel").gameObject.SetActive(false);
            this.ShowMainData();
        };
        UIEventListener.Get(this.MyLeague.Find("UnionManagePanel/BtnClose").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            this.MyLeague.Find("UnionManagePanel").gameObject.SetActive(false);
            this.ShowMainData();
            this.FunctionPermission();
            this.ApplyUnionPrompt();
        };
        UIEventListener.Get(this.MyLeague.Find("UnionContributePanel/BtnClose").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            this.MyLeague.Find("UnionContributePanel").gameObject.SetActive(false);
            this.MyLeague.Find("MainContainer").gameObject.SetActive(true);
            this.ShowMainData();
            this.CheckDayContributePrompt();
        };
    }

    /// <summary>
    /// Binds the notice editor. Each change stores the text and shows how many characters remain
    /// out of 50. Example: 20 characters shows 5131 + "30" + 5132, and 50 or more shows text 5130.
    /// Sending is allowed up to and including 50 characters.
    /// </summary>
    private void InitNotice()
    {
        UIInput input = this.ManagePanal[2].Find("InputContent").GetComponent<UIInput>();
        UILabel TipsLabel = this.ManagePanal[2].Find("Tips").GetComponent<UILabel>();
        EventDelegate.Set(input.onChange, delegate {
            this.LeagueNotice = input.value;
            int length = this.LeagueNotice.Length;
            TipsLabel.text = (length >= 50) ? Config.instance.GetTextById(5130) : (Config.instance.GetTextById(5131) + (50 - length) + Config.instance.GetTextById(5132));
            // At exactly 50 characters the "no room left" text is shown but sending is still
            // allowed.
            this.IsCanSendNotice = length <= 50;
        });
        this.ManagePanal[2].Find("BtnConfirm/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48657);
        UIEventListener.Get(this.ManagePanal[2].Find("BtnConfirm").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            if (this.IsCanSendNotice)
            {
                // Empty, null or all-space notices are refused with tip 40265.
                if (this.LeagueNotice == string.Empty || this.LeagueNotice == null || Config.instance.ContainAllSpace(this.LeagueNotice))
                {
                    UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40265), 3f, 0);
                    return;
                }
                // The notice is filtered in place by reference, so the stored text becomes the
                // filtered text that is sent.
                Config.instance.ContainAndReplaceIllegalString(ref this.LeagueNotice);
                MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_SET_FACTION_NOTICE(this.LeagueNotice);
            }
            else
            {
                // Over-length text gets tip 40240. Text that is still empty or unchanged, with the
                // flag false, gets the empty-notice tip.
                if (this.LeagueNotice == string.Empty || this.LeagueNotice == null)
                {
                    UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40265), 3f, 0);
                    return;
                }
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40240), 3f, 0);
            }
        };
    }

    /// <summary>
    /// Removes each listener that OnOpen added, one for one. The main-screen prompt refresh is
    /// triggered after the union listeners are gone and before the dungeon prompt listener is
    /// removed.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateDelFaction, new CSystemEventManager.EventCallBack<object>(this.UpdateDelFactionData));
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateFactionInfo, new CSystemEventManager.EventCallBack<object>(this.UpdateMyFactionData));
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateApplyFactionInfo, new CSystemEventManager.EventCallBack<object>(this.UpdateApplyMyFactionData));
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateMembernList, new CSystemEventManager.EventCallBack<object>(this.UpdateMembernListData));
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateOfficiaInfo, new CSystemEventManager.EventCallBack<object>(this.UpdateOfficiaInfo));
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateDonateData, new CSystemEventManager.EventCallBack<object>(this.UpdateDonateData));
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateAddLvData, new CSystemEventManager.EventCallBack<object>(this.UpdateLvData));
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_AskEntLeagueFight, new CSystemEventManager.EventCallBack<object>(this.AskEntLeagueFight));
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_UnionShopPrompt, new CSystemEventManager.EventCallBack(this.UnionShopItemPrompt));
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_UnionSkillPrompt, new CSystemEventManager.EventCallBack(this.UnionSkillItemPrompt));
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_UnionBattlePrompt, new CSystemEventManager.EventCallBack(this.UnionBattlePrompt));
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_UnionActivityPrompt, new CSystemEventManager.EventCallBack(this.UnionActivityPrompt));
        CSystemEventManager.RemoveEventListener(ESystemEventType.Union_UpdateMianShow, new CSystemEventManager.EventCallBack(this.ShowMainData));
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.UpdateUnionEctypePrompt, new CSystemEventManager.EventCallBack<object>(this.UnionEctypePrompt));
        this.isOpenEctype = false;
        this.OpenEctype = false;
    }

    /// <summary>
    /// The three wrap callbacks ignore indices outside their list, so recycled rows past the end
    /// are left untouched.
    /// </summary>
    private void OnInitializeItem_AddOfficial(UnityEngine.GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < this.AddOfficiaList.Count)
        {
            this.SeAddOfficialGridData(go.transform, this.AddOfficiaList[realIndex]);
        }
    }

    private void OnInitializeItem_ApplyLeague(UnityEngine.GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < MonoSingleton<LeagueDataManage>.instance.ApplyMyLeagueMemberList.Count)
        {
            this.SetApplyLeagueGridData(go.transform, MonoSingleton<LeagueDataManage>.instance.ApplyMyLeagueMemberList[realIndex]);
        }
    }

    private void OnInitializeItem_MyLeague(UnityEngine.GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < MonoSingleton<LeagueDataManage>.instance.LeagueMemberList.Count)
        {
            this.SetMyLeagueGridData(go.transform, MonoSingleton<LeagueDataManage>.instance.LeagueMemberList[realIndex], realIndex);
        }
    }

    /// <summary>
    /// Resets the fight flag, builds the view, clears cached union data, refreshes activity states,
    /// subscribes to every union event, requests dungeon and shop info, and sets all red dots. The
    /// listeners must stay paired with the removals in OnClose.
    /// </summary>
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // Zero is one of the two values under which InitDelLeague allows a confirmed dissolve.
        MonoSingleton<LeagueFightDatamanage>.instance.IsOpenLeagueFight = 0;
        this.InitData();
        MonoSingleton<LeagueDataManage>.instance.ClearAllLeagueData();
        CSystemEventManager.Trigger(ESystemEventType.UpdateWorldBossPrompt);
        this.CheckActiveSpecial();
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateDelFaction, new CSystemEventManager.EventCallBack<object>(this.UpdateDelFactionData));
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateFactionInfo, new CSystemEventManager.EventCallBack<object>(this.UpdateMyFactionData));
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateApplyFactionInfo, new CSystemEventManager.EventCallBack<object>(this.UpdateApplyMyFactionData));
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateMembernList, new CSystemEventManager.EventCallBack<object>(this.UpdateMembernListData));
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateOfficiaInfo, new CSystemEventManager.EventCallBack<object>(this.UpdateOfficiaInfo));
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateDonateData, new CSystemEventManager.EventCallBack<object>(this.UpdateDonateData));
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateAddLvData, new CSystemEventManager.EventCallBack<object>(this.UpdateLvData));
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_AskEntLeagueFight, new CSystemEventManager.EventCallBack<object>(this.AskEntLeagueFight));
        CSystemEventManager.AddEventListener(ESystemEventType.Union_UpdateMianShow, new CSystemEventManager.EventCallBack(this.ShowMainData));
        CSystemEventManager.AddEventListener(ESystemEventType.JL_UnionShopPrompt, new CSystemEventManager.EventCallBack(this.UnionShopItemPrompt));
        CSystemEventManager.AddEventListener(ESystemEventType.JL_UnionSkillPrompt, new CSystemEventManager.EventCallBack(this.UnionSkillItemPrompt));
        CSystemEventManager.AddEventListener(ESystemEventType.JL_UnionBattlePrompt, new CSystemEventManager.EventCallBack(this.UnionBattlePrompt));
        CSystemEventManager.AddEventListener(ESystemEventType.JL_UnionActivityPrompt, new CSystemEventManager.EventCallBack(this.UnionActivityPrompt));
        CSystemEventManager.AddEventListener<object>(ESystemEventType.UpdateUnionEctypePrompt, new CSystemEventManager.EventCallBack<object>(this.UnionEctypePrompt));
        MonoSingleton<UnionDataManager>.instance.ROOTSYSTEM_CS_QEQ_FACIONT_FB_INFO();
        MonoSingleton<ShopDataManager>.instance.ROOTSYSTEM_CS_FACTION_SHOP_INFO();
        this.CheckDayContributePrompt();
        this.UnionShopItemPrompt();
        this.UnionSkillItemPrompt();
        this.UnionActivityPrompt();
        this.UnionBattlePrompt();
        this.UnionEctypePrompt(null);
        this.isOpenEctype = false;
        this.OpenEctype = false;
    }

    /// <summary>
    /// Runs once. It caches the root, the three wrap contents with their item callbacks, the tab
    /// buttons and panels, and sets the labels that never change.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        UIEventListener.Get(base.transform.Find("CloseBtn").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            UIManager.Instance().CloseWindow(WinID.UnionPanel, null);
        };
        this.MyLeague = base.transform.Find("BG/MyUnionPanel");
        this.MyLeague.Find("UnionManagePanel/MainContainer/BoxRight/Function1/MemberList/BtnConfirm/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48657);
        this.MyLeague.Find("UnionManagePanel/MainContainer/BoxRight/Function1/MemberList/BtnCancel/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48546);
        this.MyLeague.Find("UnionManagePanel/MainContainer/BoxRight/Function0/BtnAllReject/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48532);
        this.MyLeague.Find("UnionMemberPanel/MainContainer/BoxLeft/BtnQuit/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48450);
        this.MyLeague.Find("UnionMemberPanel/MainContainer/BoxLeft/BtnAccuse/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48818);
        this.MyLeague.Find("MainContainer/TimeDestory/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48472);
        this.MyLeagueWrapContent = this.MyLeague.Find("UnionMemberPanel/MainContainer/BoxRight/ScrollView/WrapMember").GetComponent<ValvaniaWrapContent>();
        this.MyLeagueWrapContent.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(this.OnInitializeItem_MyLeague);
        this.ApplyLeagueWrapContent = this.MyLeague.Find("UnionManagePanel/MainContainer/BoxRight/Function0/ScrollView/WrapMember").GetComponent<ValvaniaWrapContent>();
        this.ApplyLeagueWrapContent.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(this.OnInitializeItem_ApplyLeague);
        // The apply list is sized now and resized in UpdateApplyMyFactionData after each server
        // reply.
        this.ApplyLeagueWrapContent.Init(0, MonoSingleton<LeagueDataManage>.instance.ApplyMyLeagueMemberList.Count);
        this.AddOfficialWrapContent = this.MyLeague.Find("UnionManagePanel/MainContainer/BoxRight/Function1/MemberList/ScrollView/WrapMember").GetComponent<ValvaniaWrapContent>();
        this.AddOfficialWrapContent.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(this.OnInitializeItem_AddOfficial);
        this.MyLeague.Find("MainContainer/BtnLeft/BtnRank/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(4051);
        this.MyLeague.Find("MainContainer/BtnLeft/BtnLog/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(4052);
        UnityEngine.Transform TabManageRoot = this.MyLeague.Find("UnionManagePanel/MainContainer/TabLeft");
        TabManageRoot.Find("TabButton0/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48465);
        TabManageRoot.Find("TabButton1/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48466);
        TabManageRoot.Find("TabButton2/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48470);
        TabManageRoot.Find("TabButton3/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48474);
        TabManageRoot.Find("TabButton4/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48471);
        for (int num = 0; num < this.ManageButton.Length; num++)
        {
            this.ManageButton[num] = TabManageRoot.Find("TabButton" + num);
        }
        UnityEngine.Transform right = this.MyLeague.Find("UnionManagePanel/MainContainer/BoxRight");
        for (int num = 0; num < this.ManagePanal.Length; num++)
        {
            this.ManagePanal[num] = right.Find("Function" + num);
        }
        // The first JobList child is skipped, so only the later slots get the delete button label.
        for (int num = 0; num < this.ManagePanal[1].Find("JobList").childCount; num++)
        {
            if (num > 0)
            {
                UnityEngine.Transform OfficiaLabel = this.ManagePanal[1].Find("JobList").GetChild(num);
                OfficiaLabel.Find("BtnDel/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48469);
            }
        }
        this.ManagePanal[1].Find("MemberList/ScrollView/NoDataTips").GetComponent<UILabel>().text = Config.instance.GetTextById(4106);
        // Initial remaining-length text for an empty notice. It matches the 50-character limit
        // used in InitNotice.
        this.ManagePanal[2].Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5131) + "50" + Config.instance.GetTextById(5132);
        this.ManagePanal[3].Find("BtnConfirm/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48545);
        this.ManagePanal[4].Find("DestoryTime/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48472);
        this.ManagePanal[4].Find("tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48473);
    }

    /// <summary>
    /// Refreshes the three numbers on the main container: active members today, union liveness
    /// today and the player's usable liveness. It is also bound to the Union_UpdateMianShow event.
    /// </summary>
    private void ShowMainData()
    {
        LeagueInfo Data = MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData;
        this.MyLeague.Find("MainContainer/TodayLiveMember").GetComponent<UILabel>().text = MonoSingleton<LeagueDataManage>.instance.GetLeagueActiveNum().ToString();
        this.MyLeague.Find("MainContainer/TodayLiveMember/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4053);
        this.MyLeague.Find("MainContainer/TodayLiveness").GetComponent<UILabel>().text = Data.LeagueaTodayAtive.ToString();
        this.MyLeague.Find("MainContainer/TodayLiveness/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4054);
        this.MyLeague.Find("MainContainer/NowUseActive").GetComponent<UILabel>().text = Data.NowMyActive.ToString();
        this.MyLeague.Find("MainContainer/NowUseActive/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4055);
    }

    /// <summary>
    /// Fills one join-request row. Agree and reject both set isApply before sending the request
    /// with the applicant's id.
    /// </summary>
    private void SetApplyLeagueGridData(UnityEngine.Transform T, RoleMemberInfo data)
    {
        T.Find("TimeOnLine").GetComponent<UILabel>().text = data.RoleLogonTimeName;
        UnityEngine.Transform MemberInfo = T.Find("MemberInfo");
        MemberInfo.Find("VIP").GetComponent<UILabel>().text = "V" + data.RoleVIP;
        MemberInfo.Find("Power").GetComponent<UILabel>().text = data.RoleFightAtt.ToString();
        MemberInfo.Find("Name").GetComponent<UILabel>().text = data.RoleName;
        MemberInfo.Find("Level").GetComponent<UILabel>().text = data.RoleLv.ToString();
        MemberInfo.Find("Icon").GetComponent<UISprite>().spriteName = data.RoleIcon;
        T.Find("BtnAgree/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48722);
        UIEventListener.Get(T.Find("BtnAgree").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            MonoSingleton<LeagueDataManage>.instance.isApply = true;
            MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FACTION_AGREE_REQ(data.RoleID);
        };
        T.Find("BtnReject/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48721);
        UIEventListener.Get(T.Find("BtnReject").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            MonoSingleton<LeagueDataManage>.instance.isApply = true;
            MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FACTION_REFUSE_REQ(data.RoleID);
        };
    }

    /// <summary>
    /// Fills one candidate row. Tapping it unselects the previous pick through
    /// LeagueMemberDictionary by AddOfficiaID, selects this member, and redraws the list. The
    /// dictionary must therefore contain the stored id.
    /// </summary>
    private void SeAddOfficialGridData(UnityEngine.Transform T, RoleMemberInfo data)
    {
        T.Find("TimeOnLine").GetComponent<UILabel>().text = data.RoleLogonTimeName;
        T.Find("JobRank").GetComponent<UISprite>().spriteName = data.RolePos;
        T.Find("Liveness").GetComponent<UILabel>().text = data.RoleaTodayAtive.ToString();
        T.Find("AllLiveness").GetComponent<UILabel>().text = data.RoleaAllAtive.ToString();
        T.Find("IsSelect").gameObject.SetActive(data.IsSelect);
        UnityEngine.Transform MemberInfo = T.Find("MemberInfo");
        MemberInfo.Find("VIP").GetComponent<UILabel>().text = "V" + data.RoleVIP;
        MemberInfo.Find("Power").GetComponent<UILabel>().text = data.RoleFightAtt.ToString();
        MemberInfo.Find("Name").GetComponent<UILabel>().text = data.RoleName;
        MemberInfo.Find("Level").GetComponent<UILabel>().text = "等级:" + data.RoleLv;
        MemberInfo.Find("Icon").GetComponent<UISprite>().spriteName = data.RoleIcon;
        UIEventListener.Get(T.gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            MonoSingleton<LeagueDataManage>.instance.LeagueMemberDictionary[this.AddOfficiaID].IsSelect = false;
            data.IsSelect = true;
            this.AddOfficiaID = data.RoleID;
            this.AddOfficialWrapContent.RefreshChildData(false);
        };
    }

    /// <summary>
    /// Fills one member row. RolePosType 1..4 picks the rank text 4068..4071. The player's own row
    /// shows the self marker and no buttons. Other rows get add-friend and, when MyPos is 2 or
    /// lower, kick-out. Tapping a row opens its button box and closes every other row's.
    /// </summary>
    private void SetMyLeagueGridData(UnityEngine.Transform T, RoleMemberInfo data, int realIndex)
    {
        T.Find("BtnBox/BtnAddFriend/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48778);
        T.Find("BtnBox/BtnKickOut/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48883);
        T.Find("TimeOnLine").GetComponent<UILabel>().text = data.RoleLogonTimeName;
        T.Find("JobRank").GetComponent<UISprite>().spriteName = data.RolePos;
        if (data.RolePosType == 1)
        {
            T.Find("JobRank/RankName").GetComponent<UILabel>().text = Config.instance.GetTextById(4068);
        }
        if (data.RolePosType == 2)
        {
            T.Find("JobRank/RankName").GetComponent<UILabel>().text = Config.instance.GetTextById(4069);
        }
        if (data.RolePosType == 3)
        {
            T.Find("JobRank/RankName").GetComponent<UILabel>().text = Config.instance.GetTextById(4070);
        }
        if (data.RolePosType == 4)
        {
            T.Find("JobRank/RankName").GetComponent<UILabel>().text = Config.instance.GetTextById(4071);
        }
        T.Find("Liveness").GetComponent<UILabel>().text = data.RoleaTodayAtive.ToString();
        T.Find("Liveness/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4061);
        T.Find("AllLiveness").GetComponent<UILabel>().text = data.RoleaAllAtive.ToString();
        T.Find("AllLiveness/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4062);
        UnityEngine.Transform MemberInfo = T.Find("MemberInfo");
        MemberInfo.Find("VIP").GetComponent<UILabel>().text = "V" + data.RoleVIP;
        MemberInfo.Find("Power").GetComponent<UILabel>().text = data.RoleFightAtt.ToString();
        MemberInfo.Find("Self").gameObject.SetActive(MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id == data.RoleID);
        MemberInfo.Find("Name").GetComponent<UILabel>().text = data.RoleName;
        MemberInfo.Find("Level").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4038), data.RoleLv);
        MemberInfo.Find("Icon").GetComponent<UISprite>().spriteName = data.RoleIcon;
        UnityEngine.Transform BtnBox = T.Find("BtnBox");
        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id != data.RoleID)
        {
            BtnBox.gameObject.SetActive(data.IsShowFunctionBtn);
            UIEventListener.Get(BtnBox.Find("BtnAddFriend").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
                MonoSingleton<JL_FriendDatamanage>.instance.AskAddFriends(data.RoleID, string.Empty);
            };
            // Kick-out is visible only for positions 1 and 2, and it always asks for confirmation
            // through tip 3146 with the member name.
            BtnBox.Find("BtnKickOut").gameObject.SetActive(MonoSingleton<LeagueDataManage>.instance.MyPos <= 2);
            UIEventListener.Get(BtnBox.Find("BtnKickOut").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
                UITipManager.Instance().ShowTipByID(3146, null, delegate {
                    MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_KICK_FACTION(data.RoleID);
                }, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), new object[] { data.RoleName });
            };
            UIEventListener.Get(T.gameObject).onClick = delegate (UnityEngine.GameObject obj) {
                // Opening one row first clears the flag on every member, so at most one button box
                // is shown. Tapping an open row closes it.
                if (!data.IsShowFunctionBtn)
                {
                    for (int num = 0; num < MonoSingleton<LeagueDataManage>.instance.LeagueMemberList.Count; num++)
                    {
                        MonoSingleton<LeagueDataManage>.instance.LeagueMemberList[num].IsShowFunctionBtn = false;
                    }
                    data.IsShowFunctionBtn = true;
                }
                else
                {
                    data.IsShowFunctionBtn = false;
                }
                this.MyLeagueWrapContent.RefreshChildData(false);
            };
        }
        else
        {
            BtnBox.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows only the panel whose index equals ID. Any value outside 0..4 hides all of them.
    /// </summary>
    private void SetShowPanal(int ID)
    {
        for (int index = 0; index < this.ManagePanal.Length; index++)
        {
            this.ManagePanal[index].gameObject.SetActive(index == ID);
        }
    }

    /// <summary>
    /// Fills the member panel's left box from MySelfLeagueData. With no union (LeagueID 0) it shows
    /// tip 40236 and closes the panel. The accuse button is shown when a member of type 1 has
    /// LastOlineTime of 3 or more. The liveness cost uses the same lv / lv-1 lookup as InitLvData.
    /// </summary>
    private void ShowleagueData()
    {
        UnityEngine.Transform BoxLeft = this.MyLeague.Find("UnionMemberPanel/MainContainer/BoxLeft");
        LeagueInfo Data = MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData;
        if (Data.LeagueID == 0)
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40236), 3f, 0);
            this.MyLeague.Find("UnionMemberPanel").gameObject.SetActive(false);
            return;
        }
        // If several members had type 1, the last one found would be shown as master.
        for (int i = 0; i < MonoSingleton<LeagueDataManage>.instance.LeagueMemberList.Count; i++)
        {
            if (MonoSingleton<LeagueDataManage>.instance.LeagueMemberList[i].RolePosType == 1)
            {
                BoxLeft.Find("NowUnionMaster").GetComponent<UILabel>().text = MonoSingleton<LeagueDataManage>.instance.LeagueMemberList[i].RoleName;
            }
        }
        BoxLeft.Find("NowUnionMaster/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4045);
        BoxLeft.Find("UnionFlag").GetComponent<UISprite>().spriteName = Data.LeagueIcon;
        BoxLeft.Find("UnionInfo/Name").GetComponent<UILabel>().text = Data.LeagueName;
        BoxLeft.Find("UnionInfo/LV").GetComponent<UILabel>().text = Data.LeagueLv.ToString();
        BoxLeft.Find("UnionInfo/LV/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4048);
        BoxLeft.Find("UnionInfo/ID").GetComponent<UILabel>().text = Data.LeagueID.ToString();
        BoxLeft.Find("NowLiveness").GetComponent<UILabel>().text = Data.NowLeagueActive.ToString();
        BoxLeft.Find("NowLiveness/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4057);
        // Hidden first, so the accuse button appears only when the loop below finds a match.
        BoxLeft.Find("BtnAccuse").gameObject.SetActive(false);
        for (int j = 0; j < MonoSingleton<LeagueDataManage>.instance.LeagueMemberList.Count; j++)
        {
            if (MonoSingleton<LeagueDataManage>.instance.LeagueMemberList[j].RolePosType == 1 && MonoSingleton<LeagueDataManage>.instance.LeagueMemberList[j].LastOlineTime >= 3)
            {
                BoxLeft.Find("BtnAccuse").gameObject.SetActive(true);
            }
        }
        Dictionary<int, Property> nextLevelData = Config.instance.GetTable(Config.Table.Union_Level);
        int lv = MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueLv;
        if (nextLevelData.ContainsKey(lv + 1))
        {
            lv += 1;
        }
        Property upData = null;
        if (nextLevelData.TryGetValue(lv - 1, out upData))
        {
            BoxLeft.Find("NeedLiveness").GetComponent<UILabel>().text = upData.GetProperty<int>(PID.Liveness_Cost).ToString();
        }
        else
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40237) + (lv - 1), 3f, 0);
        }
        BoxLeft.Find("NeedLiveness/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4058);
        BoxLeft.Find("UnionInfo/TodayLiveMember").GetComponent<UILabel>().text = MonoSingleton<LeagueDataManage>.instance.GetLeagueActiveNum().ToString();
        BoxLeft.Find("UnionInfo/TodayLiveMember/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4056);
        BoxLeft.Find("UnionInfo/AllMember").GetComponent<UILabel>().text = "(" + Data.LeagueNowNum + " /" + Data.LeagueMaxNum + ")";
        BoxLeft.Find("UnionInfo/AllMember/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4059);
        BoxLeft.Find("UnionNotice/ContentNotice").GetComponent<UILabel>().text = Data.LeagueNotice;
        BoxLeft.Find("UnionNotice/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(4074);
        UIEventListener.Get(BoxLeft.Find("BtnQuit").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            UITipManager.Instance().ShowTipByID(37221, null, delegate {
                MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_LEAVE_FACTION();
            }, string.Empty, string.Empty, new object[0]);
        };
        UIEventListener.Get(BoxLeft.Find("BtnAccuse").gameObject).onClick = delegate (UnityEngine.GameObject obj) {
            Action onConfirm = delegate {
                MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_REQ_CHANGE_FACTION_LEADER();
            };
            UITipManager.Instance().ShowTipByID(40053, null, onConfirm, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), new object[0]);
        };
    }

    /// <summary>
    /// Uses Index to tick once per second while DelNowTime is not negative. Each tick decrements it
    /// and formats HH:MM:SS into both labels. Example: 3661 becomes 3660 and shows "01:01:00". When
    /// it reaches 0, InitDelLeague re-reads the server time and resets the button.
    /// </summary>
    private void Update()
    {
        this.Index -= UnityEngine.Time.deltaTime;
        if (this.Index <= 0f)
        {
            this.Index = 1f;
            // A negative DelNowTime, which means a dissolve is awaiting confirmation, is not
            // counted down.
            if (this.DelNowTime >= 0)
            {
                this.DelNowTime -= 1;
                System.TimeSpan span = new System.TimeSpan(0, 0, this.DelNowTime);
                string str = string.Format("{0:00}:{1:00}:{2:00}", span.Hours, span.Minutes, span.Seconds);
                if (this.DelTimeLabel != null)
                {
                    this.DelTimeLabel.text = str;
                }
                if (this.DelMainTimeLabel != null)
                {
                    this.DelMainTimeLabel.text = str;
                }
                if (this.DelNowTime <= 0)
                {
                    this.InitDelLeague();
                }
            }
        }
    }

    /// <summary>
    /// Handles join-request replies. A true payload also resizes and redraws the member list. The
    /// apply list is then resized, its count shown against a cap of 40, and both apply red dots
    /// refreshed.
    /// </summary>
    private void UpdateApplyMyFactionData(object obj)
    {
        bool Isratch = (bool) obj;
        if (Isratch)
        {
            this.MyLeagueWrapContent.Init(0, MonoSingleton<LeagueDataManage>.instance.LeagueMemberList.Count);
            this.MyLeagueWrapContent.RefreshChildData(false);
        }
        this.ApplyLeagueWrapContent.Init(0, MonoSingleton<LeagueDataManage>.instance.ApplyMyLeagueMemberList.Count);
        this.ApplyLeagueWrapContent.RefreshChildData(false);
        // Shows the pending count over 40 in full-width parentheses.
        this.ManagePanal[0].Find("AllMember").GetComponent<UILabel>().text = "（" + MonoSingleton<LeagueDataManage>.instance.ApplyMyLeagueMemberList.Count + "/" + 40 + "）";
        this.ApplyUnionPrompt();
        this.NotifyApplyUnionPrompt();
    }

    private void UpdateDelFactionData(object obj)
    {
        this.InitData();
    }

    private void UpdateDonateData(object obj)
    {
        this.InitContribute();
    }

    private void UpdateLvData(object obj)
    {
        this.InitLvData();
    }

    /// <summary>
    /// Sets the wrap content's data count directly and refreshes it in two passes before redrawing
    /// the member info box.
    /// </summary>
    private void UpdateMembernListData(object obj)
    {
        this.MyLeagueWrapContent.m_dataCount = MonoSingleton<LeagueDataManage>.instance.LeagueMemberList.Count;
        this.MyLeagueWrapContent.DelDataRefresh();
        this.MyLeagueWrapContent.RefreshChildData(true);
        this.MyLeagueWrapContent.RefreshChildData(false);
        this.ShowleagueData();
    }

    /// <summary>
    /// Same list refresh as the member-list update, plus rebuilding permissions and the main
    /// numbers, since a union update may change the player's position.
    /// </summary>
    private void UpdateMyFactionData(object obj)
    {
        this.MyLeagueWrapContent.m_dataCount = MonoSingleton<LeagueDataManage>.instance.LeagueMemberList.Count;
        this.MyLeagueWrapContent.DelDataRefresh();
        this.MyLeagueWrapContent.RefreshChildData(true);
        this.MyLeagueWrapContent.RefreshChildData(false);
        this.FunctionPermission();
        this.ShowleagueData();
        this.ShowMainData();
    }

    /// <summary>
    /// Runs after a post change. It rebuilds the officials tab and then every main binding, which
    /// runs FunctionPermission and so AddOfficialFunction again.
    /// </summary>
    private void UpdateOfficiaInfo(object obj)
    {
        this.AddOfficialFunction();
        this.InitMyLeagueFunction();
    }

    public void UnionActivityPrompt()
    {
        if (MonoSingleton<PromptManager>.Instance().CheckUnionActivityPrompt())
        {
            this.MyLeague.Find("MainContainer/BtnMain/BtnUnionActivity/Prompt").gameObject.SetActive(true);
            return;
        }
        this.MyLeague.Find("MainContainer/BtnMain/BtnUnionActivity/Prompt").gameObject.SetActive(false);
    }

    public void UnionBattlePrompt()
    {
        if (MonoSingleton<PromptManager>.Instance().CheckUnionBattlePrompt())
        {
            this.MyLeague.Find("MainContainer/BtnMain/BtnUnionBattle/Prompt").gameObject.SetActive(true);
            return;
        }
        this.MyLeague.Find("MainContainer/BtnMain/BtnUnionBattle/Prompt").gameObject.SetActive(false);
    }

    /// <summary>
    /// The dungeon red dot can show only while the activity is open. When it is closed, the dot is
    /// forced off whatever the prompt check returns.
    /// </summary>
    public void UnionEctypePrompt(object obj)
    {
        if (MonoSingleton<UnionDataManager>.instance.IsOpenActive())
        {
            this.MyLeague.Find("MainContainer/BtnMain/BtnUnionEctype/Prompt").gameObject.SetActive(MonoSingleton<PromptManager>.instance.CheckUnionEctypePrompt());
        }
        else
        {
            this.MyLeague.Find("MainContainer/BtnMain/BtnUnionEctype/Prompt").gameObject.SetActive(false);
        }
    }

    public void UnionShopItemPrompt()
    {
        if (MonoSingleton<PromptManager>.Instance().CheckByUnionShopItem())
        {
            this.MyLeague.Find("MainContainer/BtnMain/BtnUnionShop/Prompt").gameObject.SetActive(true);
            return;
        }
        this.MyLeague.Find("MainContainer/BtnMain/BtnUnionShop/Prompt").gameObject.SetActive(false);
    }

    public void UnionSkillItemPrompt()
    {
        if (MonoSingleton<PromptManager>.Instance().CheckByUnionSkillPrompt())
        {
            this.MyLeague.Find("MainContainer/BtnMain/BtnUnionSkill/Prompt").gameObject.SetActive(true);
            return;
        }
        this.MyLeague.Find("MainContainer/BtnMain/BtnUnionSkill/Prompt").gameObject.SetActive(false);
    }
}
