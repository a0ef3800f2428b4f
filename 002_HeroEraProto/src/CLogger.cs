/*
 * Keeps the most recent log messages in a static list and, while CGlobleConfig.bShowLogger is set,
 * draws them in a 200-pixel panel at the top of the screen. F2 toggles that flag.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CLogger : MonoBehaviour
{
    private static DateTime prevTime;
	
	static List<string> messages_ = new List<string>();
	static float scroll_pos = 0; 

    public static void Log(string msg)
    {
        Logger.Log(msg);

        Log(msg, false);
    }
  

    /// <summary>
    /// When bTime is set, the message gets the current time and the seconds elapsed since the
    /// previous timed call, or since Start.
    /// </summary>
    public static void Log(string msg, bool bTime)
    {
        if (true == bTime)
        { 
            TimeSpan span = DateTime.Now - prevTime;
            prevTime = DateTime.Now;
            msg = msg + " Now:" + DateTime.Now + "Used:" + span.TotalSeconds;
        }

		messages_.Add (msg);
		// Caps the list at 100 entries by dropping the oldest once a 101st arrives.
		if(messages_.Count == 101)
			messages_.RemoveAt(0);

		// Keeps the newest ten lines in view; for example, 25 messages set the scroll position to
		// 15.
		if(messages_.Count > 10)
			scroll_pos = (float)(messages_.Count-10);
    }

	void OnGUI () {
        if (false == CGlobleConfig.bShowLogger)
        {
            return;
        }
	
		GUI.depth = -300;
		GUI.BeginGroup(new Rect(0, 0, Screen.width, 200));
		GUI.Box(new Rect(0, 0, Screen.width, 200), String.Empty);

		if(messages_.Count > 10)
		{
			scroll_pos = GUI.VerticalScrollbar(new Rect (Screen.width-20, 0.0f, 20, 200), scroll_pos, 10.0f, 0.0f, (float)messages_.Count);
		}
		// Each message takes a 20-pixel row offset by the scroll position, so ten rows fill the
		// panel.
		for(int i = 0 ; i < messages_.Count ; ++i)
		{
			if(i > scroll_pos + 10)
				break;
			if( i+1 < scroll_pos)
				continue;
			GUI.Label(new Rect (2,(i - scroll_pos) * 20, Screen.width - 22, 20), messages_[i] );
		}
		GUI.EndGroup();
	}

    void Start()
    {
        prevTime = DateTime.Now;
    }


    void Update()
    {
		if(Input.GetKeyDown(KeyCode.F2))
        {
            CGlobleConfig.bShowLogger = !CGlobleConfig.bShowLogger;
        }
		 
    }
}
