/*
 * Runs the home window. Opening it closes every other window, and the first open also registers
 * event listeners and schedules platform alarms from the NoticeWord config table. Tapping a model
 * part opens the beauty or team window. Pressing Escape twice within two seconds quits the
 * application. The init flag keeps one-time setup from running again when the window reopens, and
 * OnDestroy removes the same two listeners that InitListeners added.
 */
using UnityEngine;
using System;
using System.Reflection;
using System.Collections.Generic;
using cmd;

public class UIHome : UIWin
{
    /// <summary>
    /// GetPushConfig replaces this table with the whole NoticeWord table on each call, so it only
    /// ever holds the latest config.
    /// </summary>
    System.Collections.Generic.Dictionary<int, Property> pushTable = new System.Collections.Generic.Dictionary<int, Property>();
    /// <summary>
    /// Checks whether the tapped part has an ancestor named after a ModelViewType value. Beauty is
    /// tested before Team0, so a part under both opens only the beauty window. A part under neither
    /// does nothing.
    /// </summary>
    void OnTabModel(Transform bodyPart, int tapCount = 0)
    {
        if (Utils.HasParent(bodyPart.transform, ModelViewType.Beauty.ToString()))
        {
            UIManager.Instance().OpenWindow(WinID.UIBeauty);
            CSystemEventManager.Trigger<WinID>(ESystemEventType.OnUIMainOpenWinID, WinID.UIBeauty);
        }
        else if (Utils.HasParent(bodyPart.transform, ModelViewType.Team0.ToString()))
        {
            UIManager.Instance().OpenWindow(WinID.UITeam);
        }


    }
    public static UIHome Instance
    {
        get { return UIManager.GetUI(WinID.UIHome) as UIHome; }
    }

    bool init = false;
    /// <summary>
    /// Fetches or creates the window through SafeGetUI and leaves it inactive until it is opened.
    /// </summary>
    public static UIHome Init()
    {

        UIHome ui = UIManager.SafeGetUI<UIHome>();
        ui.gameObject.SetActive(false);
        return ui;
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);

        // Other windows are closed before the one-time setup, so home is the only open window.
        UIManager.Instance().CloseAll(true);

        InitGameInfo();
    }
    
    void InitGameInfo()
    {
        if (init)
            return;
        init = true;

        InitListeners();
	    // This first call schedules alarms right away. Later EN_Pubsh_Event triggers reschedule
	    // them from the current table.
	    GetPushConfig();
    }
    void InitListeners()
    {
        CSystemEventManager.AddEventListener(ESystemEventType.OnGoddessInfoPush, OnGoddessInfoPushed);
		CSystemEventManager.AddEventListener(ESystemEventType.EN_Pubsh_Event, GetPushConfig);
    }

    void OnDestroy()
    {
		
        CSystemEventManager.RemoveEventListener(ESystemEventType.OnGoddessInfoPush, OnGoddessInfoPushed);
		CSystemEventManager.RemoveEventListener(ESystemEventType.EN_Pubsh_Event, GetPushConfig);
    }
	class Push
	{
		public string startTime;
		public string endTime;
		public string title;
		public string content;
		public string index;
		public string action;
	}
	void OnGoddessInfoPushed()
	{
	}
	/// <summary>
	/// Does nothing unless the platform plugin is enabled or the table is empty. Each row becomes a
	/// Push, and any missing column falls back to the default given in its GetProperty call. Title
	/// and content are text ids resolved through GetTextById, and the index is an int turned into a
	/// string. Each Push is passed to StartAlarm with its fields in a fixed order: start, end,
	/// title, content, index, action.
	/// </summary>
	void GetPushConfig()
	{
			if (PlatformPlugin.IsEnable)
			{
				int lev = Config.instance.GetColumn<int>(Config.Table.SystemLev, 22, PID.Level, 0);
				int playerLev = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
				pushTable = Config.instance.GetTable(Config.Table.NoticeWord);
				if (pushTable.Count == 0)
					return;
				List<Push> list = new List<Push>();
				foreach (var kvp in pushTable)
				{
					Push p = new Push();
					p.startTime = kvp.Value.GetProperty<string>(PID.StartTime,"13:00:00");
					p.endTime = kvp.Value.GetProperty<string>(PID.EndTime,"14:30:00");
					int titleId = kvp.Value.GetProperty<int>(PID.Title,11701);
					p.title = Config.instance.GetTextById(titleId);
					int contentTitle = kvp.Value.GetProperty<int>(PID.Context,11703);
					p.content = Config.instance.GetTextById(contentTitle);
					p.index = kvp.Value.GetProperty<int>(PID.Index,10001).ToString();
					p.action = kvp.Value.GetProperty<string>(PID.Action,"Action1");
					list.Add(p);
				}
				for (int i = 0; i < list.Count; i++)
				{
					var p = list[i];
					PlatformPlugin.Instance.Call(U3DCallback.StartAlarm, null, p.startTime, p.endTime, p.title, p.content, p.index,p.action);
				}
            }

	}
    /// <summary>
    /// Hold the time of the first Escape press and how many presses are pending.
    /// </summary>
    float ClickTime;
    int ClickNum;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
				// Trace: a press at t=5 stores ClickTime=5 and ClickNum=1. A press at t=6 quits. A
				// press at t=8 instead hits the reset branch, and the next press starts a new
				// pair.
				if (ClickTime != 0 && ClickNum == 1 && Time.time - ClickTime <= 2f)//2秒内第二次点击
				{//退出
					ClickNum = 0;
					ClickTime = 0;

					Application.Quit();
				}
				else
				{
					if (ClickNum > 0)
					{
						ClickNum = 0;
						ClickTime = 0;
						return;
					}

					ClickTime = Time.time;
					ClickNum++;
				}
        }
    }

}
