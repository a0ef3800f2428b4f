using System.Collections.Generic;
using Sellelio.Unity.Net.Client;

/// <summary>
/// The reward quiz: teams of questions (QuestionOpen table: a team's questions and reward) answered
/// in turn. RewardPassData holds the team the player is on, the question reached in it and whether
/// the quiz button shows; a finished team's reward is claimed from the server, which moves the
/// player to the next team.
/// </summary>
public class RewardQuestionManage : MonoSingleton<RewardQuestionManage>
{
    private const ushort ACTIVITY = (ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY;

    private RewardData m_RewardPassData = new RewardData();
    private List<RewardOpen> m_RewardOpenList;
    private Dictionary<int, RewardQuestionData> m_TitleDictionary;

    protected override void Init()
    {
        base.Init();
        NetworkManager.Instance().RegistMessageEventHandle(ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_REQ_QUESTIONS_INFO, ROOTSYSTEM_SC_REQ_QUESTIONS_INFO);
        NetworkManager.Instance().RegistMessageEventHandle(ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_FECTH_QUESTIONS_LEVAWARD, ROOTSYSTEM_SC_FECTH_QUESTIONS_LEVAWARD);
        ROOTSYSTEM_CS_REQ_QUESTIONS_INFO();
    }

    public RewardData RewardPassData
    {
        get { return m_RewardPassData; }
    }

    /// <summary>
    /// Every team of the QuestionOpen table, in table order.
    /// </summary>
    public List<RewardOpen> RewardOpenList
    {
        get
        {
            if (m_RewardOpenList == null)
            {
                m_RewardOpenList = new List<RewardOpen>();
                foreach (Property row in Config.instance.GetTable(Config.Table.QuestionOpen).Values)
                {
                    m_RewardOpenList.Add(new RewardOpen(row));
                }
            }
            return m_RewardOpenList;
        }
    }

    public RewardOpen GetTeam(int TeamId)
    {
        return RewardOpenList.Find(x => x.Id == TeamId);
    }

    public RewardQuestionData GetTitle(int Id)
    {
        if (m_TitleDictionary == null)
        {
            m_TitleDictionary = new Dictionary<int, RewardQuestionData>();
            foreach (KeyValuePair<int, Property> row in Config.instance.GetTable(Config.Table.Question))
            {
                m_TitleDictionary[row.Key] = new RewardQuestionData(row.Value);
            }
        }
        RewardQuestionData data = null;
        m_TitleDictionary.TryGetValue(Id, out data);
        return data;
    }

    public void ROOTSYSTEM_CS_REQ_QUESTIONS_INFO()
    {
        NetworkManager.Instance().SendMessage(ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_REQ_QUESTIONS_INFO);
    }

    /// <summary>
    /// Claims the reward of team Id, whose questions were all answered.
    /// </summary>
    public void ROOTSYSTEM_CS_FECTH_QUESTIONS_LEVAWARD(int Id)
    {
        HeroEraProto.ReqQuestionsInfoMsg msg = new HeroEraProto.ReqQuestionsInfoMsg();
        msg.team_id = Id;
        NetworkManager.Instance().SendMessage(msg, ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_FECTH_QUESTIONS_LEVAWARD);
    }

    private void ROOTSYSTEM_SC_REQ_QUESTIONS_INFO(ProtobufCommand comm)
    {
        HeroEraProto.ReqQuestionsInfoMsg msg = (HeroEraProto.ReqQuestionsInfoMsg)comm.Object;
        m_RewardPassData.TeamId = msg.team_id;
        m_RewardPassData.Index = 0;
        m_RewardPassData.IsShowBtn = msg.is_show;
        CSystemEventManager.Trigger(ESystemEventType.UpdataRewardQuestionBtn, m_RewardPassData.IsShowBtn);
    }

    private void ROOTSYSTEM_SC_FECTH_QUESTIONS_LEVAWARD(ProtobufCommand comm)
    {
        HeroEraProto.RetQuestionsAwardMsg msg = (HeroEraProto.RetQuestionsAwardMsg)comm.Object;
        if (msg.retcode != 0)
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(msg.retcode), 3f, 0);
            return;
        }
        m_RewardPassData.TeamId = msg.team_id;
        m_RewardPassData.Index = 0;
        // Past the last team there is nothing left to answer.
        m_RewardPassData.IsShowBtn = msg.team_id <= RewardOpenList.Count;
        CSystemEventManager.Trigger(ESystemEventType.UpdataRewardQuestionBtn, m_RewardPassData.IsShowBtn);
    }
}
