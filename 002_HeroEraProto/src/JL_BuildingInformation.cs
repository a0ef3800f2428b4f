/*
 * Shows a building's detail window in one of three layouts, chosen by the building's current
 * state. OnInit caches the panel transforms, gives each layout's confirm button the same config
 * text, and makes every confirm button close the window. OnOpen takes a building ID from args[0],
 * reads that building's record from JL_BuildDataManage and passes its fields to Init. Init
 * activates one layout and fills the title, icon, name, description and opening requirements. An
 * ID absent from the dictionary only logs an error and leaves the previous contents on screen.
 */
using UnityEngine;

public class JL_BuildingInformation : UIWin
{

    /// <summary>
    /// ID of the building shown; it is replaced on each OnOpen.
    /// </summary>
    private int BuildID;
    private Transform buildNameLabel;
    private Transform buildSprite;
    private Transform state_1;
    private Transform state_2;
    private Transform state_3;
    private Transform Title;

    protected override void OnClose()
    {
        base.OnClose();
    }

    /// <summary>
    /// These Find paths must match the window's hierarchy. A missing child returns null, and the
    /// chained Find or GetComponent calls then throw.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        this.buildSprite = base.transform.Find("Panel/Panel/SpriteBG/Sprite");
        this.buildNameLabel = base.transform.Find("Panel/Panel/BuildNameLabel");
        this.state_1 = base.transform.Find("Panel/Panel/State_1");
        this.state_2 = base.transform.Find("Panel/Panel/State_2");
        this.state_3 = base.transform.Find("Panel/Panel/State_3");
        this.Title = base.transform.Find("Panel/Title");
        this.state_1.Find("ConfirmBtn/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48545);
        this.state_2.Find("ConfirmBtn/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48545);
        this.state_3.Find("ConfirmBtn/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48545);
        UIEventListener.Get(this.state_1.Find("ConfirmBtn").gameObject).onClick = delegate (GameObject go) {
            UIManager.Instance().CloseWindow(WinID.JL_BuildingInformation, null);
        };
        UIEventListener.Get(this.state_2.Find("ConfirmBtn").gameObject).onClick = delegate (GameObject go) {
            UIManager.Instance().CloseWindow(WinID.JL_BuildingInformation, null);
        };
        UIEventListener.Get(this.state_3.Find("ConfirmBtn").gameObject).onClick = delegate (GameObject go) {
            UIManager.Instance().CloseWindow(WinID.JL_BuildingInformation, null);
        };
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // args[0] must be a boxed int; any other type makes this cast throw.
        this.BuildID = (int)args[0];
        if (MonoSingleton<JL_BuildDataManage>.Instance().BuildDataDictionary.ContainsKey(this.BuildID))
        {
            JL_BuildInfo jl_BuildInfo = MonoSingleton<JL_BuildDataManage>.Instance().BuildDataDictionary[this.BuildID];
            string build_Name = jl_BuildInfo.Build_Name;
            int buildNowState = (int)jl_BuildInfo.BuildNowState;
            string build_Description = jl_BuildInfo.Build_Description;
            int build_OpenLv = jl_BuildInfo.Build_OpenLv;
            string build_Icon = jl_BuildInfo.Build_Icon;
            int build_OpenGem = jl_BuildInfo.Build_OpenGem;
            int deblockBuild = jl_BuildInfo.DeblockBuild;
            this.Init(build_Name, buildNowState, build_Description, build_OpenLv, build_Icon, build_OpenGem, deblockBuild);
        }
        else
        {
            Logger.LogError("错误的ID", new object[0]);
        }
    }

    /// <summary>
    /// buildcondition receives the record's Build_OpenGem and debolckBuild its DeblockBuild value.
    /// buildState is BuildNowState converted to int.
    /// </summary>
    private void Init(string buildName, int buildState, string buildInfo, int buildLevel, string buildIcon, int buildcondition, int debolckBuild)
    {
        this.buildNameLabel.GetComponent<UILabel>().text = buildName;
        // Loads the icon by name from a Resources "UIIcon" folder. The result is assigned whether
        // or not the load found a texture.
        this.buildSprite.GetComponent<UITexture>().mainTexture = (Resources.Load<Texture>("UIIcon/" + buildIcon) as Texture);
        if (buildState == 0)
        {
            // State 0 shows only the description layout, with its own title text.
            this.state_1.gameObject.SetActive(true);
            this.state_2.gameObject.SetActive(false);
            this.state_3.gameObject.SetActive(false);
            this.state_1.Find("BuildInfoLabel").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48712), buildInfo);
            this.Title.Find("TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48714);
        }
        else if (buildState == 1)
        {
            this.state_1.gameObject.SetActive(false);
            this.state_2.gameObject.SetActive(true);
            this.state_3.gameObject.SetActive(false);
            this.Title.Find("TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48701);
            this.state_2.Find("BuildInfoLabel").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48712), buildInfo);
            // The opening-condition label shows the raw Build_OpenGem number.
            this.state_2.Find("OpenConditionLabel/Label").GetComponent<UILabel>().text = buildcondition.ToString();
            // With no DeblockBuild requirement (0), the level line formats Build_OpenLv. Otherwise
            // it shows a prefix text plus a format filled with DeblockBuild minus 100, so a
            // DeblockBuild of 105 shows 5.
            if (debolckBuild == 0)
            {
                this.state_2.Find("OpenLevelLabel").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48713), buildLevel);
            }
            else
            {
                this.state_2.Find("OpenLevelLabel").GetComponent<UILabel>().text = Config.instance.GetTextById(40094) + string.Format(Config.instance.GetTipsTextById(40096), debolckBuild - 100);
            }
        }
        else if (buildState == 2 || buildState == 3)
        {
            // States 2 and 3 share the third layout, which repeats the state-1 requirement fields
            // under a different title.
            this.state_1.gameObject.SetActive(false);
            this.state_2.gameObject.SetActive(false);
            this.state_3.gameObject.SetActive(true);
            this.state_3.Find("BuildInfoLabel").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48712), buildInfo);
            this.state_3.Find("OpenConditionLabel/Label").GetComponent<UILabel>().text = buildcondition.ToString();
            if (debolckBuild == 0)
            {
                this.state_3.Find("OpenLevelLabel").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48713), buildLevel);
            }
            else
            {
                this.state_3.Find("OpenLevelLabel").GetComponent<UILabel>().text = Config.instance.GetTextById(40094) + string.Format(Config.instance.GetTipsTextById(40096), debolckBuild - 100);
            }
            this.Title.Find("TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48702);
        }
        else
        {
            // Any other state value leaves every layout as it was and only logs.
            Logger.LogError("错误的建筑状态", new object[0]);
        }
    }

}
