/*
 * Builds one quiz question from a config row: its ID, question text, three answer strings in
 * order, and the correct-answer number.
 */
using System.Collections.Generic;
using DataManage;

public class RewardQuestionData
{
    private int m_Id;
    private string m_Question;
    private int m_CorrectAnswer;
    private List<string> m_Answer = new List<string>();

    public RewardQuestionData(Property data)
    {
        // With null data it only logs a message, leaving Id 0, Question null, CorrectAnswer 0 and
        // Answer empty.
        if (data != null)
        {
            m_Answer.Clear();
            Id = data.GetProperty<int>(PID.Id);
            Question = data.GetProperty<string>(PID.Question);
            // Answers are added in column order, so Answer[0] is Answer1 and Answer[2] is Answer3.
            m_Answer.Add(data.GetProperty<string>(PID.Answer1));
            m_Answer.Add(data.GetProperty<string>(PID.Answer2));
            m_Answer.Add(data.GetProperty<string>(PID.Answer3));
            CorrectAnswer = data.GetProperty<int>(PID.CorrectAnswer);
        }
        else
            Logger.Log("问答题目配表错误");
    }

    public int Id
    {
        get { return m_Id; }
        set { m_Id = value; }
    }
    public string Question
    {
        get { return m_Question; }
        set { m_Question = value; }
    }
    public int CorrectAnswer
    {
        get { return m_CorrectAnswer; }
        set { m_CorrectAnswer = value; }
    }
    public List<string> Answer
    {
        get { return m_Answer; }
        set { m_Answer = value; }
    }
}
