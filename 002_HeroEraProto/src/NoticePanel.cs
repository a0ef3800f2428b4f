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
        MonoSingleton<ServerManager>.instance.GetAnnoceInfo((string)args[0], text => NoticeText.text = text);
    }
}
