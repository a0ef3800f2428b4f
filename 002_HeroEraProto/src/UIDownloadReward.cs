using System;
using UnityEngine;

/// <summary>
/// Offers the reward for downloading the full package: its download button closes the window and
/// starts OnDownload; its close button only closes it.
/// </summary>
public class UIDownloadReward : UIWin
{
    public Action OnDownload;

    protected override void OnInit()
    {
        UIEventListener.Get(transform.Find("BtnDownload").gameObject).onClick = delegate (GameObject go)
        {
            UIManager.Instance().CloseWindow(ID);
            if (OnDownload != null)
            {
                OnDownload();
            }
        };
        UIEventListener.Get(transform.Find("BtnClose").gameObject).onClick = delegate (GameObject go)
        {
            UIManager.Instance().CloseWindow(ID);
        };
    }
}
