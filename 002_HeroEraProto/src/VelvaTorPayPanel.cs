/*
 * A payment-method picker window. OnOpen shows the buttons that fit the active SDK and stores five
 * order values from its arguments. The click handlers, registered once in OnInit, close the window
 * and hand those stored values to the chosen payment path. Handlers read the fields at click time,
 * so they use whatever the latest OnOpen stored.
 */
using System;
using UnityEngine;

public class VelvaTorPayPanel : UIWin
{
    private string subject = string.Empty;
    private string body = string.Empty;
    private string price = string.Empty;
    private string trade_no = string.Empty;
    private string item_Id = string.Empty;

    protected override void OnInit()
    {
        base.OnInit();

        UIEventListener.Get(transform.Find("ColseButton").gameObject).onClick = delegate (GameObject go)
        {
            UIManager.Instance().CloseWindow(WinID.VelvaTorPayPanel, null);
        };
        // Title and body text come from config text ids.
        transform.Find("Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48915);
        transform.Find("Content").GetComponent<UILabel>().text = Config.instance.GetTextById(48916);

        UIEventListener.Get(transform.Find("GoogleBtn").gameObject).onClick = delegate (GameObject go)
        {
            UIManager.Instance().CloseWindow(WinID.VelvaTorPayPanel, null);
            // The Google path depends on the SDK type. Under any other SDK type the button only
            // closes the window.
            if (Main.Instance().SDK_Type == SDKType.SDK_Line)
            {
                Main.instance.LineGooglePay(item_Id, trade_no);
            }
            else if (Main.Instance().SDK_Type == SDKType.SDK_Android_VelvaTor)
            {
                Main.instance.PayVelvaTorHW_Google(price, subject, body, trade_no, item_Id);
            }
        };

        UIEventListener.Get(transform.Find("LINEBtn").gameObject).onClick = delegate (GameObject go)
        {
            UIManager.Instance().CloseWindow(WinID.VelvaTorPayPanel, null);
            Main.instance.PayVelvaTorHW_Line(price, subject, body, trade_no);
        };

        UIEventListener.Get(transform.Find("MyCard").gameObject).onClick = delegate (GameObject go)
        {
            UIManager.Instance().CloseWindow(WinID.VelvaTorPayPanel, null);
            // Each value is percent-escaped so that spaces, "&" or "=" cannot break the query
            // string. For example, "Gold & Gems" becomes "Gold%20%26%20Gems".
            string url = "http://payment.example/index.php?m=&c=Index&action=getsign&Amount=" + Uri.EscapeDataString(price)
                + "&ProductName=" + Uri.EscapeDataString(subject)
                + "&CustomerId=" + Uri.EscapeDataString(CPlayerDataManger.instance.AttributeData.Id.ToString())
                + "&Orderid=" + Uri.EscapeDataString(trade_no);
            Debug.LogError(url);

            // In the Windows editor the URL opens in the system browser. Elsewhere it is passed as
            // the only argument to the PayIosAiBei window.
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                Application.OpenURL(url);    
            }
            else
            {
                UIManager.Instance().OpenWindow(WinID.PayIosAiBei, null, new System.Object[1] { url });
            }
        };

    }
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // Both optional buttons are hidden first, so a reopen under a different SDK type shows
        // only the matching one.
        transform.Find("LINEBtn").gameObject.SetActive(false);
        transform.Find("MyCard").gameObject.SetActive(false);
        if (Main.Instance().SDK_Type == SDKType.SDK_Line)
        {
            transform.Find("MyCard").gameObject.SetActive(true);
        }
        else if (Main.Instance().SDK_Type == SDKType.SDK_Android_VelvaTor)
        {
            transform.Find("LINEBtn").gameObject.SetActive(true);
        }

        // Expected order: price, subject, body, trade number, item id. Any other count closes the
        // window and leaves the fields from the previous open unchanged.
        if (args.Length == 5)
        {
            price = args[0].ToString();
            subject = args[1].ToString();
            body = args[2].ToString();
            trade_no = args[3].ToString();
            item_Id = args[4].ToString();
        }
        else
        {
            UIManager.Instance().CloseWindow(WinID.VelvaTorPayPanel, null);
        }
         
    }
}
