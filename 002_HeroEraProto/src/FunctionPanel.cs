/*
 * Steps through the newly unlocked functions listed in a config row passed to OnOpen, showing each
 * one's icon, name and description. Each press of the enter button shows the next one, and the
 * press after the last closes the window.
 */
using UnityEngine;

public class FunctionPanel : UIWin
{
    int[] OpenId;
    int NowOpenIndex;
    Property m_Config;
    protected override void OnInit()
    {
        base.OnInit();

        transform.Find("EnterBtn/Lable").GetComponent<UILabel>().text = Config.instance.GetTextById(48545);

        UIEventListener.Get(transform.Find("EnterBtn").gameObject).onClick = (go) =>
        {
            //转发功能开放NowOpenIndex
            NowOpenIndex++;         
            // With UnlockSystem of length 3, presses move to 1 and 2, and the third press reaches
            // 3 and closes.
            if (NowOpenIndex < OpenId.Length)
            {
                ShowFunction(NowOpenIndex);
            }
            else
            {
                // Reset here because OnOpen shows entry 0 without resetting the index, so the next
                // opening starts counting from 0 again.
                NowOpenIndex = 0;
                UIManager.Instance().CloseWindow(WinID.FunctionPanel);
            }
        };
    }

    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        // args[0] must be the Property row; a missing or different argument throws here.
        m_Config = (Property)args[0];
        OpenId = new int[m_Config.GetProperty<int[]>(PID.UnlockSystem).Length];
        OpenId = m_Config.GetProperty<int[]>(PID.UnlockSystem);

        ShowFunction(0);
    }
    protected override void OnClose()
    {
        base.OnClose();
    }

    void ShowFunction(int index)
    {
        //FuncID根据配置需求展示。
        int FuncID = m_Config.GetProperty<int[]>(PID.UnlockSystem)[index];
        Property property = global::Config.Instance.GetRow(Config.Table.Upgrade_Prompt, FuncID);

        transform.Find("BuildIcon").GetComponent<UISprite>().spriteName = property.GetProperty<string>(PID.Icon, "Null");

        transform.Find("BuildName").GetComponent<UILabel>().text = property.GetProperty<string>(PID.Name, "Null");
        transform.Find("Description").GetComponent<UILabel>().text = property.GetProperty<string>(PID.Description, "Null");
    }
}
