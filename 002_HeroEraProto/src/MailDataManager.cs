/*
 * Holds the client's list of system mail and the selection flags for the mail panel. Server
 * callbacks rebuild the list, append to it or remove from it, then fire EN_MAIL_PANEL_UPDATE_DATA.
 * The Send and Request methods build messages from each entry's delMark, is_read and id.
 * UpdateMailListData drops mails whose countdown has already run out, so every count or search
 * here sees only live mail.
 */
using System.Collections.Generic;

public class MailDataManager : MonoSingleton<MailDataManager>
{
    //是否能编辑邮件
    public bool edit = false;
    //判断是否全选选中
    public bool allSelect = false;
    //系统邮件信息
    public List<SystemMail> sysMailList = new List<SystemMail>();
    /// <summary>
    /// Set by the first list response with mail_type 1 and never cleared here, so RequestMailData
    /// keeps sending only until that response arrives.
    /// </summary>
    private bool requested = false;

    protected override void Init()
    {
    }
    /******************************邮件系统逻辑处理***************************/
    private void UpdateMailListData(List<HeroEraProto.MailSystem> systemMailList)
    {
        // Appends to the current list. InitMailsCallBack clears the list first, so a full response
        // replaces it, while NewMailDataCallBack adds to it.
        for (int i = 0; i < systemMailList.Count; i++)
        {
            SystemMail mailData = new SystemMail();
            mailData.mail = systemMailList[i];
            // The countdown is set from the attachment flag and the creation time. A mail whose
            // countdown is already 0 or below is skipped and never enters the list.
            mailData.timeInfo.InitMailBaseInfo(mailData.mail.mail_attach.Count > 0, mailData.mail.create_time);
            if (mailData.timeInfo.CurrentDownTime <= 0)
            {
                continue;
            }
            sysMailList.Add(mailData);
        }
    }
    //初始化STOC
    private void InitMailsCallBack(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.MailListStoC mailListData = (HeroEraProto.MailListStoC)comm.Object;
        // Lists of any other type are ignored. requested is set before the rebuild, so later
        // RequestMailData calls return early.
        if (mailListData.mail_type == 1)
        {
            this.requested = true;
            this.sysMailList.Clear();
            this.UpdateMailListData(mailListData.mail_system);
            CSystemEventManager.Invoke(ESystemEventType.EN_MAIL_PANEL_UPDATE_DATA, null);
        }
    }
    private void SendResultCallBack(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.MailSendCtoS resultData = (HeroEraProto.MailSendCtoS)comm.Object;
    }
    //发送数量STOC
    private void SendNumCallBack(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.MailUpdateNumToC SendNumSrc = (HeroEraProto.MailUpdateNumToC)comm.Object;
    }
    //未读邮件STOC
    private void NoReadMailCountCallBack(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.MailNoReadStoC noReadSrc = (HeroEraProto.MailNoReadStoC)comm.Object;
        this.CheckMailTipCondition(noReadSrc.num);
    }
    //推送新邮件STOC
    private void NewMailDataCallBack(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.MailOneStoC newMailSrc = (HeroEraProto.MailOneStoC)comm.Object;
        this.UpdateMailListData(newMailSrc.mail_system);
        this.CheckMailTipCondition();
    }
    //删除邮件STOC
    private void DeleteMailCallBack(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.MailDeleteStoC deleSrc = (HeroEraProto.MailDeleteStoC)comm.Object;
        // Each id is removed separately, and the panel refreshes once after all removals.
        for (int idx = 0; idx < deleSrc.mail_id.Count; idx++)
        {
            this.DeleSystemMail(deleSrc.mail_id[idx]);
        }
        CSystemEventManager.Invoke(ESystemEventType.EN_MAIL_PANEL_UPDATE_DATA, null);
    }
    //领取附件STOC
    private void GetAttachDataCallBack(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.MailGetAttachCtoS getAttachSrc = (HeroEraProto.MailGetAttachCtoS)comm.Object;
        // A positive id clears that mail's attachments locally, which lets SetMailAllSelect mark
        // it. The popup and the refresh happen for any id.
        if (getAttachSrc.mail_id > 0)
        {
            SystemMail sysMail = this.FindSystemMailByMailID(getAttachSrc.mail_id);
            sysMail.mail.mail_attach.Clear();
        }
        //刷新UI    
        UITipManager.Instance().ShowPopupsById(22002);
        CSystemEventManager.Invoke(ESystemEventType.EN_MAIL_PANEL_UPDATE_DATA, null);
    }

    ///***********************************发送删除邮件请求*********************************/
    public void SendToDeleteMail()
    {
        HeroEraProto.MailDeleteCtoS delMail = new HeroEraProto.MailDeleteCtoS();
        delMail.mail_type = 1;//删除系统邮件
        // Only mails marked for deletion are sent, and nothing is sent when none are marked. The
        // local list changes only when DeleteMailCallBack runs.
        for (int i = 0; i < this.sysMailList.Count; i++)
        {
            if (this.sysMailList[i].delMark)
            {
                delMail.mail_id.Add(this.sysMailList[i].mail.mail_id);
            }
        }
        if (delMail.mail_id.Count == 0)
        {
            return;
        }
        NetworkManager.Instance().SendMessage<HeroEraProto.MailDeleteCtoS>(delMail, (ushort)CmdMain.MAIL_SYSTEM, (ushort)MAIL_SYSTEM.DEL_MAIL_CTOS, null, default(cmd.CmdMainType), true);
    }

    //****************************发送已读邮件请求**********************************/
    public void SendToAlreadyReadMail()
    {
        HeroEraProto.MailReadCtoS alreadyMail = new HeroEraProto.MailReadCtoS();
        // Collects every unread mail in the list, not only a selected one. The local is_read flags
        // are left unchanged here.
        for (int i = 0; i < this.sysMailList.Count; i++)
        {
            if (this.sysMailList[i].mail.is_read == 0)
            {
                alreadyMail.mail_id.Add(this.sysMailList[i].mail.mail_id);
            }
        }
        if (alreadyMail.mail_id.Count == 0)
        {
            return;
        }
        alreadyMail.mail_type = 1;
        NetworkManager.Instance().SendMessage<HeroEraProto.MailReadCtoS>(alreadyMail, (ushort)CmdMain.MAIL_SYSTEM, (ushort)MAIL_SYSTEM.CTOS_READ, null);
    }

    ///***************************发送邮件请求****************************/
    public void SendToServerSendMail(HeroEraProto.MailSendCtoS sendMail)
    {
        NetworkManager.Instance().SendMessage<HeroEraProto.MailSendCtoS>(sendMail, (ushort)CmdMain.MAIL_SYSTEM, (ushort)MAIL_SYSTEM.SEND_TO_FRIEND, null);
    }
    /**************************请求系统邮件列表*************************************/
    public void RequestMailData()
    {
        // Returns without sending once a type 1 list has been received.
        if (requested)
        {
            return;
        }
        //发送的请求
        HeroEraProto.MailRequestListCtoS askMailData = new HeroEraProto.MailRequestListCtoS();
        askMailData.mail_type = 1;
        NetworkManager.Instance().SendMessage<HeroEraProto.MailRequestListCtoS>(askMailData, (ushort)CmdMain.MAIL_SYSTEM, (ushort)MAIL_SYSTEM.REQUEST_LIST, null);
    }
    /**************************领取附件***********************************/
    public void RequestGetAttachData(int mailID)
    {
        // Only the id is sent; attachments are cleared locally when GetAttachDataCallBack gets a
        // positive id.
        HeroEraProto.MailGetAttachCtoS getAttachData = new HeroEraProto.MailGetAttachCtoS();
        getAttachData.mail_id = mailID;
        //发送的请求
        NetworkManager.Instance().SendMessage<HeroEraProto.MailGetAttachCtoS>(getAttachData, (ushort)CmdMain.MAIL_SYSTEM, (ushort)MAIL_SYSTEM.TUISONG_ZHENGDONG, null);
    }
    /***************************删除系统中指定邮件**********************************/
    private void DeleSystemMail(int mailID)
    {
        for (int sysIdx = 0; sysIdx < this.sysMailList.Count; sysIdx++)
        {
            if (this.sysMailList[sysIdx].mail.mail_id == mailID)
            {
                this.sysMailList.RemoveAt(sysIdx);
            }
        }
        this.CheckMailTipCondition();
    }
    /***************************根据类型返回时间显示的字符串************************/
    public string GetMailDownTimeStr(TimeType showType, int downTimeNum)
    {
        // Each unit picks its own text template and formats the number into it. For example, HOUR
        // with 5 formats 5 into text 27007. Any other TimeType returns the empty string.
        string calStr = string.Empty;
        switch (showType)
        {
            case TimeType.MINUTE:
                calStr = string.Format(Config.Instance.GetTextById(27006), downTimeNum);
                break;
            case TimeType.HOUR:
                calStr = string.Format(Config.Instance.GetTextById(27007), downTimeNum);
                break;
            case TimeType.DAY:
                calStr = string.Format(Config.Instance.GetTextById(27008), downTimeNum);
                break;
        }
        return calStr;
    }
    //*************************设置全选或全不选邮件*********************************
    public void SetMailAllSelect(bool selectAll)
    {
        // Only mails with no attachments change their mark, so a mail still holding attachments
        // keeps whatever mark it had.
        for (int i = 0; i < this.sysMailList.Count; i++)
        {
            if (this.sysMailList[i].mail.mail_attach.Count == 0)
            {
                this.sysMailList[i].delMark = selectAll;
            }
        }
        CSystemEventManager.Invoke(ESystemEventType.EN_MAIL_CHECK_DELETE_EVENT, null);
    }
    //详见是否存在选中删除的邮件
    public bool JudgeMailHaveCheckDelete()
    {
        for (int i = 0; i < this.sysMailList.Count; i++)
        {
            if (this.sysMailList[i].delMark)
            {
                return true;
            }
        }
        return false;
    }
    //邮件数量是否满
    public bool JudgeMailIsFull()
    {
        // Full at 20 or more listed mails; expired mails dropped by UpdateMailListData do not
        // count.
        return this.sysMailList.Count >= 20 ? true : false;
    }
    //find some id's mail
    private SystemMail FindSystemMailByMailID(int mailID)
    {
        // Returns the first match, or null when the id is not in the list.
        for (int i = 0; i < this.sysMailList.Count; i++)
        {
            if (this.sysMailList[i].mail.mail_id == mailID)
            {
                return this.sysMailList[i];
            }
        }

        return null;
    }
    //判断邮件Tip是否显示
    private void CheckMailTipCondition()
    {
        bool isShow = false;
        foreach (var iter in this.sysMailList)
        {
            if (iter.mail.is_read == 0)
            {
                isShow = true;
                break;
            }
        }
    }

    private void CheckMailTipCondition(int mailNum)
    {
    }

}
