/*
 * Drives a resource package download window with four states that set the button label, progress
 * bar and a draggable minimized badge. Static entry points decide whether to open it. Load sizes
 * the package by the player's level, LoadAll sizes it with level 1000 and starts downloading at
 * once, and LoadWithReward runs a reward popup flow tracked in PlayerPrefs. The cache reports
 * progress through UpdateProgress. Reaching 100% closes the window, sets Loaded, and grants the
 * reward if a rewarded download was in progress.
 */
using System;
using UnityEngine;

public class UILoadPackage : UIWin {
    /// <summary>
    /// Stored value 0 means nothing claimed, 1 means a rewarded full download is running, and 2
    /// means the reward flow is used up.
    /// </summary>
    public static readonly string KeyLoadAll = "DownLoadResReward";//已经领取过下载整包奖励.

    private enum LoadAllState
    {
        NoSelect,   //没有选择:等级为6级的时候.
        Selected,   //选择了下载:自动下载.
        UnSelected, //没有下载:手动下载
    }

    public enum eState
    {
        ToLoad,
        Loading,
        Pause,
        Loaded,
    }

    GameObject ok;
    eState state = eState.ToLoad;

    /// <summary>
    /// Acts only when the state actually changes. It re-shows the button and relabels it, and
    /// Loaded hides the button entirely.
    /// </summary>
    public eState State
    {
        set
        {
            if (state != value)
            {
                state = value;
                ok.SetActive(true);
                var label = ok.GetComponentInChildren<UILabel>();
                switch (value)
                {
                    case eState.ToLoad:
                    case eState.Pause:
                        if(label) label.text = "下载";
                        break;
                    case eState.Loading:
                        if(label) label.text = "暂停";
                        break;
                    case eState.Loaded:
                        ok.SetActive(false);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Shows either the full content panel or the small badge, never both.
    /// </summary>
    private bool ShowMini
    {
        set
        {
            content.gameObject.SetActive(!value);
            mini.SetActive(value);
        }
    }
    protected override void OnInit()
    {
        base.OnInit();
        content = transform.FindChild("Content");

        ok = content.FindChild("Ok").gameObject;
        UIEventListener.Get(ok).onClick = OnOk;
        // ok must be assigned before this line because the setter uses it. The starting state is
        // ToLoad, so this change runs and hides the button.
        State = eState.Loaded;
        progress = content.FindChild("Progress").GetComponent<UISlider>();
        progress.sliderValue = 0;
        progressText = content.FindChild("Progress/Label").GetComponent<UILabel>();
        GameObject Close = content.FindChild("Close").gameObject;
        UIEventListener.Get(Close).onClick = go =>
        {
            ShowMini = true;
        };

        mini = transform.FindChild("Mini").gameObject;
        UIEventListener.Get(mini).onClick = go =>
        {
            ShowMini = false;
        };
        ShowMini = false;
        UIEventListener.Get(mini).onDrag = OnMiniDrag;
        miniBG = mini.transform.FindChild("bg").GetComponent<UISprite>();
        miniLabel = mini.transform.FindChild("Label").GetComponent<UILabel>();

    }
    /// <summary>
    /// Static, so the size picked by Load or LoadAll survives until the window opens and reads it
    /// in OnOpen.
    /// </summary>
    static int targetSize = 0;
    static int targetLevel;
    /// <summary>
    /// Steps the download state: ToLoad starts the download, Pause resumes, Loading pauses, and
    /// Loaded does nothing. LoadAll calls it with null.
    /// </summary>
    void OnOk(GameObject go)
    {

        switch (state)
        {
            case eState.ToLoad:
                ResourceMgr.Instance.Cache.LoadPackage(UpdateProgress);
                State = eState.Loading;
                break;
            case eState.Pause:
                ResourceMgr.Instance.Cache.ResumeLoadPackage();
                State = eState.Loading;
                break;
            case eState.Loading:
                ResourceMgr.Instance.Cache.PauseLoadPackage();
                State = eState.Pause;
                break;
        }
    }
    UISlider progress;
    UILabel progressText;
    private Transform content;

    /// <summary>
    /// totalSize is divided into MB. For example, 52428800 with percent 0.3 gives mb 50, the text
    /// "15.0/50.0MB" and the badge "30%". If the config text 11038 is empty, the built-in
    /// two-placeholder format is used.
    /// </summary>
    private void UpdateProgress(float percent,int totalSize)
    {
        // Completion closes the window before setting Loaded. The next OnOpen with a positive
        // targetSize can then start a fresh download.
        if (percent >= 1)
        {
            UIManager.Instance().CloseWindow(WinID.UILoadPackage);
            OnFinishDownload();
            State = eState.Loaded;
            return;
        }
        progress.sliderValue = percent;
        float mb = totalSize/(1024f*1024f);
        string text = Config.instance.GetTextById(11038);
        if (string.IsNullOrEmpty(text))
            text = "{0:0.0}/{1:0.0}MB";
        progressText.text= string.Format(text,mb*percent,mb);
        miniLabel.text = string.Format("[ff0000]{0:0}%", percent * 100);
    }

    /// <summary>
    /// Only a finished (Loaded) window with something pending resets to ToLoad at 0%. A paused or
    /// running download keeps its state across reopening.
    /// </summary>
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        switch (state)
        {
            case eState.Loaded:
                if (targetSize > 0)
                {
                    State = eState.ToLoad;
                    UpdateProgress(0, targetSize);
                }
                break;
            case eState.Pause: //暂停.
                break;
            case eState.Loading:
                break;
        }
    }
    /// <summary>
    /// Asks the cache how much needs downloading up to the given level. A result of 0 or less means
    /// nothing to fetch.
    /// </summary>
    private static int TargetLevel
    {
        set
        {
            targetSize = ResourceMgr.Instance.Cache.GetLoadPackage(value);
            targetLevel = value;

        }
    }
    /// <summary>
    /// Skips if the window is already open or if the player's level needs no download.
    /// </summary>
    private static void load()
    {
		if(UIManager.Instance().IsOpen(WinID.UILoadPackage))return;
        TargetLevel = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
        //No need to download.
        if (targetSize <= 0)
        {
            return;
        }

        UIManager.Instance().OpenWindow(WinID.UILoadPackage);
    }
    /// <summary>
    /// Skips if the window is open or all bundles are loaded. After opening, it presses the button
    /// in code, so the download acts on whatever state OnOpen left.
    /// </summary>
    private static void LoadAll()
    {
        if (UIManager.Instance().IsOpen(WinID.UILoadPackage)) return;
        if (CacheBundle.AllLoaded) return;
        TargetLevel = 1000;
        if (targetSize <= 0)
        {
            return;
        }
		
        UILoadPackage ui = UIManager.Instance().OpenWindow(WinID.UILoadPackage) as UILoadPackage;
        ui.OnOk(null);
    }

    UILabel miniLabel;
    GameObject mini;
    UISprite miniBG;
    /// <summary>
    /// Keeps the badge inside a 720 by 1080 area centered on the origin, using the bg scale as its
    /// size. With a bg scale x of 100, x is clamped to between -310 and 310.
    /// </summary>
    private void OnMiniDrag(GameObject go, Vector2 delta)
    {
        Vector3 newPos;
        Vector3 curpos = mini.transform.localPosition;
        newPos = new Vector3(curpos.x + delta.x, mini.transform.localPosition.y + delta.y, mini.transform.localPosition.z);

        if (newPos.x > (720.0f - miniBG.transform.localScale.x) / 2)
            newPos.x = (720.0f - miniBG.transform.localScale.x) / 2;
        if (newPos.x < (-720.0f + miniBG.transform.localScale.x ) / 2)
            newPos.x = ( - 720.0f + miniBG.transform.localScale.x ) / 2;

        if (newPos.y > (1080.0f - miniBG.transform.localScale.y)/ 2)
            newPos.y = (1080.0f - miniBG.transform.localScale.y) / 2;
        if (newPos.y < (-1080.0f + miniBG.transform.localScale.y)/ 2)
            newPos.y = (-1080.0f + miniBG.transform.localScale.y)/ 2;

        mini.transform.localPosition = new Vector3(newPos.x, newPos.y, newPos.z);
    }

    /// <summary>
    /// Does nothing in battle or while a rewarded download is running (value 1). The reward path
    /// gets the first chance, and only if it declines does the level-based load run. Exceptions are
    /// logged, not rethrown.
    /// </summary>
    public static void Load()
    {
        try
        {
            if (Main.instance.CurStage == StageType.Battle) { return; }
            if (LoadAllWithReward == 1) { return; }
            if (!LoadWithReward(true))
            {
                load();
            }
        }
        catch (Exception err)
        {
            Logger.LogException(err);
        }
    }
    public static int LoadAllWithReward
    {
        get
        {
            return PlayerPrefs.GetInt(KeyLoadAll, 0);
        }
        set
        {
            PlayerPrefs.SetInt(KeyLoadAll, value);
        }
    }

    /// <summary>
    /// Object-taking overload that simply forwards to Load().
    /// </summary>
    public static void Load(object obj)
    {
        Load();
    }

    /// <summary>
    /// 领取整包下载奖励.
    /// </summary>
    public static bool LoadWithReward(bool auto)
    {
        // Returns true when the call was handled. Auto mode handles it only at exactly level 6
        // while the key is not 2. Manual mode always returns true, but downloads only above level
        // 10.
        try
        {
            if (Main.instance.CurStage == StageType.Battle) { return false; }
            if (CacheBundle.AllLoaded) { return false; }
            if (auto)
            {
                if (LoadAllWithReward == 2) return false;
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level == 6)
                {
                    loadWithReward();
                    return true;
                }
            }
            else
            {
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level > 10)
                {
                        LoadAll();
                }
                return true;
            }
            return false;
        }
        catch (Exception err)
        {
            Logger.LogException(err);
            return false;
        }
    }

    /// <summary>
    /// The key is set to 2 before the popup appears, so the automatic offer is made at most once
    /// even if the player never accepts. Accepting starts LoadAll and then marks the download as
    /// running with 1.
    /// </summary>
    private static void loadWithReward()
    {
        LoadAllWithReward = 2;//领取过整包下载奖励：下载弹出窗口领取和升级奖励领取.
        UIDownloadReward ui = UIManager.Instance().OpenWindow(WinID.UIDownloadReward) as UIDownloadReward;
        ui.OnDownload = () =>
        {
            LoadAll();
            LoadAllWithReward = 1;//下载中.
        };
    }

    /// <summary>
    /// Grants the reward only for a download started through the reward popup, then sets 2 so it
    /// cannot be granted again.
    /// </summary>
    public static void OnFinishDownload()
    {
        if (LoadAllWithReward == 1)//1:下载中.
        {
            //获得奖励.
            NetworkManager.Instance().SendMessage(23, 13);
            UITipManager.Instance().ShowTipByID(37025, null, Config.instance.GetTextById(48657), Config.instance.GetTextById(12103));
        
            LoadAllWithReward = 2;//2:下载完成.
        }
    }
}
