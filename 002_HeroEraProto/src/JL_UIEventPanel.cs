/*
 * Drives an NGUI panel that shows a sliding event notice and a monster-event button with a count
 * label. OnInit wires the clicks and the depth listener and loads the wildevent config table,
 * whose rows give icon and text by message type. OnOpen and OnClose add and remove four HUD
 * listeners as a pair. Those handlers refresh the button's count and sprite from the scene data
 * manager and the config table, and push notices into Button2. Button2 is slid in by a tween and
 * slid back four seconds later through a name-based Invoke.
 */
using System.Collections.Generic;
using DataManage;
using UnityEngine;


public class JL_UIEventPanel: UIWin
{
    private bool IsAddEvent;
    /// <summary>
    /// 事件提示
    /// </summary>
    [Tooltip("事件提示")]
    public Transform EventTips;

    /// <summary>
    /// 事件按钮
    /// </summary>
    [Tooltip("事件按钮")]
    public Transform EventButton;

    public Transform TipsPanal;

    public GameObject Button1;
    public GameObject Button2;

    private Vector3 CameraPos = new Vector3(47, 0, 14);

    /// <summary>
    /// 事件配置
    /// </summary>
    private Dictionary<int, Property> data = new Dictionary<int, Property>();
    /// <summary>
    /// UIPanel of TipsPanal; its depth follows this window on open and jumps above all windows on
    /// JL_HUDSetDepth.
    /// </summary>
    private UIPanel PanalComponet;
    private Transform _Tran;

    /// <summary>
    ///  初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        EventButton.gameObject.SetActive(false);

        // Both buttons share one handler, so clicking the notice or the event button does the same
        // thing.
        UIEventListener.Get(Button1).onClick = ButtonClick;
        UIEventListener.Get(Button2).onClick = ButtonClick;
        // Added once at init and removed only in OnDestroy, so depth changes still apply while the
        // panel is closed, unlike the four HUD listeners added in OnOpen.
        CSystemEventManager.AddEventListener(ESystemEventType.JL_HUDSetDepth, HUDSetDepth);
        // Rows are looked up by S_MessageType or event id; an id with no row makes the dictionary
        // indexer throw.
        data = Config.instance.GetTable(Config.Table.wildevent);
        PanalComponet = TipsPanal.GetComponent<UIPanel>();
    }

    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        EventButton.gameObject.SetActive(MonoSingleton<JL_MainSceneDataManage>.Instance().GetMonsterCount()>0);
        this.PanalComponet.depth = this.transform.GetComponent<UIPanel>().depth;
        // OnClose removes these same four delegates, so every open must be matched by a close.
        CSystemEventManager.AddListener(ESystemEventType.JL_HUDTipsAdd, HUDTipsAdd);
        CSystemEventManager.AddListener(ESystemEventType.JL_HUDAdd, _AddUITips);
        CSystemEventManager.AddListener(ESystemEventType.JL_HUDDel, _DelUITips);
        CSystemEventManager.AddListener(ESystemEventType.JL_HUDUpdate, _UpdateUITips);
        IsAddEvent = true;
    }

    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveListener(ESystemEventType.JL_HUDTipsAdd, HUDTipsAdd);
        CSystemEventManager.RemoveListener(ESystemEventType.JL_HUDAdd, _AddUITips);
        CSystemEventManager.RemoveListener(ESystemEventType.JL_HUDDel, _DelUITips);
        CSystemEventManager.RemoveListener(ESystemEventType.JL_HUDUpdate, _UpdateUITips);
        IsAddEvent = false;
    }

    private void OnDestroy()
    {
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_HUDSetDepth, HUDSetDepth);
    }

    private void _AddUITips(object obj)
    {
        DataManage.HUDDrawUI data1 = (DataManage.HUDDrawUI) obj;
        
        if (data1.ShowTips)
        {
            // A missing property yields the literal text "null" rather than an empty string.
            var v2 = new HUDTipsData(
                                    data[data1.S_MessageType].GetProperty<string>(PID.Notice_Icon, "null"),
                                    data[data1.S_MessageType].GetProperty<string>(PID.Name, "null"),
                                    data[data1.S_MessageType].GetProperty<string>(PID.Notice_Word, "null"));
            HUDTipsAdd(v2);
        }

        //怪物
        EventButton.gameObject.SetActive(true);

        // 更改怪物数量
        UILabel monsterCount = EventButton.Find("InitPosOne/EventNum").GetComponent<UILabel>();
        monsterCount.text = MonoSingleton<JL_MainSceneDataManage>.Instance().GetMonsterCount().ToString();

        //按钮
        UISprite EventSprite = EventButton.Find("EventButton_JL").GetComponent<UISprite>();
        
        EventSprite.enabled = false;
        EventSprite.spriteName = data[data1.S_MessageType].GetProperty<string>(PID.Event_Icon, "null");
        EventSprite.enabled = true;
        // Tells other listeners the monster count changed after the label and sprite are updated.
        CSystemEventManager.Trigger(ESystemEventType.UpdateMonsterNum);
    }

    private void Back()
    {
        TweenPosition tweenPosition = Button2.GetComponent<TweenPosition>();
        // Reverses the forward tween played in HUDTipsAdd, sliding the notice back out.
        tweenPosition.PlayReverse();
    }

    /// <summary>
    ///     HUD增加内容提示
    /// </summary>
    /// <param name="obj"></param>
    private void HUDTipsAdd(object obj)
    {
        HUDTipsData data = (HUDTipsData)obj;
        //检测 是否国战准备阶段
        if (MonoSingleton<CountryBattleManage>.instance.IsOpenCountryBattle)
        {
            return;
        }

        EventTips.gameObject.SetActive(true);

        // Each notice takes two depths, one for the background sprite and one shared by its labels
        // and icon, and the counter wraps past 50. For example, with Depth 49 the sprite gets 50
        // and the labels 51. The next notice sees 51, resets to 0, and uses 1 and 2.
        if (Depth >= 50)
        {
            Depth = 0;
        }
        Depth++;
        Transform HUDEvent = Button2.transform;
        UISprite spriteIcon = HUDEvent.GetComponent<UISprite>();
        spriteIcon.depth = Depth;
        Depth++;

        UILabel title = HUDEvent.Find("TitleLabel").GetComponent<UILabel>();
        title.text = data.TipsTitle;
        title.depth = Depth;

        UILabel content = HUDEvent.Find("ContentLabel").GetComponent<UILabel>();
        content.text = data.TipsContent;
        content.depth = Depth;

        UISprite evnethpi = HUDEvent.Find("Sprite").GetComponent<UISprite>();
        evnethpi.spriteName = data.TipsIcon;
        evnethpi.depth = Depth;

        Main.instance.PlaySound(110);

        Button2.GetComponent<TweenPosition>().PlayForward();

        // Invoke finds Back by its string name, so renaming that method silently stops the
        // slide-back. Each notice schedules its own Back.
        base.Invoke("Back", 4.0f);
    }

    /// <summary>
    /// Running depth counter for notice widgets, kept in the range 1 to 51 by HUDTipsAdd.
    /// </summary>
    private int Depth = 0;
    private void HUDSetDepth()
    {
        // Puts the tips panel one above UIManager's current highest depth so notices draw over
        // other windows.
        this.PanalComponet.depth = UIManager.Instance().NowMaxDepth + 1;
    }

    /// <summary>
    ///  删除跳转界面
    /// </summary>
    private void _DelUITips(object obj)
    {
        // The button is hidden at zero monsters. Otherwise its count and icon are taken from the
        // newest event id.
        if (MonoSingleton<JL_MainSceneDataManage>.Instance().GetMonsterCount() <= 0)
        {
            EventButton.gameObject.SetActive(false);
            
        }
        else
        {
            EventButton.gameObject.SetActive(true);
            Transform InitPos = EventButton.Find("InitPosOne");

            UILabel monsterCount = InitPos.transform.Find("EventNum").GetComponent<UILabel>();
            monsterCount.text = MonoSingleton<JL_MainSceneDataManage>.Instance().GetMonsterCount().ToString();

            // 事件图片
            int id = MonoSingleton<JL_MainSceneDataManage>.Instance().GetNewEventID();
            UISprite EventSprite = EventButton.Find("EventButton_JL").GetComponent<UISprite>();
            EventSprite.spriteName = data[id].GetProperty<string>(PID.Event_Icon, "null");
        }
        CSystemEventManager.Trigger(ESystemEventType.UpdateMonsterNum);
        // AAA is resolved by string name after two seconds and then raises AddMonsterTwo.
        Invoke("AAA",2.0f);
    }

    private void AAA()
    {
        CSystemEventManager.Trigger(ESystemEventType.AddMonsterTwo);
    }

    /// <summary>
    /// 更新HUD界面
    /// </summary>
    /// <param name="obj"></param>
    private void _UpdateUITips(object obj)
    {
        // Only the button icon changes here; the count label is left as it was.
        DataManage.HUDDrawUI data1 = (DataManage.HUDDrawUI)obj;
        int id = data1.S_MessageType;
        UISprite EventSprite = EventButton.Find("EventButton_JL").GetComponent<UISprite>();
        EventSprite.spriteName = data[id].GetProperty<string>(PID.Event_Icon, "null");
    }

    /// <summary>
    /// 按钮点击
    /// </summary>
    /// <param name="button"></param>
    public void ButtonClick(GameObject button)
    {
        // In GVG mode a popup is shown instead of moving the camera.
        if (MonoSingleton<JL_MainSceneDataManage>.instance.IsGVG)
        {
            UITipManager.Instance().ShowPopupsById(3101);
            return;
        }
        MonoSingleton<JL_MainSceneDataManage>.Instance().ChangeCamanePos(true, false);
    }
}

/// <summary>
/// Carries a notice's icon sprite name, title and body text. The empty constructor keeps the
/// placeholder texts.
/// </summary>
public class HUDTipsData
{
    public string TipsIcon = string.Empty;
    public string TipsTitle = "读取中...";
    public string TipsContent = "读取中...";
    public HUDTipsData()
    {
    }

    public HUDTipsData(string Icon, string Title, string Content)
    {
        this.TipsIcon = Icon;
        this.TipsTitle = Title;
        this.TipsContent = Content;
    }
}
