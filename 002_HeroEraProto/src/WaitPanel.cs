/*
 * Shows a waiting panel opened with an int id: a nonzero id shows that tip text, while id 0 hides
 * the tip and closes the panel itself after 16 seconds. A JL_ShowWait event also closes it while
 * open.
 */
using UnityEngine;
using System.Collections;

public class WaitPanel : UIWin {

    private UILabel m_Tips;

    protected override void OnInit()
    {
        base.OnInit();

        m_Tips = transform.Find("Tips").GetComponent<UILabel>();
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);

        // args[0] must be a boxed int, or this cast throws.
        int id = (int)args[0];

        CSystemEventManager.AddEventListener(ESystemEventType.JL_ShowWait, SetShow);

        m_Tips.gameObject.SetActive(id != 0);

        if (id == 0)
        {
            StartCoroutine(ClosePanal());
        }
        else
        {
            m_Tips.text = Config.instance.GetTipsTextById(id);
        }
    }

    IEnumerator ClosePanal()
    {
        yield return new WaitForSeconds(16);

        SetShow();
    }

    protected override void OnClose()
    {
        base.OnClose();

        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_ShowWait, SetShow);
    }

    void SetShow()
    {
        UIManager.Instance().CloseWindow(WinID.WaitPanel);
    }
}
