using System.Collections;
using UnityEngine;

/// <summary>
/// The announcement window: opened with the announcement's address, it shows the text served there.
/// </summary>
public class NoticePanel : UIWin
{
    UILabel NoticeText;

    protected override void OnInit()
    {
        base.OnInit();
        UIEventListener.Get(transform.Find("CloseBtn").gameObject).onClick = (go) =>
        {
            UIManager.Instance().CloseWindow(WinID.NoticePanel);
        };

        NoticeText = transform.Find("ScrollView/Label").GetComponent<UILabel>();
    }

    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        StartCoroutine(RequestNotice((string)args[0]));
    }

    IEnumerator RequestNotice(string address)
    {
        WWW www = new WWW(address);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            NoticeText.text = www.text;
        }
    }
}
