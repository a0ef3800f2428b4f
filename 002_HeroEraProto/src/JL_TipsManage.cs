/*
 * Holds a static event that UpdataEvent raises with the argument 10, if anything is subscribed at
 * that moment.
 */
using UnityEngine;

public class JL_TipsManage : NoSingleton<JL_TipsManage> 
{
    public delegate int OnClickBackEventHandler<T>(T ars);

    public static event OnClickBackEventHandler<int> OnClickBack;

    protected override void Init()
    {
        base.Init();
    }

    public static void UpdataEvent()
    {
        if (OnClickBack != null)
        {
            OnClickBack(10);
        }
    }
}
