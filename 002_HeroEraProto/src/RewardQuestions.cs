/*
 * Runs a prize quiz: shows one question with three answers from the current question group, checks
 * a click against the correct answer and, once every question in the group is answered, shows a
 * reward popup. Progress lives in RewardQuestionManage.RewardPassData, whose TeamId picks the
 * group and whose Index picks the question within it. A correct click advances Index and, half a
 * second later, triggers UpdateQuestionTypes. This panel listens to that event while open and
 * redraws through UpdteAewardQuestion.
 */
using System;
using UnityEngine;

public class RewardQuestions : UIWin
{
    
    private Transform m_MainContainer;
    private Transform m_TitleName;
    private Transform m_Qcontent;
    private Transform[] m_Acontent = new Transform[3];
    private Transform m_Close_Button;
    private Transform m_AnswerEnd;

    /// <summary>
    /// Slot of the last wrong click, read by ShowWicon when the delayed call fires.
    /// </summary>
    private int BtnIndex;
    /// <summary>
    /// Recomputed on each click; true only when no right or wrong icon is showing.
    /// </summary>
    private bool m_canOnclik;

    protected override void OnInit()
    {
        m_MainContainer = transform.Find("MainContainer");
        //活动题目进度标题
        m_MainContainer.Find("Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48681);

        for (int i = 0; i < m_Acontent.Length; i++)
            m_Acontent[i] = m_MainContainer.Find("Acontent" + (i + 1));

        m_TitleName = m_MainContainer.Find("Title/TitleName");
        m_Qcontent = m_MainContainer.Find("BoxQuestions/Qcontent");
        m_Close_Button = transform.Find("Close_Button");
        m_AnswerEnd = transform.Find("AnswerEnd");
        //完成答题
        m_AnswerEnd.Find("BG/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(48680);
        //分享或者邮件发送至邮箱查收
        m_AnswerEnd.Find("BG/Content").GetComponent<UILabel>().text = Config.instance.GetTextById(48761);
        UIEventListener.Get(m_Close_Button.gameObject).onClick = delegate(GameObject obj)
        {
            UIManager.Instance().CloseWindow(WinID.RewardQuestions);
        };

        base.OnInit();
    }

    protected override void OnOpen(params object[] args)
    {
        UpdteAewardQuestion();
        // The panel is filled before it subscribes; after that, the event drives each redraw.
        CSystemEventManager.AddEventListener(ESystemEventType.UpdateQuestionTypes, UpdteAewardQuestion);
        base.OnOpen(args);
    }


    protected override void OnClose()
    {

        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateQuestionTypes, UpdteAewardQuestion);
        base.OnClose();
    }

    public void UpdteAewardQuestion()
    {
        //打完本轮的题目
        if (MonoSingleton<RewardQuestionManage>.instance.RewardPassData.TeamId > MonoSingleton<RewardQuestionManage>.instance.RewardOpenList.Count)
        {
            // A TeamId past the last group means every group is done, so the panel is left as it
            // is.
            return;
        }
        RewardOpen rewardTeam = MonoSingleton<RewardQuestionManage>.instance.GetTeam(MonoSingleton<RewardQuestionManage>.instance.RewardPassData.TeamId);
        int[] titleData = null;

        for (int i = 0; i < m_Acontent.Length; i++)
        {
            // Each redraw hides both icons on all three answers and sets the wrong icon's alpha
            // back to 1 with a zero-length tween.
            m_Acontent[i].Find("BoxContent/Ricon").gameObject.SetActive(false);
            m_Acontent[i].Find("BoxContent/Wicon").gameObject.SetActive(false);
            TweenAlpha.Begin(m_Acontent[i].Find("BoxContent/Wicon").gameObject, 0, 1);
        }
        
        // The group's TeamId field is the array of question ids, indexed by RewardPassData.Index.
        titleData = rewardTeam.TeamId;

        RewardQuestionData TitleData = null;
        //保证数组没有访问越界
        if (MonoSingleton<RewardQuestionManage>.instance.RewardPassData.Index < titleData.Length)
        {
            TitleData = MonoSingleton<RewardQuestionManage>.instance.GetTitle(titleData[MonoSingleton<RewardQuestionManage>.instance.RewardPassData.Index]);
        }
        else
        {
            // An Index at or past the array length means the group is finished, so the reward
            // popup is shown instead of a question.
            UpdateRewardPanel(rewardTeam);
            return;
        }

        m_Qcontent.GetComponent<UILabel>().text = TitleData.Question;
        m_Qcontent.GetComponent<UILabel>().ProcessText();
        Debug.LogError("有奖问答题目" + TitleData.Question);
        for (int i = 0; i < m_Acontent.Length; i++)
        {
            // Copy of i for the click closure; a for loop's variable is shared, so capturing i
            // would give every handler the final value.
            int Pos = i;
            m_Acontent[i].GetComponent<UILabel>().text = TitleData.Answer[i];
            // Assigning onClick replaces the previous handler, so redraws do not stack handlers.
            UIEventListener.Get(m_Acontent[Pos].Find("BoxContent").gameObject).onClick = delegate(GameObject obj)
            {
                int count = 0;
                for (int k = 0; k < m_Acontent.Length; k++)
                {
                    // Clicks are ignored while any wrong or right icon is showing, which blocks
                    // input during the one-second penalty and the half-second pause.
                    if (!m_Acontent[k].Find("BoxContent/Wicon").gameObject.activeSelf && !m_Acontent[k].Find("BoxContent/Ricon").gameObject.activeSelf)
                    {
                        count++;
                    }
                }
                m_canOnclik = false;
                if (count >= 3)
                    m_canOnclik = true;
                //判断是不是正确
                if (m_canOnclik)
                {
                    // CorrectAnswer is 1-based: clicking the first answer (Pos 0) is right when
                    // CorrectAnswer is 1.
                    if (Pos + 1 == TitleData.CorrectAnswer)
                    {
                        // Index advances at once; the redraw that reads it runs after the delay.
                        MonoSingleton<RewardQuestionManage>.instance.RewardPassData.Index += 1;
                        m_Acontent[Pos].Find("BoxContent/Ricon").gameObject.SetActive(true);
                        // Half-second pause keeps the right icon visible before the question
                        // changes; clicks during it are blocked.
                        Invoke("UpdateQuestion", 0.5f);
                    }
                    else
                    {
                        m_Acontent[Pos].Find("BoxContent/Wicon").gameObject.SetActive(true);
                        BtnIndex = Pos;
                        // Invoke calls by method name, so renaming ShowWicon or UpdateQuestion
                        // leaves these delayed calls with no target.
                        Invoke("ShowWicon", 1);
                    }
                }
            };
        }
    }

    public void UpdateRewardPanel(RewardOpen data)
    {
        m_AnswerEnd.gameObject.SetActive(true);
        // Two reward slots, BG/ItemGrid1 and BG/ItemGrid2; each Reward entry holds an item id at
        // [0] and a count at [1].
        Transform[] tsfm = new Transform[2];
        for (int i = 0; i < tsfm.Length; i++)
        {
            tsfm[i] = m_AnswerEnd.Find("BG/ItemGrid" + (i + 1));
        }
        if (data.Reward != null)
        {
            for (int i = 0; i < data.Reward.Count; i++)
            {
                BaseItem item = MonoSingleton<ShopDataManager>.instance.GetItemData(data.Reward[i][0]);
                tsfm[i].GetComponent<UISprite>().spriteName = item.ItemIcon;
                // The frame sprite name is ItemBottom followed by ItemQuality.
                tsfm[i].Find("Bottom").GetComponent<UISprite>().spriteName = (item.ItemBottom + item.ItemQuality);
                tsfm[i].Find("Num").GetComponent<UILabel>().text = data.Reward[i][1].ToString();
            }
        }
        
        UIEventListener.Get(m_AnswerEnd.Find("Close_Button").gameObject).onClick = delegate(GameObject obj)
        {
            // Closing only hides the popup and claims nothing.
            m_AnswerEnd.gameObject.SetActive(false);
        };
        //领取
        m_AnswerEnd.Find("BG/ReceiveButton/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48545);
        UIEventListener.Get(m_AnswerEnd.Find("BG/ReceiveButton").gameObject).onClick = delegate(GameObject obj)
        {
            m_AnswerEnd.gameObject.SetActive(false);
            // The popup is hidden before the claim request is sent with the group's Id.
            MonoSingleton<RewardQuestionManage>.instance.ROOTSYSTEM_CS_FECTH_QUESTIONS_LEVAWARD(data.Id);
        };
    }

    public void UpdateQuestion()
    {
        CSystemEventManager.Trigger(ESystemEventType.UpdateQuestionTypes);
    }

    public void ShowWicon()
    {
        // Hides the wrong icon after the one-second delay, which lets the answers take clicks
        // again.
        m_Acontent[BtnIndex].Find("BoxContent/Wicon").gameObject.SetActive(false);
        TweenAlpha.Begin(m_Acontent[BtnIndex].Find("BoxContent/Wicon").gameObject, 0, 1);
    }
}
