using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The broadcast of server messages (on the UIManager): ShowBoardcast queues a message to be shown
/// so many times; each showing is a floating tip of ShowTime seconds, one after another.
/// </summary>
public class UITipBroadcast : MonoBehaviour
{
    public const float ShowTime = 3f;

    private Queue<string> m_Queue = new Queue<string>();
    private float m_NextTime = 0f;

    public static UITipBroadcast Instance()
    {
        UIManager manager = UIManager.Instance();
        return manager == null ? null : manager.GetComponent<UITipBroadcast>();
    }

    public void ShowBoardcast(string content, int times)
    {
        for (int i = 0; i < times; i++)
        {
            m_Queue.Enqueue(content);
        }
    }

    void Update()
    {
        if (m_Queue.Count == 0 || Time.time < m_NextTime)
        {
            return;
        }
        UITipManager.Instance().ShowText(m_Queue.Dequeue(), ShowTime);
        m_NextTime = Time.time + ShowTime;
    }
}
