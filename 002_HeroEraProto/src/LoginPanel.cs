/*
 * Login window that binds its name and password inputs in OnInit and, when isPublish is false,
 * prefills them from the stored account in OnOpen. The confirm button copies the typed values back
 * into that account record.
 */
using UnityEngine;

public class LoginPanel : UIWin
{
    public UIInput userName;
    public UIInput passWord;
    public Transform confirmBtn;

    protected override void OnOpen(object[] args)
    {
        if (!MonoSingleton<LoginDataManager>.instance.isPublish)
        {
            // The label text is set only for a non-empty name, while both input values are copied
            // every time.
            if (!string.IsNullOrEmpty(MonoSingleton<LoginDataManager>.instance.account.name))
            {
                userName.label.text = MonoSingleton<LoginDataManager>.instance.account.name;
            }
            userName.value = MonoSingleton<LoginDataManager>.instance.account.name;
            passWord.value = MonoSingleton<LoginDataManager>.instance.account.pwd;
		}
        base.OnOpen(args);
    }
    protected override void OnClose()
    {
        base.OnClose();
    }
    protected override void OnInit()
    {
        userName = transform.Find("Layer/UserName").GetComponent<UIInput>();
        passWord = transform.Find("Layer/PassWord").GetComponent<UIInput>();
        confirmBtn = transform.Find("Layer/ConfirmBtn");
        
        UIEventListener.Get(confirmBtn.gameObject).onClick = ConnectLoginServer;
        
        base.OnInit();
    }

    private void ConnectLoginServer(GameObject go)
    {
        // An empty name only logs an error and leaves the account unchanged; the password is
        // stored without any check.
        if (!string.IsNullOrEmpty(userName.value))
        {
            MonoSingleton<LoginDataManager>.instance.account.name = userName.value;
            MonoSingleton<LoginDataManager>.instance.account.pwd = passWord.value;
        }
        else
        {
            Logger.LogError("用户名不能为空");
        }
    }
}
