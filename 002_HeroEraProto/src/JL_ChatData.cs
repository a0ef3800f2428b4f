/// <summary>
/// Holds one chat entry for display: sender data, text, time and style strings. Assigning
/// NowChatType fills the background sprite name and three format strings that wrap {0} in color
/// markup. Assigning NowChatTime_S also converts the seconds into the NowChatTime text. Assigning
/// SendMailPlayerType also looks up SendMailIcon from config. Fields start empty, or "---" for the
/// country strings. Because field initializers bypass the setters, a new instance has no style
/// strings and no icon until NowChatType or SendMailPlayerType is assigned explicitly, even though
/// My_Chat and type 1 are the defaults.
/// </summary>
public class JL_ChatData
{
	private ChatType _NowChatType = ChatType.My_Chat;
    public ChatType NowChatType
    {
        get
        {
            return this._NowChatType;
        }
        set
        {
            // Only the background and name format differ between cases; time and content use the
            // same format in all three. Any other value leaves the previous styles in place but is
            // still stored.
            switch (value)
            {
                case ChatType.My_Chat:
                    this.NowChat_Bottom = "BUT_ShiJie_infoBG";
                    this.NowChatName_Color = "[ffffff]{0}[-]";
                    this.NowChatTime_Color = "[270a01]{0}[-]";
                    this.NowChatContent_Color = "[270a01]{0}[-]";
                    break;
                case ChatType.Friend_Chat:
                    this.NowChat_Bottom = "BUT_ShiJie_infoBG";
                    this.NowChatName_Color = "[ff9d1d]{0}[-]";
                    this.NowChatTime_Color = "[270a01]{0}[-]";
                    this.NowChatContent_Color = "[270a01]{0}[-]";
                    break;
                case ChatType.System_Chat:
                    this.NowChat_Bottom = "BUT_XiTong_infoBG";
                    this.NowChatName_Color = "[32dcca]{0}[-]";
                    this.NowChatTime_Color = "[270a01]{0}[-]";
                    this.NowChatContent_Color = "[270a01]{0}[-]";
                    break;
            }
            this._NowChatType = value;
        }
    }

	private string _NowChat_Bottom = string.Empty;
    public string NowChat_Bottom
    {
        get
        {
            return this._NowChat_Bottom;
        }
        set
        {
            this._NowChat_Bottom = value;
        }
    }


    
	private string _NowChatName = string.Empty;
    public string NowChatName
    {
        get
        {
            return this._NowChatName;
        }
        set
        {
            this._NowChatName = value;
        }
    }


	private string _NowChatName_Color = string.Empty;
    public string NowChatName_Color
    {
        get
        {
            return this._NowChatName_Color;
        }
        set
        {
            this._NowChatName_Color = value;
        }
    }

	private string _NowChatTime = string.Empty;
    public string NowChatTime
    {
        get
        {
            return this._NowChatTime;
        }
        set
        {
            this._NowChatTime = value;
        }
    }

	private int _NowChatTime_S = 0;
    public int NowChatTime_S
    {
        get
        {
            return this._NowChatTime_S;
        }
        set
        {
            // Writing NowChatTime directly later does not update NowChatTime_S, so the two can
            // disagree.
            this.NowChatTime = MonoSingleton<JL_EmailDataManage>.instance.TimeConversion(value);
            this._NowChatTime_S = value;
        }
    }


	private string _NowChatTime_Color = string.Empty;
    public string NowChatTime_Color
    {
        get
        {
            return this._NowChatTime_Color;
        }
        set
        {
            this._NowChatTime_Color = value;
        }
    }


	private string _NowChatContent = string.Empty;
    public string NowChatContent
    {
        get
        {
            return this._NowChatContent;
        }
        set
        {
            this._NowChatContent = value;
        }
    }

		private string _NowChatContentAndTime = string.Empty;
	public string NowChatContentAndTime
	{
		get
		{
			return this._NowChatContentAndTime;
		}
		set
		{
			this._NowChatContentAndTime = value;
		}
	}


	private string _NowChatContent_Color = string.Empty;
    public string NowChatContent_Color
    {
        get
        {
            return this._NowChatContent_Color;
        }
        set
        {
            this._NowChatContent_Color = value;
        }
    }
	
	private long _SendMailID;
	public long SendMailID
	{
		get
		{
			return this._SendMailID;
		}
		set
		{
			this._SendMailID = value;
		}
	}
	
	
	private int _SendMailVIP;
	public int SendMailVIP
	{
		get
		{
			return this._SendMailVIP;
		}
		set
		{
			this._SendMailVIP = value;
		}
	}

	private string _SendMailIcon = string.Empty;
	public string SendMailIcon
	{
		get
		{
			return this._SendMailIcon;
		}
		set
		{
			this._SendMailIcon = value;
		}
	}

	private int _SendMailPlayerType = 1;
	public int SendMailPlayerType
	{
		get
		{
			return this._SendMailPlayerType;
		}
		set
		{
			// The icon is derived from the player type on every assignment, overwriting any
			// SendMailIcon set earlier.
			this.SendMailIcon = Config.instance.GetRoleIconInId(value);
			this._SendMailPlayerType = value;
		}
	}

	private int _SendChatLV;
	public int SendChatLV
	{
		get
		{
			return this._SendChatLV;
		}
		set
		{
			this._SendChatLV = value;
		}
	}


	private int _SendChatFightAtt;
	public int SendChatFightAtt
	{
		get
		{
			return this._SendChatFightAtt;
		}
		set
		{
			this._SendChatFightAtt = value;
		}
	}


	/// <summary>
	/// The "---" default stays in place until a value is assigned.
	/// </summary>
	private string _SendChatCountryName = "---";
	public string SendChatCountryName
	{
		get
		{
			return this._SendChatCountryName;
		}
		set
		{
			this._SendChatCountryName = value;
		}
	}


	private string _SendChatCountryOfficialName = "---";
	public string SendChatCountryOfficialName
	{
		get
		{
			return this._SendChatCountryOfficialName;
		}
		set
		{
			this._SendChatCountryOfficialName = value;
		}
	}
	
	
	private string _SendChatCountryServerID = "---";
	public string SendChatCountryServerID
	{
		get
		{
			return this._SendChatCountryServerID;
		}
		set
		{
			this._SendChatCountryServerID = value;
		}
	}

}
