/*
 * Shows eight game settings as toggle buttons and keeps their look in step with integer flags held
 * by the JL_GameSetDataManage singleton. OnInit looks up the buttons once and labels them from
 * rows 1 to 8 of the set table. On every open, InitData rewires the click handlers and repaints
 * each button from the stored flags. Each click flips its own flag between 0 and 1 and repaints
 * only that button; the first two clicks also push the new state into HelperDataManager's MusicOn
 * and SoundOn. Buttons 1 and 2 swap a background and an icon sprite, while buttons 3 to 8 swap
 * only the sprite of their Slider child through ButtonChange.
 */
using UnityEngine;
using System.Collections.Generic;

public class JL_GameSetPanal : UIWin
{

    /// <summary>
    /// Filled by OnInit from BG/Button_1 to BG/Button_8 and used everywhere after without null
    /// checks. Transform.Find returns null for a missing child, so a renamed child in the prefab
    /// throws a NullReferenceException in OnInit.
    /// </summary>
    private GameObject Button_1;
    private GameObject Button_2;
    private GameObject Button_3;
    private GameObject Button_4;
    private GameObject Button_5;
    private GameObject Button_6;
    private GameObject Button_7;
    private GameObject Button_8;
    #region 全局变量定义---

    /// <summary>
    /// Icon sprite names for button 1 in its on and off states; button 2 has its own pair below.
    /// </summary>
    private string Button1_Open = "Userinfo_setting_icon_YinXiao";
    private string Button1_Close = "Userinfo_setting_icon_YinXiao2";

    private string Button2_Open = "Userinfo_setting_icon_YinLiang";
    private string Button2_Close = "Userinfo_setting_icon_YinLiang2";

    /// <summary>
    /// Background sprites shared by buttons 1 and 2, both in InitData and in their click handlers.
    /// </summary>
    private string Button1_OpenBg = "Userinfo_setting_buttonON";
    private string Button1_CloseBg = "Userinfo_setting_buttonOFF";

    /// <summary>
    /// Slider sprites for buttons 3 to 8. ButtonChange shows Button_Open for flag 0 and
    /// Button_Close for flag 1.
    /// </summary>
    private string Button_Open = "Userinfo_setting_buttonON2";
    private string Button_Close = "Userinfo_setting_buttonOFF2";
    #endregion

    protected override void OnInit()
    {
        base.OnInit();

        Button_1 = transform.Find("BG/Button_1").gameObject;
        Button_2 = transform.Find("BG/Button_2").gameObject;
        Button_3 = transform.Find("BG/Button_3").gameObject;
        Button_4 = transform.Find("BG/Button_4").gameObject;
        Button_5 = transform.Find("BG/Button_5").gameObject;
        Button_6 = transform.Find("BG/Button_6").gameObject;
        Button_7 = transform.Find("BG/Button_7").gameObject;
        Button_8 = transform.Find("BG/Button_8").gameObject;
        transform.Find("BG/Bg2/bg/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48581);
        // Array order fixes the mapping: GameButton[i] takes the name in set-table row i + 1. The
        // table therefore needs keys 1 to 8, or the dictionary indexer throws
        // KeyNotFoundException; a row without a Name shows the literal text null.
        GameObject[] GameButton = new GameObject[] { Button_1, Button_2, Button_3, Button_4, Button_5, Button_6, Button_7, Button_8 };
        Dictionary<int, Property> PropertyList = Config.instance.GetTable(Config.Table.set);
        for (int i = 0; i < GameButton.Length; i++)
        {
            GameButton[i].transform.Find("Label").GetComponent<UILabel>().text = PropertyList[i + 1].GetProperty<string>(PID.Name, "null");
        }
    }
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // InitData runs on every open, not once, so the buttons are repainted from the singleton's
        // current flags each time the window is shown.
        InitData();
    }
    protected override void OnClose()
    {
        base.OnClose();
        DelNetwork();

    }
    #region 全局函数---
    //初始化数据
    private void InitData()
    {
        // onClick is assigned rather than added with +=, so reopening the window replaces the
        // handlers instead of stacking duplicates.
        UIEventListener.Get(Button_1).onClick = ClickButton_1;
        UIEventListener.Get(Button_2).onClick = ClickButton_2;
        UIEventListener.Get(Button_3).onClick = ClickButton_3;
        UIEventListener.Get(Button_4).onClick = ClickButton_4;
        UIEventListener.Get(Button_5).onClick = ClickButton_5;
        UIEventListener.Get(Button_6).onClick = ClickButton_6;
        UIEventListener.Get(Button_7).onClick = ClickButton_7;
        UIEventListener.Get(Button_8).onClick = ClickButton_8;
        UIEventListener.Get(transform.Find("BG/Close_Button").gameObject).onClick = (GameObject obj) => { UIManager.Instance().CloseWindow(ID); };

        //按钮状态维持
        if (MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_1 == 0)
        {
            // For buttons 1 and 2, flag 0 means off and any other value paints the on state.
            Button_1.GetComponent<UISprite>().spriteName = Button1_CloseBg;
            Button_1.transform.Find("Sprite").GetComponent<UISprite>().spriteName = Button1_Close;
        }
        else
        {
            Button_1.GetComponent<UISprite>().spriteName = Button1_OpenBg;
            Button_1.transform.Find("Sprite").GetComponent<UISprite>().spriteName = Button1_Open;
        }

        // Same rule for button 2, which shares button 1's background sprites but has its own icon
        // pair.
        if (MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_2 == 0)
        {
            Button_2.GetComponent<UISprite>().spriteName = Button1_CloseBg;
            Button_2.transform.Find("Sprite").GetComponent<UISprite>().spriteName = Button2_Close;
        }
        else
        {
            Button_2.GetComponent<UISprite>().spriteName = Button1_OpenBg;
            Button_2.transform.Find("Sprite").GetComponent<UISprite>().spriteName = Button2_Open;
        }

        // These blocks paint Button_Open for flag 1 and Button_Close otherwise. ButtonChange then
        // runs on the same Slider sprites with the opposite mapping, so its result is what stays
        // on screen: flag 1 ends as Button_Close and flag 0 as Button_Open. Any other value keeps
        // the Button_Close set here, because ButtonChange has no matching case.
        if (MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_3 == 1)
        {
            Button_3.transform.Find("Slider").GetComponent<UISprite>().spriteName = Button_Open;
        }
        else
        {
            Button_3.transform.Find("Slider").GetComponent<UISprite>().spriteName = Button_Close;
        }

        if (MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_4 == 1)
        {
            Button_4.transform.Find("Slider").GetComponent<UISprite>().spriteName = Button_Open;
        }
        else
        {
            Button_4.transform.Find("Slider").GetComponent<UISprite>().spriteName = Button_Close;
        }

        if (MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_5 == 1)
        {
            Button_5.transform.Find("Slider").GetComponent<UISprite>().spriteName = Button_Open;
        }
        else
        {
            Button_5.transform.Find("Slider").GetComponent<UISprite>().spriteName = Button_Close;
        }

        if (MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_6 == 1)
        {
            Button_6.transform.Find("Slider").GetComponent<UISprite>().spriteName = Button_Open;
        }
        else
        {
            Button_6.transform.Find("Slider").GetComponent<UISprite>().spriteName = Button_Close;
        }

        if (MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_7 == 1)
        {
            Button_7.transform.Find("Slider").GetComponent<UISprite>().spriteName = Button_Open;
        }
        else
        {
            Button_7.transform.Find("Slider").GetComponent<UISprite>().spriteName = Button_Close;
        }

        if (MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_8 == 1)
        {
            Button_8.transform.Find("Slider").GetComponent<UISprite>().spriteName = Button_Open;
        }
        else
        {
            Button_8.transform.Find("Slider").GetComponent<UISprite>().spriteName = Button_Close;
        }


        // These calls produce the same look as the click handlers of buttons 3 to 8, so the
        // displayed slider matches the stored flag whether the window was just opened or a button
        // was just clicked.
        ButtonChange(Button_3, MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_3);
        ButtonChange(Button_4, MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_4);
        ButtonChange(Button_5, MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_5);
        ButtonChange(Button_6, MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_6);
        ButtonChange(Button_7, MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_7);
        ButtonChange(Button_8, MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_8);
    }

    //侦听网络事件
    private void AddNetwork()
    {
    }

    //移除网路事件侦听
    private void DelNetwork()
    {
    }

    //背景音乐
    private void ClickButton_1(GameObject obj)
    {
        // Toggle rule: 0 becomes 1 and any other value becomes 0, so a stray value such as 2 shows
        // as on and turns off on the first click.
        MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_1 = MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_1 == 0 ? 1 : 0;
        // MusicOn is set after the flag flips, so it is true exactly when the new flag is nonzero.
        MonoSingleton<HelperDataManager>.instance.MusicOn = MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_1 == 0 ? false : true;
        // obj is the object the listener was registered on, Button_1 here, so only that button is
        // repainted.
        if (MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_1 == 0)
        {
            obj.GetComponent<UISprite>().spriteName = Button1_CloseBg;
            obj.transform.Find("Sprite").GetComponent<UISprite>().spriteName = Button1_Close;
        }
        else
        {
            obj.GetComponent<UISprite>().spriteName = Button1_OpenBg;
            obj.transform.Find("Sprite").GetComponent<UISprite>().spriteName = Button1_Open;
        }
    }
    //音效设置
    private void ClickButton_2(GameObject obj)
    {
        MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_2 = MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_2 == 0 ? 1 : 0;
        // SoundOn follows button 2's new flag the same way MusicOn follows button 1.
        MonoSingleton<HelperDataManager>.instance.SoundOn = MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_2 == 0 ? false : true;

        if (MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_2 == 0)
        {
            obj.GetComponent<UISprite>().spriteName = Button1_CloseBg;
            obj.transform.Find("Sprite").GetComponent<UISprite>().spriteName = Button2_Close;
        }
        else
        {
            obj.GetComponent<UISprite>().spriteName = Button1_OpenBg;
            obj.transform.Find("Sprite").GetComponent<UISprite>().spriteName = Button2_Open;
        }
    }
    //伤害飘字开关
    private void ClickButton_3(GameObject obj)
    {
        // Buttons 3 to 8 only change the stored flag and the slider sprite. Nothing in this class
        // passes their value on beyond JL_GameSetDataManage.
        MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_3 = MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_3 == 0 ? 1 : 0;
        ButtonChange(obj, MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_3);
    }
    //武将属性飘字开关
    private void ClickButton_4(GameObject obj)
    {
        MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_4 = MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_4 == 0 ? 1 : 0;
        ButtonChange(obj, MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_4);
    }
    //技能冒字开关
    private void ClickButton_5(GameObject obj)
    {
        MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_5 = MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_5 == 0 ? 1 : 0;
        ButtonChange(obj, MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_5);
    }
    //Buff特效开关
    private void ClickButton_6(GameObject obj)
    {
        MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_6 = MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_6 == 0 ? 1 : 0;
        ButtonChange(obj, MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_6);
    }
    //堡垒UI显示开关
    private void ClickButton_7(GameObject obj)
    {
        MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_7 = MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_7 == 0 ? 1 : 0;
        ButtonChange(obj, MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_7);
    }
    //战场双方头顶血条显示开关
    private void ClickButton_8(GameObject obj)
    {
        MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_8 = MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_8 == 0 ? 1 : 0;
        ButtonChange(obj, MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_8);
    }

    //按钮状态处理
    private void ButtonChange(GameObject obj, int ID)
    {
        // Only 0 and 1 are handled; any other ID leaves the Slider sprite unchanged. Example:
        // after a click turns flag 0 into 1, case 1 sets Button_Close.
        switch (ID)
        {
            case 0:
                obj.transform.Find("Slider").GetComponent<UISprite>().spriteName = Button_Open;
                break;
            case 1:
                obj.transform.Find("Slider").GetComponent<UISprite>().spriteName = Button_Close;
                break;
        }
    }
    #endregion
}
