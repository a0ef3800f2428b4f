/*
 * A window type whose init, open and close steps only defer to UIWin.
 */
using UnityEngine;

public class UIShop_6 : UIWin
{

    protected override void OnInit() 
    {
        base.OnInit();
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
}
