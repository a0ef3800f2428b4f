/*
 * Forwards login, payment, account and analytics calls from the game to the current Android
 * activity through the Unity Java bridge, and reads device strings back from it. Every public
 * method goes through Call or CallString, and both rely on the lazily cached Activity property, so
 * nothing has to be set up before the first call. Arguments go over in the order given, and the
 * Java method of that name must take matching types, such as String for string and int for int.
 */
using UnityEngine;

/// <summary>
/// The Android side of the SDKs (a component of Main): each call goes to the game activity's
/// method of the same name through the Java bridge.
/// </summary>
public class Android : MonoBehaviour
{
    /// <summary>
    /// Cached after the first successful lookup. While UnityPlayer reports no current activity it
    /// stays null and is looked up again on the next access.
    /// </summary>
    private AndroidJavaObject m_Activity;

    AndroidJavaObject Activity
    {
        get
        {
            if (m_Activity == null)
            {
                // The using block disposes the class handle at once; only the activity object it
                // returned is kept.
                using (AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    m_Activity = player.GetStatic<AndroidJavaObject>("currentActivity");
                }
            }
            return m_Activity;
        }
    }

    /// <summary>
    /// When there is no activity the call does nothing and raises no error. The params array
    /// becomes the Java argument list, so PayWeiXin sends four strings in the order subject, body,
    /// price, tradeNo.
    /// </summary>
    void Call(string method, params object[] args)
    {
        if (Activity != null)
        {
            Activity.Call(method, args);
        }
    }

    string CallString(string method)
    {
        // A missing activity and a null Java return both come back as an empty string, so the four
        // getters below never return null.
        return Activity == null ? string.Empty : (Activity.Call<string>(method) ?? string.Empty);
    }

    public void DoSDKLogin() { Call("DoSDKLogin"); }
    public void LoginGetAccount() { Call("LoginGetAccount"); }
    public void SendRoleToSDKServer() { Call("SendRoleToSDKServer"); }
    public void SetRoleInfo() { Call("SetRoleInfo"); }
    public void ExitGame() { Call("ExitGame"); }
    public void logOut() { Call("logOut"); }
    public void DownloadingApk(string url) { Call("DownloadingApk", url); }

    public string GetAndroidName() { return CallString("GetAndroidName"); }
    public string GetBuildModel() { return CallString("GetBuildModel"); }
    public string GetSystemVersion() { return CallString("GetSystemVersion"); }
    public string GetSimi() { return CallString("GetSimi"); }

    /// <summary>
    /// The payment calls pass prices and amounts as strings, while analytics calls below such as
    /// OnPurchase pass them as ints. The Java methods must declare the same types.
    /// </summary>
    public void PayZhiFuBao(string subject, string body, string price, string tradeNo) { Call("PayZhiFuBao", subject, body, price, tradeNo); }
    public void PayWeiXin(string subject, string body, string price, string tradeNo) { Call("PayWeiXin", subject, body, price, tradeNo); }
    public void LineGooglePay(string id, string orderId) { Call("LineGooglePay", id, orderId); }
    public void VelvaTorHW_Google(string money, string productName, string productDes, string orderId, string itemId) { Call("VelvaTorHW_Google", money, productName, productDes, orderId, itemId); }
    public void AyouPay(string orderId, string money, string productDes, string productName) { Call("AyouPay", orderId, money, productDes, productName); }
    public void VelvaTorHW_Line(string money, string productName, string productDes, string orderId) { Call("VelvaTorHW_Line", money, productName, productDes, orderId); }
    public void PayRedFinger(string money, string productName, string productDes, string orderId) { Call("PayRedFinger", money, productName, productDes, orderId); }
    public void Wan0Pay(string gameId, string serverId, string tradeNo, string subject, string body, string price) { Call("Wan0Pay", gameId, serverId, tradeNo, subject, body, price); }

    public void OnLogin(string name, string loginType, int userLev, string userVipLev, string userID, string userAreaName) { Call("OnLogin", name, loginType, userLev, userVipLev, userID, userAreaName); }
    public void UpdateUserInfo(string name, string loginType, int userLev, string userVipLev, string userID, string userAreaName) { Call("UpdateUserInfo", name, loginType, userLev, userVipLev, userID, userAreaName); }
    public void OnPurchase(int payPrice, int payValue, string orderID, string payType) { Call("OnPurchase", payPrice, payValue, orderID, payType); }
    public void OnRegister(string name, string loginType, string userID) { Call("OnRegister", name, loginType, userID); }
    public void diamondGet(string way, int itemNum) { Call("diamondGet", way, itemNum); }
    public void diamondConsumption(string itemName, int itemNum) { Call("diamondConsumption", itemName, itemNum); }
    public void getItem(string itemName, int itemNum, string itemType) { Call("getItem", itemName, itemNum, itemType); }
    public void consumptionItem(string itemName, int itemNum, string itemType) { Call("consumptionItem", itemName, itemNum, itemType); }
    public void LevelFight(string playerId, string playerName, int userLev, int id, int bSuccessful, int fight) { Call("LevelFight", playerId, playerName, userLev, id, bSuccessful, fight); }
}
