/*
 * Fetches the server list and announcements over HTTP with Unity coroutines. GetServerList starts
 * RequestServerList, which waits for the download and calls ParseServerList to fill servers and
 * LastServer. The callback gets false on a network error, bad JSON, a missing servers array or an
 * empty list. GetServerResourceInfo then hands out LastServer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// The server list: fetched over HTTP from Main.ServerRuestAddress as
/// {"servers":[{"ID":1,"name":"...","ip":"...","port":7001,"state":1,...}],"last":1},
/// "last" naming the server chosen before (the first one when it names none).
/// </summary>
public class ServerManager : MonoSingleton<ServerManager>
{
    /// <summary>
    /// A server's state field is cast straight to this enum, so a number not listed here is kept as
    /// that bare value rather than rejected.
    /// </summary>
    public enum NetState
    {
        Maintenance = 0,
        Normal = 1,
        Full = 2,
        Recommend = 3,
        NewServer = 4,
        OpeningSoon = 5,
        CombineSonn = 6,
        CloseServer = 7,
        DeleteTest = 8,
    }

    public class ServerInfo
    {
        public int ID;
        public string name = string.Empty;
        public string ip = string.Empty;
        public int port;
        public NetState state;
        public string ConfigerURL = string.Empty;
        public string ServerResURL = string.Empty;
        public string annoceAddres = string.Empty;
        public string annoceAddress2 = string.Empty;
        public string apkurl = string.Empty;
        public string guideURL = string.Empty;
        public int dh;
        public int pay_id;
    }

    public List<ServerInfo> servers = new List<ServerInfo>();

    public ServerInfo LastServer;

    public string platformid = string.Empty;

    /// <summary>The announcement text fetched by GetAnnoceInfo.</summary>
    public string AnnoceInfo = string.Empty;

    public void GetServerList(Action<bool> callback)
    {
        StartCoroutine(RequestServerList(callback));
    }

    IEnumerator RequestServerList(Action<bool> callback)
    {
        WWW www = new WWW(Main.instance.ServerRuestAddress);
        yield return www;
        // The callback runs even on failure, with false, so callers hear back once per request.
        bool ok = string.IsNullOrEmpty(www.error) && ParseServerList(www.text);
        if (callback != null)
        {
            callback(ok);
        }
    }

    bool ParseServerList(string text)
    {
        JsonData root;
        try
        {
            root = JsonMapper.ToObject(text);
        }
        catch (Exception ex)
        {
            Debug.LogWarning("server list: " + ex.Message);
            return false;
        }
        // Validation comes before servers.Clear, so a malformed reply leaves the previous list and
        // LastServer untouched.
        if (!root.IsObject || !root.Keys.Contains("servers") || !root["servers"].IsArray)
        {
            return false;
        }
        servers.Clear();
        JsonData list = root["servers"];
        for (int i = 0; i < list.Count; i++)
        {
            JsonData s = list[i];
            ServerInfo info = new ServerInfo();
            info.ID = Int(s, "ID");
            info.name = Str(s, "name");
            info.ip = Str(s, "ip");
            info.port = Int(s, "port");
            info.state = (NetState)Int(s, "state");
            info.ConfigerURL = Str(s, "ConfigerURL");
            info.ServerResURL = Str(s, "ServerResURL");
            info.annoceAddres = Str(s, "annoceAddres");
            info.annoceAddress2 = Str(s, "annoceAddress2");
            info.apkurl = Str(s, "apkurl");
            info.guideURL = Str(s, "guideURL");
            info.dh = Int(s, "dh");
            info.pay_id = Int(s, "pay_id");
            servers.Add(info);
        }
        int last = Int(root, "last");
        // A missing 'last' reads as 0 through Int. When no server has the chosen ID, the first one
        // in the list is used; with an empty list LastServer stays null.
        LastServer = servers.Find(s => s.ID == last);
        if (LastServer == null && servers.Count > 0)
        {
            LastServer = servers[0];
        }
        return servers.Count > 0;
    }

    static int Int(JsonData data, string key)
    {
        // Missing keys give 0. Numbers stored as text are parsed, so "7001" gives 7001, while
        // unparseable text leaves result at 0.
        if (!data.Keys.Contains(key)) return 0;
        JsonData v = data[key];
        if (v.IsInt) return (int)v;
        if (v.IsLong) return (int)(long)v;
        int result;
        int.TryParse(v.ToString(), out result);
        return result;
    }

    static string Str(JsonData data, string key)
    {
        // Missing or null values become empty text, which keeps the ServerInfo string fields
        // non-null.
        if (!data.Keys.Contains(key) || data[key] == null) return string.Empty;
        return data[key].ToString();
    }

    /// <summary>The server the player has chosen, whose address the login connects to.</summary>
    public ServerInfo GetServerResourceInfo()
    {
        return LastServer;
    }

    public void GetServerStateText(ref string text, NetState state)
    {
        // The label is the enum member's name, such as Full; a number not in the enum gives its
        // digits.
        text = state.ToString();
    }

    /// <summary>Fetches the announcement at the address into AnnoceInfo, then hands it to shown (if given).</summary>
    public void GetAnnoceInfo(string address, Action<string> shown = null)
    {
        // An empty address returns at once, and shown is never called.
        if (string.IsNullOrEmpty(address))
        {
            return;
        }
        StartCoroutine(RequestAnnoceInfo(address, shown));
    }

    IEnumerator RequestAnnoceInfo(string address, Action<string> shown)
    {
        WWW www = new WWW(address);
        yield return www;
        // On a download error, AnnoceInfo keeps its previous text and shown is not called.
        if (string.IsNullOrEmpty(www.error))
        {
            AnnoceInfo = www.text;
            if (shown != null)
            {
                shown(AnnoceInfo);
            }
        }
    }
}
