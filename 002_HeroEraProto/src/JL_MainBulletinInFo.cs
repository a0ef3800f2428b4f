/*
 * Builds and refreshes a bulletin window for the current wild map. OnInit caches labels and
 * buttons and fills the fixed texts. OnOpen reads the map's wildmap row and event caps, copies the
 * progress counters from JL_MainSceneDataManage, asks that manager for fresh progress and
 * subscribes to two system events; OnClose removes both subscriptions. UpdateData is the single
 * redraw path: it clamps progress to the caps, sets both sliders and picks the positioning
 * button's sprite, which the positioning click later reads back to choose which monster type the
 * camera moves to. IsChangeScene and IsGVG are applied on top of that redraw when the scene can
 * advance or the second slider is full.
 */
using System.Collections.Generic;
using System.Security;
using UnityEngine;
using cmd;
using System.Runtime.CompilerServices;

public class JL_MainBulletinInFo : UIWin
{
    UILabel MapEventNameLabel;
    UILabel MapDescriptionLabel;
    UILabel MapGoldLabel;
    UILabel MapExpLabel;
    UILabel ExpSoldier;
    UILabel MonsterRefresh;
    UILabel XiaoJunTuanRefresh;
    Transform Colse_Button;
    Transform Positioning_Button;
    Transform NextScene_Button;
    UISlider Slider_XiaoJunTuan;
    UISlider Slider_DaJunTuan;
    private Property config_wildmap;
    /// <summary>
    /// Per-map event caps copied from the wildmap row's Event_Num in OnOpen; entry 0 bounds the
    /// first slider, entry 1 bounds the second, and entries 3 and 4 are shown in the refresh
    /// labels.
    /// </summary>
    int[] Event_TypeMaxNum = new int[5];

    /// <summary>
    /// These defaults are overwritten from JL_MainSceneDataManage on every open and on every
    /// JL_UpdateProgress event.
    /// </summary>
    public int NowProgress_XiaoJunTuan = 3;
    public int NowProgress_DaJunTuan = 2;
    public int NowProgress_GVG = 1;
    /// <summary>
    /// Fallback focus point for the positioning click; it also keeps the last matched monster's
    /// position, so a later search with no match reuses that position.
    /// </summary>
    Vector3 CameraPos = new Vector3(41f, 0f, 21f);
    int XiaoGuai_Time;
    int XiaoJunTuan_Time;

    UILabel Label_0;
    UILabel Label_1;
    UILabel Label_2;
    UILabel Title;
    protected override void OnInit()
    {
        base.OnInit();
        Colse_Button = transform.Find("BG/Close_Button");
        Label_0 = transform.Find("BG/Label_0").GetComponent<UILabel>();
        Label_0.text = Config.instance.GetTextById(4031);
        Label_1 = transform.Find("BG/Label_1").GetComponent<UILabel>();
        Label_1.text = Config.instance.GetTextById(4032);
        Label_2 = transform.Find("BG/Label_2").GetComponent<UILabel>();
        Label_2.text = Config.instance.GetTextById(4033);
        Title = transform.Find("BG/Slider_2/Title").GetComponent<UILabel>();
        Title.text = Config.instance.GetTextById(4034);
        transform.Find("BG/ShowRewardsButton/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48394);//待机奖励

        transform.Find("BG/Slider_1/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48396);//攻城进度：已完成
        NextScene_Button = transform.Find("BG/InSceneButton");
        NextScene_Button.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48395);//攻破城门后进入下一场景
        UIEventListener.Get(Colse_Button.gameObject).onClick = delegate (UnityEngine.GameObject obj)
        {
            UIManager.Instance().CloseWindow(WinID.JL_MainBulletinInFo);
        };
        //帮助按钮
        UIEventListener.Get(transform.Find("BtnHelp").gameObject).onClick = delegate (UnityEngine.GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, 48378);//帮助界面野外
        };

        //功能按钮上面的label
        transform.Find("FunctionBtn/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48679);
        //功能按钮
        UIEventListener.Get(transform.Find("FunctionBtn").gameObject).onClick = delegate (UnityEngine.GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.FuncNoticePanel);
        };
        MapEventNameLabel = transform.Find("BG/Title").GetComponent<UILabel>();
        MapDescriptionLabel = transform.Find("BG/Description").GetComponent<UILabel>();
        MapGoldLabel = transform.Find("BG/Label_1/GoldNum").GetComponent<UILabel>();
        MapExpLabel = transform.Find("BG/Label_1/EXPNum").GetComponent<UILabel>();
        ExpSoldier = transform.Find("BG/Label_1/ExpSoldier").GetComponent<UILabel>();
        MonsterRefresh = transform.Find("BG/Label_2/GoldNum").GetComponent<UILabel>();
        XiaoJunTuanRefresh = transform.Find("BG/Label_2/EXPNum").GetComponent<UILabel>();
        // Only this button's child Icon gets a click handler (in OnOpen); the button's own sprite
        // name doubles as the state that the handler reads.
        Positioning_Button = transform.Find("BG/Slider_1/Left_IconButton");
    }
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // Subscriptions made here are paired with removals in OnClose, and each open adds them
        // again.
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateSceneMap, UpdateSceneButton);
        Dictionary<int, Property> lists = Config.instance.GetTable(Config.Table.wildevent);
        // onClick is assigned, not added to, so reopening the window replaces the previous handler
        // rather than stacking it.
        UIEventListener.Get(Positioning_Button.Find("Icon").gameObject).onClick = delegate (UnityEngine.GameObject obj)
        {
            DataManage.MonterEventType type = DataManage.MonterEventType.EventType_3;
            // UpdateData sets the siege sprite only when the second slider is full, so that state
            // targets EventType_4 and every other state targets EventType_3.
            if (Positioning_Button.GetComponent<UISprite>().spriteName == "battleField_Icon_Siege")
            {
                type = DataManage.MonterEventType.EventType_4;
            }
            else
            {
                type = DataManage.MonterEventType.EventType_3;
            }

            MonsterUnit unit = null;
            int i = 0;
            // Takes the first monster of the chosen type in list order; if none matches, CameraPos
            // keeps its previous value.
            for (; i < MonoSingleton<RoleUnitDataManage>.Instance().RoleUnitListMonster.Count; i++)
            {
                unit = (MonsterUnit)MonoSingleton<RoleUnitDataManage>.Instance().RoleUnitListMonster[i];
                if (unit.MonsterType == type)
                {
                    CameraPos = unit.OriginalPos;
                    break;
                }
            }
            Transform CameraFollowTarget = JL_MainScene.instance.transform.Find("CameraFollowTarget").transform;
            if (CameraFollowTarget != null)
            {
                // Keeps the target's height and places it 5 units toward negative z from the
                // monster, e.g. OriginalPos (10, 0, 30) gives (10, y, 25).
                CameraFollowTarget.localPosition = new Vector3(
                                                                                CameraPos.x,
                                                                                CameraFollowTarget.localPosition.y,
                                                                          CameraPos.z - 5);
                // The window closes only when a follow target was found.
                UIManager.Instance().CloseWindow(WinID.JL_MainBulletinInFo);
            }
        };

        UIEventListener.Get(NextScene_Button.gameObject).onClick = delegate (UnityEngine.GameObject obj)
        {
            Logger.LogError("换场景");
            // The request goes through the cooldown sender with a 0.2 second interval and waits for
            // the next map's monsters (33/1); the local GVG progress is reset to 0 straight away.
            MonoSingleton<NetworkManager>.Instance().SendMessageWithCD(CmdRootType.CMD_ROOT_WILD_MONSTER, CmdMainType.ROOTFRIEND_CS_DEL, 0.2f, null, CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER);
            MonoSingleton<JL_MainSceneDataManage>.instance.NowProgress_GVG = 0;

        };
        Slider_XiaoJunTuan = transform.Find("BG/Slider_1").GetComponent<UISlider>();
        Slider_DaJunTuan = transform.Find("BG/Slider_2").GetComponent<UISlider>();
        Dictionary<int, Property> lists_Wild_Map = Config.instance.GetTable(Config.Table.wildmap);
        Property value_Wild_Map = null;
        // If the player's MapId has no wildmap row, the caps keep whatever they held before, which
        // is all zeros on the first open.
        if (lists_Wild_Map.TryGetValue(MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId, out value_Wild_Map))
        {
            int[] Event_Num = value_Wild_Map.GetProperty<int[]>(PID.Event_Num);
            // Copies exactly five entries, the length of Event_TypeMaxNum.
            for (int i = 0; i < this.Event_TypeMaxNum.Length; i++)
            {
                this.Event_TypeMaxNum[i] = Event_Num[i];
            }
        }
        UIEventListener.Get(transform.Find("BG/ShowRewardsButton").gameObject).onClick = delegate (UnityEngine.GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.JL_UIStandbyReward);
        };

        NowProgress_XiaoJunTuan = MonoSingleton<JL_MainSceneDataManage>.instance.NowProgress_XiaoJunTuan;
        NowProgress_DaJunTuan = MonoSingleton<JL_MainSceneDataManage>.instance.NowProgress_DaJunTuan;
        NowProgress_GVG = MonoSingleton<JL_MainSceneDataManage>.instance.NowProgress_GVG;
        // The local copy above is taken first so the window can draw at once; newer numbers are
        // picked up through UpdateSceneMap when JL_UpdateProgress fires.
        MonoSingleton<JL_MainSceneDataManage>.instance.AskUpdateProgress();
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateProgress, UpdateSceneMap);
        config_wildmap = Config.instance.GetRow(Config.Table.wildmap, MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId);
        // UpdateData reads config_wildmap directly, so without the row the window closes and
        // returns before drawing or setting the fight value.
        if (config_wildmap == null)
        {
            UIManager.Instance().CloseWindow(WinID.JL_MainBulletinInFo);
            Logger.LogError("野外地图表没有发现MapID{0}", MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId);
            return;
        }
        UpdateData();
        transform.Find("BG/Label_0/FightAtt").GetComponent<UILabel>().text = MonoSingleton<HeroDataManager>.instance.ShangZhenAllFightATT_Equip.ToString();
    }
    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateProgress, this.UpdateSceneMap);
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateSceneMap, this.UpdateSceneButton);
    }
    /// <summary>
    /// Handler for JL_UpdateProgress: the argument is ignored, and the three counters are re-read
    /// from the shared data manager before a full redraw.
    /// </summary>
    private void UpdateSceneMap(object arg = null)
    {
        NowProgress_XiaoJunTuan = MonoSingleton<JL_MainSceneDataManage>.instance.NowProgress_XiaoJunTuan;
        NowProgress_DaJunTuan = MonoSingleton<JL_MainSceneDataManage>.instance.NowProgress_DaJunTuan;
        NowProgress_GVG = MonoSingleton<JL_MainSceneDataManage>.instance.NowProgress_GVG;
        UpdateData();
    }
    /// <summary>
    /// Handler for JL_UpdateSceneMap: it enables the next-scene button whatever the argument holds,
    /// without redrawing the sliders.
    /// </summary>
    private void UpdateSceneButton(object obj)
    {
        IsChangeScene();
    }
    void UpdateData()
    {
        MapEventNameLabel.text = config_wildmap.GetProperty<string>(PID.Name, "null");
        MapDescriptionLabel.text = config_wildmap.GetProperty<string>(PID.Description, "null");
        // The same format text 4029 wraps gold, experience and soldier experience, and 4030 wraps
        // the two refresh counts.
        MapGoldLabel.text = string.Format(Config.instance.GetTextById(4029), config_wildmap.GetProperty<int>(PID.Gold, 0));
        MapExpLabel.text = string.Format(Config.instance.GetTextById(4029), config_wildmap.GetProperty<int>(PID.Exp, 0));
        ExpSoldier.text = string.Format(Config.instance.GetTextById(4029), config_wildmap.GetProperty<int>(PID.Exp_Soldier, 0));
        MonsterRefresh.text = string.Format(Config.instance.GetTextById(4030), (this.Event_TypeMaxNum[3]));
        XiaoJunTuanRefresh.text = string.Format(Config.instance.GetTextById(4030), (this.Event_TypeMaxNum[4]));
        // Progress is clamped to its cap before the ratio is taken, so overshoot cannot push the
        // slider past full: progress 5 with cap 3 becomes 3, giving a value of 1.0 and the label
        // 3/3.
        NowProgress_XiaoJunTuan = NowProgress_XiaoJunTuan <= this.Event_TypeMaxNum[0] ? NowProgress_XiaoJunTuan : this.Event_TypeMaxNum[0];
        Slider_XiaoJunTuan.value = (float)NowProgress_XiaoJunTuan / this.Event_TypeMaxNum[0];
        // The first slider's icon is turned back on at each redraw because IsGVG hides it.
        Slider_XiaoJunTuan.transform.Find("Icon").gameObject.SetActive(true);
        NowProgress_DaJunTuan = NowProgress_DaJunTuan <= this.Event_TypeMaxNum[1] ? NowProgress_DaJunTuan : this.Event_TypeMaxNum[1];
        Slider_DaJunTuan.value = (float)NowProgress_DaJunTuan / this.Event_TypeMaxNum[1];
        Slider_XiaoJunTuan.transform.Find("Label").GetComponent<UILabel>().text = this.NowProgress_XiaoJunTuan + "/" + this.Event_TypeMaxNum[0];
        Slider_DaJunTuan.transform.Find("Label").GetComponent<UILabel>().text = this.NowProgress_DaJunTuan + "/" + this.Event_TypeMaxNum[1];
        // Three states are checked in order: second slider full (siege icon, clickable icon,
        // finish mark, first slider overridden by IsGVG); only the first slider full (mission
        // icon, clickable); neither full (mission icon, BUT1 sprite, click disabled).
        if (Slider_DaJunTuan.value >= 1)
        {
            Positioning_Button.GetComponent<UISprite>().spriteName = "battleField_Icon_Siege";
            Positioning_Button.Find("Icon").GetComponent<UISprite>().spriteName = "battleField_Billboard_Details_BUT2";
            Positioning_Button.Find("Icon").GetComponent<BoxCollider>().enabled = true;
            Slider_DaJunTuan.transform.Find("finish").gameObject.SetActive(true);
            IsGVG();
        }
        else
        {
            if (Slider_XiaoJunTuan.value >= 1)
            {
                Positioning_Button.GetComponent<UISprite>().spriteName = "battleField_Icon_Mission";
                Positioning_Button.Find("Icon").GetComponent<UISprite>().spriteName = "battleField_Billboard_Details_BUT2";
                Positioning_Button.Find("Icon").GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                Positioning_Button.GetComponent<UISprite>().spriteName = "battleField_Icon_Mission";
                Positioning_Button.Find("Icon").GetComponent<UISprite>().spriteName = "battleField_Billboard_Details_BUT1";
                Positioning_Button.Find("Icon").GetComponent<BoxCollider>().enabled = false;
            }
            Slider_DaJunTuan.transform.Find("finish").gameObject.SetActive(false);
        }
        // IsUpdateMap decides the next-scene button. This runs after the slider block, so
        // IsChangeScene hides the second slider's finish mark that the siege state has just shown.
        if (MonoSingleton<JL_MainSceneDataManage>.instance.IsUpdateMap)
        {
            IsChangeScene();
        }
        else
        {
            // Otherwise the button gets the BUT_12 sprite and its collider is turned off, so it
            // cannot be clicked.
            transform.Find("BG/Finish").gameObject.SetActive(false);
            NextScene_Button.GetComponent<UISprite>().spriteName = "BUT_12";
            NextScene_Button.GetComponent<BoxCollider>().enabled = false;
        }
    }
    /// <summary>
    /// Also called directly from UpdateSceneButton, so it redoes the whole button state itself: it
    /// shows the overall finish banner, hides the slider's own finish mark so only one is visible,
    /// and enables the button.
    /// </summary>
    void IsChangeScene()
    {
        transform.Find("BG/Finish").gameObject.SetActive(true);
        Slider_DaJunTuan.transform.Find("finish").gameObject.SetActive(false);
        NextScene_Button.GetComponent<UISprite>().spriteName = "BUT_01";
        NextScene_Button.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48395);
        NextScene_Button.GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Forces the first slider to full, replaces the n/m label that UpdateData just wrote with text
    /// 48396, and hides the slider's icon for as long as the siege state is shown.
    /// </summary>
    void IsGVG()
    {
        Slider_XiaoJunTuan.value = 1;
        Slider_XiaoJunTuan.transform.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48396);
        Slider_XiaoJunTuan.transform.Find("Icon").gameObject.SetActive(false);
    }
}
