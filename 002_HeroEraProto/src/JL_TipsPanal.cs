/*
 * Wires the Confirm and Cancel buttons under BG to handlers that each subscribe one logging
 * callback to JL_TipsManage's event, raise it, then unsubscribe at once.
 */
using UnityEngine;

public class JL_TipsPanal : MonoBehaviour
{

    private void Start()
    {
        UIEventListener.Get(transform.Find("BG/ConfirmButtom").gameObject).onClick = OnClick_Confirm;
        UIEventListener.Get(transform.Find("BG/CancelButtom").gameObject).onClick = OnClick_Cancel;
    }

    void OnClick_Confirm(GameObject obj)
    {
        // Unsubscribing straight after the raise stops callbacks from piling up over repeated
        // clicks; with the argument 10 this one logs 10 * 10 = 100.
        JL_TipsManage.OnClickBack += ReturnValue;
        JL_TipsManage.UpdataEvent();
        JL_TipsManage.OnClickBack -= ReturnValue;
    }

    void OnClick_Cancel(GameObject obj)
    {
        JL_TipsManage.OnClickBack += ReturnValue1;
        // With the argument 10 the cancel callback logs 10 + 10 = 20.
        JL_TipsManage.UpdataEvent();
        JL_TipsManage.OnClickBack -= ReturnValue1;
    }

    int ReturnValue(int a)
    {
        Logger.LogError("确认" + a * 10);
        return 1;
    }

    int ReturnValue1(int b)
    {
        Logger.LogError("取消" + (b + 10));
        return 1;
    }
}
