using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using LitJson;
using Sellelio.Unity.Net.Client;
using UnityEngine;

/// <summary>
/// Login and role creation: keeps the account typed at login, connects to the game server, logs
/// the account in, asks for a role when it has none, and hands the login reply to the login window.
/// Also sends the account-level requests of the LINE windows and posts JSON to web services.
/// </summary>
public class LoginDataManager : MonoSingleton<LoginDataManager>
{
	public class Account
	{
		public string name = string.Empty;

		public string pwd = string.Empty;
	}

	private const string AccountKey = "LoginAccount";

	private const string PasswordKey = "LoginPassword";

	public Account account = new Account();

	public AccountEntity accountEntity = new AccountEntity();

	/// <summary>
	/// A publish build opens the login with empty fields instead of the saved account.
	/// </summary>
	public bool isPublish = false;

	public string ClientVersion = string.Empty;

	/// <summary>
	/// Set when a login reply has arrived; the login window clears it before each try.
	/// </summary>
	public bool IsGetLoginBack = false;

	public int m_selectRole = 1;

	public string m_playerName = string.Empty;

	public Action<int> onLoginFailure;

	public Action<HeroEraProto.LeagueLoginReturn> onEnterGameCallBack;

	protected override void Init()
	{
		base.Init();
		MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_LOGIN, (ushort)cmd.CmdMainType.ROOTLOGIN_SC_MAIN_SERVERVER, new MsgHandle(this.VersionBack));
		MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_LEAGUE, (ushort)cmd.CmdMainType.ROOTLEAGUE_SC_MAIN_LOGIN_GAME, new MsgHandle(this.LoginGameBack));
		MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_LEAGUE, (ushort)cmd.CmdMainType.ROOTLEAGUE_SC_MAIN_CREATE_LEAGUE, new MsgHandle(this.CreateLeagueBack));
		ushort system = (ushort)cmd.CmdRootType.CMD_ROOT_MAINSYSTEM;
		MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(system, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_MAIN_SET_FRIENDSIGN, new MsgHandle(this.SetFriendSignBack));
		MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(system, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_MAIN_SET_LINKACCOUNT, new MsgHandle(this.SetLinkAccountBack));
		MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(system, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_MAIN_SHOWLINKHEAD, new MsgHandle(this.ShowLinkHeadBack));
		MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(system, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_MAIN_NOTICESHARESUCCSE, new MsgHandle(this.ShareCountBack));
	}

	/// <summary>
	/// Reads the saved account and then goes on with the login window's next step.
	/// </summary>
	public void OnInit(Action callBack)
	{
		this.account.name = PlayerPrefs.GetString(AccountKey, string.Empty);
		this.account.pwd = PlayerPrefs.GetString(PasswordKey, string.Empty);
		if (callBack != null)
		{
			callBack();
		}
	}

	/// <summary>
	/// Connects to the chosen server (the special server when the build names one) and sends the
	/// client version; the login follows the server's version reply.
	/// </summary>
	public void ConnectLoginServer(ServerManager.ServerInfo serverInfo)
	{
		string ip = serverInfo.ip;
		int port = serverInfo.port;
		if (Main.instance.IsCommercialPackage)
		{
			ip = Main.instance.SpecialServerIP;
			port = Main.instance.SpecialServerPort;
		}
		PlayerPrefs.SetString(AccountKey, this.account.name);
		PlayerPrefs.SetString(PasswordKey, this.account.pwd);
		this.accountEntity.UserName = this.account.name;
		this.accountEntity.ServerIp = ip;
		this.accountEntity.ServerPort = port;
		MonoSingleton<NetworkManager>.Instance().DisposeConnect();
		MonoSingleton<NetworkManager>.Instance().Connect(ip, port, delegate(bool ok)
		{
			if (!ok)
			{
				this.LoginFailure(-1);
				return;
			}
			HeroEraProto.GetVersionRequest version = new HeroEraProto.GetVersionRequest();
			version.client_version = this.ClientVersion;
			MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.GetVersionRequest>(version, (ushort)cmd.CmdRootType.CMD_ROOT_LOGIN, (ushort)cmd.CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER, null, (cmd.CmdMainType)0, false, false);
		});
	}

	private void VersionBack(ProtobufCommand com)
	{
		HeroEraProto.GetVersionReturn ret = (HeroEraProto.GetVersionReturn)com.Object;
		Debug.Log(string.Format("ServerVersion:{0}", ret.server_version));
		this.LoginGame();
	}

	private void LoginGame()
	{
		HeroEraProto.LeagueLoginRequest login = new HeroEraProto.LeagueLoginRequest();
		login.user_name = this.account.name;
		login.password = this.account.pwd;
		login.user_id = this.accountEntity.Id;
		login.random_key = this.accountEntity.TimeKey;
		MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.LeagueLoginRequest>(login, (ushort)cmd.CmdRootType.CMD_ROOT_LEAGUE, (ushort)cmd.CmdMainType.ROOTLEAGUE_CS_MAIN_LOGIN_GAME, null, (cmd.CmdMainType)0, false, false);
	}

	private void LoginGameBack(ProtobufCommand com)
	{
		HeroEraProto.LeagueLoginReturn ret = (HeroEraProto.LeagueLoginReturn)com.Object;
		this.IsGetLoginBack = true;
		if (ret.retcode != 0)
		{
			this.LoginFailure(ret.retcode);
			return;
		}
		if (ret.if_have_league && ret.league_basic_info != null)
		{
			this.accountEntity.Id = ret.league_basic_info.league_id;
			UIManager.Instance().CloseWindow(WinID.CreatRolePanel);
			this.StartGuide();
			NetworkManager.OnEnterGame();
		}
		if (this.onEnterGameCallBack != null)
		{
			this.onEnterGameCallBack(ret);
		}
	}

	/// <summary>
	/// Starts the guide's three chains at their first steps: the rows that no row names as its
	/// next. The server's saved progress then moves each chain on.
	/// </summary>
	private void StartGuide()
	{
		Dictionary<int, Property> table = Config.instance.GetTable(Config.Table.Novice_Guide);
		HashSet<int> next = new HashSet<int>();
		foreach (Property row in table.Values)
		{
			next.Add(row.GetProperty<int>(PID.NextGuide, 0));
		}
		List<int> heads = new List<int>();
		foreach (int id in table.Keys)
		{
			if (!next.Contains(id))
			{
				heads.Add(id);
			}
		}
		heads.Sort();
		while (heads.Count < 3)
		{
			heads.Add(0);
		}
		MonoSingleton<NewGuideManager>.instance.SetStartGuideId(heads[0], heads[1], heads[2]);
	}

	private void LoginFailure(int error)
	{
		if (this.onLoginFailure != null)
		{
			this.onLoginFailure(error);
		}
	}

	/// <summary>
	/// The account has no role yet: the role window asks for one.
	/// </summary>
	public void CreateRole()
	{
		UIManager.Instance().OpenWindow(WinID.CreatRolePanel);
	}

	public void ROOTLEAGUE_CS_MAIN_CREATE_LEAGUE(int roleIcon, string name)
	{
		HeroEraProto.CreateLeagueRequest create = new HeroEraProto.CreateLeagueRequest();
		create.league_icon = roleIcon;
		create.league_name = name;
		MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.CreateLeagueRequest>(create, (ushort)cmd.CmdRootType.CMD_ROOT_LEAGUE, (ushort)cmd.CmdMainType.ROOTLEAGUE_CS_MAIN_CREATE_LEAGUE, null, (cmd.CmdMainType)0, false, false);
	}

	/// <summary>
	/// A created role logs in again, which enters the game with it.
	/// </summary>
	private void CreateLeagueBack(ProtobufCommand com)
	{
		HeroEraProto.CreateLeagueReturn ret = (HeroEraProto.CreateLeagueReturn)com.Object;
		if (ret.retcode != 0)
		{
			UITipManager.Instance().ShowPopupsById(ret.retcode);
			return;
		}
		this.LoginGame();
	}

	/// <summary>
	/// The LINE signature shown to friends.
	/// </summary>
	public void ROOTLEAGUE_CS_MAIN_SET_FRIENDSIGN(string sign)
	{
		HeroEraProto.SetLeagueSignRetMsg msg = new HeroEraProto.SetLeagueSignRetMsg();
		msg.line_sign = sign;
		MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.SetLeagueSignRetMsg>(msg, (ushort)cmd.CmdRootType.CMD_ROOT_MAINSYSTEM, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_MAIN_SET_FRIENDSIGN, null, (cmd.CmdMainType)0, false, false);
	}

	/// <summary>
	/// Links the role to a LINE account (its MD5) and picture.
	/// </summary>
	public void ROOTLEAGUE_CS_MAIN_SET_LINKACCOUNT(string lineAccount, string lineHead)
	{
		HeroEraProto.SetLeagueLinkAccountRetMsg msg = new HeroEraProto.SetLeagueLinkAccountRetMsg();
		msg.line_account = lineAccount;
		msg.line_head = lineHead;
		MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.SetLeagueLinkAccountRetMsg>(msg, (ushort)cmd.CmdRootType.CMD_ROOT_MAINSYSTEM, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_MAIN_SET_LINKACCOUNT, null, (cmd.CmdMainType)0, false, false);
	}

	/// <summary>
	/// 1 shows the LINE picture to friends, 0 the game icon.
	/// </summary>
	public void ROOTLEAGUE_CS_MAIN_SHOWLINKHEAD(int show)
	{
		HeroEraProto.SetLeagueShowLinkHeadRetMsg msg = new HeroEraProto.SetLeagueShowLinkHeadRetMsg();
		msg.line_headshow = show;
		MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.SetLeagueShowLinkHeadRetMsg>(msg, (ushort)cmd.CmdRootType.CMD_ROOT_MAINSYSTEM, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_MAIN_SHOWLINKHEAD, null, (cmd.CmdMainType)0, false, false);
	}

	/// <summary>
	/// Tells the server an invitation was shared; it answers the new share count.
	/// </summary>
	public void ROOTSYSTEM_CS_MAIN_NOTICESHARESUCCSE()
	{
		MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)cmd.CmdRootType.CMD_ROOT_MAINSYSTEM, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_MAIN_NOTICESHARESUCCSE, null, (cmd.CmdMainType)0, false, false);
	}

	public void ROOTSYSTEM_CS_MAIN_GETSHARECOUNT()
	{
		MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)cmd.CmdRootType.CMD_ROOT_MAINSYSTEM, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_MAIN_GETSHARECOUNT, null, (cmd.CmdMainType)0, false, false);
	}

	private void SetFriendSignBack(ProtobufCommand com)
	{
		MonoSingleton<LineManage>.instance.MySignInfo = ((HeroEraProto.SetLeagueSignRetMsg)com.Object).line_sign;
	}

	private void SetLinkAccountBack(ProtobufCommand com)
	{
		HeroEraProto.SetLeagueLinkAccountRetMsg ret = (HeroEraProto.SetLeagueLinkAccountRetMsg)com.Object;
		MonoSingleton<LineManage>.instance.MyLineData.LinePlayerMD5 = ret.line_account;
		MonoSingleton<LineManage>.instance.MyLineData.LinePlayerURL = ret.line_head;
	}

	private void ShowLinkHeadBack(ProtobufCommand com)
	{
		MonoSingleton<LineManage>.instance.IsShowLineIcon = ((HeroEraProto.SetLeagueShowLinkHeadRetMsg)com.Object).line_headshow == 1;
	}

	private void ShareCountBack(ProtobufCommand com)
	{
		MonoSingleton<LineManage>.instance.NowAskNum = ((HeroEraProto.NoticeShareCountMsg)com.Object).share_count;
		CSystemEventManager.Trigger(ESystemEventType.UpdateLineShareNum);
	}

	/// <summary>
	/// Hands the role entering the game to the platform SDK, where one is on.
	/// </summary>
	public void SubmitExtendata()
	{
		if (!PlatformPlugin.IsEnable)
		{
			return;
		}
		PlayerAttributeEntity role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
		PlatformPlugin.Instance.Call(U3DCallback.SubmitExtendata, null, role.Id, role.Name, role.Level, MonoSingleton<ServerManager>.instance.LastServer.ID, MonoSingleton<ServerManager>.instance.LastServer.name);
	}

	/// <summary>
	/// Points the usage statistics at the role entering the game.
	/// </summary>
	public void SetStatisticalParameter()
	{
		StatisticalDataManager stat = MonoSingleton<StatisticalDataManager>.instance;
		stat.userID = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id;
		int.TryParse(Main.instance.NowGameID, out stat.gameid);
		stat.platformid = PlatformPlugin.IsEnable ? PlatformPlugin.Instance.platformID : 0;
	}

	/// <summary>
	/// Builds a JSON object from key and value pairs: "a", 1, "b", "x" gives {"a":"1","b":"x"}.
	/// </summary>
	public static string CreateJsonData(params object[] keyValues)
	{
		JsonData data = new JsonData();
		data.SetJsonType(JsonType.Object);
		for (int i = 0; i + 1 < keyValues.Length; i += 2)
		{
			data[keyValues[i].ToString()] = (keyValues[i + 1] != null) ? keyValues[i + 1].ToString() : string.Empty;
		}
		return data.ToJson();
	}

	/// <summary>
	/// Posts the JSON to the address and answers the reply's text, or an empty string when the
	/// post fails or takes longer than the timeout in milliseconds.
	/// </summary>
	public string PostJsonData(string url, string json, int timeout)
	{
		try
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.Method = "POST";
			request.ContentType = "application/json";
			request.Timeout = timeout;
			byte[] body = Encoding.UTF8.GetBytes(json);
			request.ContentLength = body.Length;
			using (Stream stream = request.GetRequestStream())
			{
				stream.Write(body, 0, body.Length);
			}
			using (WebResponse response = request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
			{
				return reader.ReadToEnd();
			}
		}
		catch (Exception ex)
		{
			Debug.LogError("PostJsonData " + url + ": " + ex.Message);
			return string.Empty;
		}
	}
}
