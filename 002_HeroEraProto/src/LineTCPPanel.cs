/*
 * Confirmation dialog for a login: the right button closes the window and starts LineManage's
 * LineLogin for type 0 or Main's GuestLogin for type 1, with any other type only closing it, and
 * the left button just closes it.
 */
using UnityEngine;

public class LineTCPPanel : UIWin 
{
    private Transform m_OkBtn;
    private Transform m_NoBtn;

    private int LoginType;


    protected override void OnInit()
    {
        m_OkBtn = transform.Find("RightBtn");
        m_NoBtn = transform.Find("LeftBtn");

        UIEventListener.Get(m_OkBtn.gameObject).onClick = delegate(GameObject obj)
        {
            UIManager.Instance().CloseWindow(WinID.LineTCPPanel, null);

            if (LoginType == 0)
            {
                MonoSingleton<LineManage>.instance.LineLogin();
            }
            else if (LoginType == 1)
            {
                Main.instance.GuestLogin();
            }
        };
        UIEventListener.Get(m_NoBtn.gameObject).onClick = delegate(GameObject obj)
        {
            UIManager.Instance().CloseWindow(WinID.LineTCPPanel, null);
        };
    }

    protected override void OnOpen(object[] args)
    {
        if (args.Length > 0)
        {
            // args[0] must be a boxed int; with no arguments the previous LoginType, initially 0,
            // is kept.
            LoginType = (int)args[0];
        }

        base.OnOpen(args);
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
}
