using UnityEngine;

/// <summary>
/// The base of an item inside a window (a list row, a tab): Init runs OnInit once, Open shows it
/// with its arguments (OnOpen), Close hides it (OnClose).
/// </summary>
public class WinItem : MonoBehaviour
{
    private bool m_Inited = false;

    public void Init()
    {
        if (m_Inited)
        {
            return;
        }
        m_Inited = true;
        OnInit();
    }

    public void Open(params object[] args)
    {
        Init();
        gameObject.SetActive(true);
        OnOpen(args);
    }

    public void Close()
    {
        OnClose();
        gameObject.SetActive(false);
    }

    protected virtual void OnInit()
    {
    }

    protected virtual void OnOpen(params object[] args)
    {
    }

    protected virtual void OnClose()
    {
    }
}
