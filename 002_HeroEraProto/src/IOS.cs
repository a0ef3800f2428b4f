using UnityEngine;

/// <summary>
/// The iOS side of the SDKs. Its native part is only linked into an iPhone build; elsewhere the
/// calls do nothing: no guest sign-in happens and no purchase is made.
/// </summary>
public static class IOS
{
    public static void GuestLogin()
    {
        Logger.Log("IOS.GuestLogin: no native SDK on {0}", Application.platform);
    }

    public static void lineGooglePay(string id)
    {
        Logger.Log("IOS.lineGooglePay {0}: no native SDK on {1}", id, Application.platform);
    }

    public static string GetIphoneName()
    {
        return string.Empty;
    }
}
