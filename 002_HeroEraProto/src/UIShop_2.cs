/*
 * A shop window that clears PvpDataManager's IsStairPrompt flag on open and fires
 * UpdateStairRewardPrompt on close.
 */
using UnityEngine;

public class UIShop_2 : UIWin
{

    protected override void OnInit() 
    {
        base.OnInit();
        
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);

        MonoSingleton<PvpDataManager>.instance.IsStairPrompt = false;
    }

    protected override void OnClose()
    {
        // The event fires before base.OnClose runs.
        CSystemEventManager.Trigger(ESystemEventType.UpdateStairRewardPrompt);
        base.OnClose();
    }

  
	
}
