/*
 * Connects Unity to native iOS in-app purchase code through extern functions and reports finished
 * purchases to a payment server. InitIAP sets up the native side, and IosIAPPay starts a purchase.
 * The callback methods take the receipt as a string and build a JSON body from account, server and
 * line data. They sign that body with UserMd5 and send it synchronously through PostJsonData.
 * SucessCallBack passes the server's reply back to native code, while YKSucessCallBack sends the
 * same request and discards the reply.
 */
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;

public class IAPInterface : MonoBehaviour
{
    [DllImport("__Internal")]
    public static extern void IosProduct(string identifier);
    [DllImport("__Internal")]
    public static extern void InitIAPManager();
    [DllImport("__Internal")]
    public static extern bool IsProductAvailable();
    [DllImport("__Internal")]
    public static extern void IosPaySucceed();

    [DllImport("__Internal")]
    public static extern void IosPaySucceed0();

    [DllImport("__Internal")]
    public static extern void IosPaySucceed1();

    [DllImport("__Internal")]
    public static extern void IosPaySucceed2();
    [DllImport("__Internal")]
    public static extern void IosPaySucceed3();
    /// <summary>
    /// Returns before IosProduct when IsProductAvailable reports false, so a purchase is only
    /// started after that native check passes.
    /// </summary>
    public void IosIAPPay(string identifier)
    {
        if (!IsProductAvailable())
        {
            Debug.Log("ios不支持iap支付");
            return;
        }

        IosProduct(identifier);
    }
    public void InitIAP()
    {
        InitIAPManager();
    }
	
	/// <summary>
	/// Posts the same signed body as SucessCallBack, but every reply case is empty, so no native
	/// function runs afterwards. The empty catch ends the method quietly if any step throws, such
	/// as a missing singleton.
	/// </summary>
	public void YKSucessCallBack(string msg)
	{
		Debug.Log("购买成功，通知服务器发货吧"+msg.Length);
		
		try
        {
            int user_id = MonoSingleton<LoginDataManager>.instance.accountEntity.Id;
            int server_id = MonoSingleton<ServerManager>.instance.LastServer.ID;
            string user_name = MonoSingleton<LoginDataManager>.instance.accountEntity.UserName;
            string key = "YOUR_SIGN_KEY";
            JsonData jsonPost = new JsonData();
            jsonPost["game_id"] = "1";
            jsonPost["server_id"] = server_id.ToString();
            jsonPost["user_id"] = user_id.ToString();
            jsonPost["user_name"] = user_name;
            jsonPost["receipt_data"] = msg;
            jsonPost["platid"] = PlatformPlugin.Instance.platformID;
            // Uses the LINE player id when it is not empty and otherwise the player attribute id.
            jsonPost["line_id"] = MonoSingleton<LineManage>.instance.MyLineData.LinePlayerID != string.Empty ? MonoSingleton<LineManage>.instance.MyLineData.LinePlayerID : MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id.ToString(); // line id
            // The signature is the lowercase hex MD5 of the receipt, key, literal 1, server id and
            // user id joined with no separators. For example, server 3 and user 42 hash msg + key
            // + "1342". The 1 matches the game_id field.
            jsonPost["sign"] = UserMd5(string.Format("{0}{1}{2}{3}{4}", msg, key, 1, server_id, user_id)); //签名用于验证
            string postParams = jsonPost.ToJson();
            string url = "http://pay.example:8888/Apple";
            // This call blocks the caller until the server answers, and it returns "Eorro" if
            // anything fails.
            string respString = PostJsonData(url, postParams);
            Debug.Log("服务器返回码：" + respString);
            switch (respString)
            {
                case "0":
                    break;

                case "1":
                    break;

                case "2":
                    break;
            }
        }
        catch
        {
        }
	}
	
    public void SucessCallBack(string msg)
    {
       
        Debug.Log("购买成功，通知服务器发货吧" + msg.Length);

        try
        {
            int user_id = MonoSingleton<LoginDataManager>.instance.accountEntity.Id;
            int server_id = MonoSingleton<ServerManager>.instance.LastServer.ID;
            string user_name = MonoSingleton<LoginDataManager>.instance.accountEntity.UserName;
            string key = "YOUR_SIGN_KEY";
            JsonData jsonPost = new JsonData();
            jsonPost["game_id"] = "1";
            jsonPost["server_id"] = server_id.ToString();
            jsonPost["user_id"] = user_id.ToString();
            jsonPost["user_name"] = user_name;
            jsonPost["receipt_data"] = msg;
            Debug.LogError("IOS充值测试"+ PlatformPlugin.Instance.platformID + "   " + MonoSingleton<LineManage>.instance.MyLineData.LinePlayerID);
            jsonPost["platid"] = PlatformPlugin.Instance.platformID;
            jsonPost["line_id"] = MonoSingleton<LineManage>.instance.MyLineData.LinePlayerID != string.Empty ? MonoSingleton<LineManage>.instance.MyLineData.LinePlayerID : MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id.ToString(); // line id
            Debug.LogError("IOS充值测试" + PlatformPlugin.Instance.platformID + "   " + MonoSingleton<LineManage>.instance.MyLineData.LinePlayerID + "   " + jsonPost["line_id"]);
            jsonPost["sign"] = UserMd5(string.Format("{0}{1}{2}{3}{4}", msg, key, 1, server_id, user_id)); //签名用于验证
            string postParams = jsonPost.ToJson();

            string url = "http://pay.example:8888/Apple";
            string respString = PostJsonData(url, postParams);
            Debug.Log("服务器返回码：" + respString);
            // Replies "0", "1" and "2" call IosPaySucceed0, IosPaySucceed1 and IosPaySucceed2. Any
            // other text, including "Eorro" from a failed post, calls IosPaySucceed3.
            switch (respString)
            {
                case "0":
                    IosPaySucceed0();
                    break;

                case "1":
                    IosPaySucceed1();
                    break;

                case "2":
                    IosPaySucceed2();
                    break;
                default:
                    IosPaySucceed3();
                    break;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Ignores msg and only triggers the JL_ShowWait system event.
    /// </summary>
    public void BuyCallBack(string msg)
    {
        CSystemEventManager.Trigger(ESystemEventType.JL_ShowWait);
    }

    /// <summary>
    /// Ignores msg and opens the wait panel with a single argument of 0.
    /// </summary>
    public void OpenWaitPanal(string msg)
    {
        UIManager.Instance().OpenWindow(WinID.WaitPanel, null, new object[] { 0 });
    }

    /// <summary>
    /// Sets ContentLength to the UTF-8 byte count rather than the character count, so non-ASCII
    /// text such as user names is measured correctly. Reads the whole reply as UTF-8. Any exception
    /// returns "Eorro", which callers cannot tell apart from a server body with that text.
    /// </summary>
    public string PostJsonData(string Url, string postDataStr)
    {
        try
        {
            HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(Url);
            request.Method = "POST";
            request.ContentType = "application/json";
            byte[] data = Encoding.UTF8.GetBytes(postDataStr);
            request.ContentLength = data.Length;
            Stream stream = request.GetRequestStream();
            stream.Write(data, 0, data.Length);
            stream.Close();
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream s = response.GetResponseStream();
            StreamReader objReader = new StreamReader(s, System.Text.Encoding.UTF8);
            return objReader.ReadToEnd();
        }
        catch
        {
            return "Eorro";
        }
    }
    /// <summary>
    /// Hashes the UTF-8 bytes and appends each of the 16 digest bytes as two lowercase hex digits,
    /// which gives a 32-character string.
    /// </summary>
    public static string UserMd5(string str)
    {
        string cl = str;
        string pwd = string.Empty;
        System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
        byte[] s = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(cl));
        for (int i = 0; i < s.Length; i++)
        {
            pwd = pwd + s[i].ToString("x2");
        }
        return pwd;
    }
}
