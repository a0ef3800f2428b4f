/*
 * The QQ and WeChat login methods are empty, and IsInstallWX always returns false.
 */
using UnityEngine;

public class ITenceWxLogin  :MonoBehaviour{
    public void InitLoginQQ()
    {
    }

    public void LoginQQ()
    { 
    }


    public void WXLogin()
    { 
    }

    public bool IsInstallWX()
    {
        return false;
    }
   
}
