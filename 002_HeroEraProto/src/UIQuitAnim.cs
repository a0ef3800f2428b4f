/*
 * A window whose Close child button closes it through UIManager.
 */
using UnityEngine;

public class UIQuitAnim : UIWin
{
    protected override void OnInit()
    {
        base.OnInit();
        InitItem();
    }
    void InitItem()
    {
        // The Close child must exist, otherwise .gameObject throws.
        GameObject quitBtn = transform.Find("Close").gameObject;
        UIEventListener.Get(quitBtn).onClick = OnQuitAnim;
    }

    void OnQuitAnim(GameObject go)
    {
        UIManager.Instance().CloseWindow(ID);
    }
    protected override void OnOpen(object[] args)
    {
    }
}
