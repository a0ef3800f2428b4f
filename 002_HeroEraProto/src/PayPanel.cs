/*
 * Shows a payment choice window with ZhiFuBao, WeiXin and close buttons. While open, it listens
 * for the PayInfo event and stores the order subject, body, price and trade number that the event
 * carries. Either payment button closes the window and, only on Android, passes the stored values
 * to Main's matching pay call.
 */
using UnityEngine;

public class PayPanel : UIWin
{
    private Transform ZhiFuBao;
    private Transform WeiXin;
    private Transform close;

    /// <summary>
    /// Order details written by PayInfo; they stay empty strings if no PayInfo event arrives after
    /// OnOpen subscribes.
    /// </summary>
    private string subject = string.Empty;
    private string body = string.Empty;
    private string price = string.Empty;
    private string trade_no = string.Empty;

    protected override void OnInit()
    {
        base.OnInit();
        ZhiFuBao = transform.Find("ZFBBtn");
        WeiXin = transform.Find("WXBtn");
        close = transform.Find("ColseButton");

        UIEventListener.Get(ZhiFuBao.gameObject).onClick = delegate (GameObject go)
        {
            UIManager.Instance().CloseWindow(WinID.PayPanel);
            // The window closes before the platform check, so on other platforms the button only
            // closes it.
            if (Application.platform == RuntimePlatform.Android)
            {
                Main.instance.PayZhiFuBao(subject, body, price, trade_no);
                
            }
        };
        UIEventListener.Get(WeiXin.gameObject).onClick = delegate (GameObject go)
        {
            UIManager.Instance().CloseWindow(WinID.PayPanel);
            if (Application.platform == RuntimePlatform.Android)
            {
                Main.instance.PayWeiXin(subject, body, price, trade_no);
            }
        };
        UIEventListener.Get(close.gameObject).onClick = delegate (GameObject go)
        {
            UIManager.Instance().CloseWindow(WinID.PayPanel);
        };
    }

    protected override void OnClose()
    {
        // Unsubscribes, so a later PayInfo no longer writes into the closed window.
        CSystemEventManager.RemoveEventListener<string, string, string, string>(ESystemEventType.PayInfo, PayInfo);
        base.OnClose();
    }

    protected override void OnOpen(object[] args)
    {
        CSystemEventManager.AddEventListener<string, string, string, string>(ESystemEventType.PayInfo, PayInfo);
        base.OnOpen(args);
    }

    private void PayInfo(string subject, string body, string price, string trade_no)
    {
        this.subject = subject;
        this.body = body;
        this.price = price;
        this.trade_no = trade_no;
    }

}
