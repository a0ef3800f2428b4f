using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The bridge to the platform's SDK host (one per run, chosen by the platform: Android, iOS, or the
/// editor's, which has no host). Call sends an api to the native side; the native side answers by
/// sending OnNativeNotify a JSON object with "api" and its data, which goes to the call's callback
/// or, unasked, to OnNotify. A call the native side cannot take answers null at once.
/// </summary>
public abstract class PlatformPlugin : MonoBehaviour
{
    public class AccountInfo
    {
        public string ID = string.Empty;
        public string token = string.Empty;
        public string name = string.Empty;
        public bool Valid = false;
    }

    public class PhoneInfo
    {
        public string brand = string.Empty;
        public string model = string.Empty;
        public string osVersion = string.Empty;
    }

    private static PlatformPlugin s_Instance;

    protected AccountInfo account = new AccountInfo();
    protected PhoneInfo phoneInfo = new PhoneInfo();
    public int platformID = 0;
    public VoidCallback OnLogin;

    private Dictionary<U3DCallback, Action<JsonData>> m_Callbacks = new Dictionary<U3DCallback, Action<JsonData>>();

    public static PlatformPlugin Instance
    {
        get
        {
            if (s_Instance == null)
            {
                GameObject go = new GameObject("PlatformPlugin");
                DontDestroyOnLoad(go);
                if (Application.platform == RuntimePlatform.Android)
                {
                    s_Instance = go.AddComponent<AndroidPlatformPlugin>();
                }
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    s_Instance = go.AddComponent<IOSPlatformPlugin>();
                }
                else
                {
                    s_Instance = go.AddComponent<EditorPlatformPlugin>();
                }
            }
            return s_Instance;
        }
    }

    /// <summary>Whether a native host stands behind the plugin.</summary>
    public static bool IsEnable
    {
        get { return Instance.enable; }
    }

    public bool enable
    {
        get { return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer; }
    }

    public AccountInfo Account
    {
        get { return account; }
    }

    protected void OnAwake()
    {
        account = new AccountInfo();
        m_Callbacks.Clear();
    }

    /// <summary>Sends api to the native side with args (as a JSON array); callback gets its answer.</summary>
    public void Call(U3DCallback api, Action<JsonData> callback, params object[] args)
    {
        string param = null;
        if (args != null && args.Length > 0)
        {
            JsonData array = new JsonData();
            array.SetJsonType(JsonType.Array);
            foreach (object arg in args)
            {
                array.Add(arg == null ? string.Empty : arg.ToString());
            }
            param = array.ToJson();
        }
        if (callback != null)
        {
            m_Callbacks[api] = callback;
        }
        if (!internalCall(api, param))
        {
            m_Callbacks.Remove(api);
            if (callback != null)
            {
                callback(null);
            }
        }
    }

    /// <summary>Passes the call to the native side; false when it cannot.</summary>
    protected virtual bool internalCall(U3DCallback api, string param)
    {
        return false;
    }

    /// <summary>The native side's message: {"api": name, ...data}.</summary>
    public void OnNativeNotify(string json)
    {
        try
        {
            JsonData data = JsonMapper.ToObject(json);
            U3DCallback api = (U3DCallback)Enum.Parse(typeof(U3DCallback), data["api"].ToString());
            Action<JsonData> callback;
            if (m_Callbacks.TryGetValue(api, out callback))
            {
                m_Callbacks.Remove(api);
                callback(data);
            }
            else
            {
                OnNotify(api, data);
            }
        }
        catch (Exception e)
        {
            Logger.LogException(e);
        }
    }

    public abstract void OnNotify(U3DCallback api, JsonData param);
}
