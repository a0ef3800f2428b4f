/*
 * Shows, for the hero whose uid is args[0], the first non-empty skill whose configured name
 * differs between the previous and current strengthen level. The old version appears in SkillGrid
 * and the new one in NowSkillGrid. ShowStrongSkill must run first because it sets NowConfig and
 * LastConfig, which ShowBtnSelect reads for the description. BtnSelect then selects the old side,
 * blocks clicks, and after 0.5 s AAA selects the new side and reenables both grids.
 */
using UnityEngine;

public class ShowStrongPanel : UIWin
{
    JL_Hero GeneralData;
    int ChangeSkillId;
    /// <summary>
    /// If no skill's name changed, these keep the last non-zero skill's rows and the grids keep
    /// their previous content.
    /// </summary>
    Property NowConfig, LastConfig;
    protected override void OnInit()
    {
        base.OnInit();
        UIEventListener.Get(transform.Find("CloseBtn").gameObject).onClick = (GameObject obj) => 
        {
            UIManager.Instance().CloseWindow(WinID.ShowStrongPanel);
        };

        UIEventListener.Get(transform.Find("SkillGrid").gameObject).onClick = (GameObject obj) =>
        {
            ShowBtnSelect(0);
        };

        UIEventListener.Get(transform.Find("NowSkillGrid").gameObject).onClick = (GameObject obj) =>
        {
            ShowBtnSelect(1);
        };
    }

    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        // args[0] must be a boxed int uid.
        int Uid = (int)args[0];
        GeneralData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(Uid);
        ShowStrongSkill();
        BtnSelect();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    private void ShowStrongSkill()
    {
        //人物数据
        Transform T = transform.Find("HeroGrid");
        T.Find("Icon").GetComponent<UISprite>().spriteName = GeneralData.Hero_Icon;
        T.Find("Icon/Border").GetComponent<UISprite>().spriteName = "mainScene_WuJiang_IconBorder_" + GeneralData.Hero_Quality;
        T.Find("Info/Name").GetComponent<UILabel>().text = "[b]" + Utils.ChangeColorByQuality(GeneralData.Hero_Quality, GeneralData.Hero_Name + " +" + GeneralData.Hreo_StrengLV) + "[/b]";
        T.Find("Info/LV").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(GeneralData.Hero_Quality, "Lv." + GeneralData.Hreo_LV);
        T.Find("Info/FigATT").GetComponent<UILabel>().text = GeneralData.Hero_FightATT.ToString();

        for (int i = 0; i < GeneralData.HeroOwnSkilllList.Length; i++)
        {
            if(GeneralData.HeroOwnSkilllList[i] == 0)
                continue;
            NowConfig = GetChangeSkill(GeneralData.HeroOwnSkilllList[i], GeneralData.Hreo_StrengLV);
            // At strengthen level 1 the lower lookup returns null, so LastConfig becomes NowConfig
            // and the skill is skipped as unchanged.
            LastConfig = GetChangeSkill(GeneralData.HeroOwnSkilllList[i], GeneralData.Hreo_StrengLV - 1) ?? NowConfig;
            if (NowConfig.GetProperty<string>(PID.Name, "Null") == LastConfig.GetProperty<string>(PID.Name, "Null"))
                continue;
            ChangeSkillId = GeneralData.HeroOwnSkilllList[i];
            T = transform.Find("SkillGrid");
            T.Find("Icon").GetComponent<UISprite>().spriteName = LastConfig.GetProperty<string>(PID.Icon, "Null");
            T.Find("Info/Name").GetComponent<UILabel>().text = LastConfig.GetProperty<string>(PID.Name, "Null");
            T = transform.Find("NowSkillGrid");
            T.Find("Icon").GetComponent<UISprite>().spriteName = NowConfig.GetProperty<string>(PID.Icon, "Null");
            T.Find("Info/Name").GetComponent<UILabel>().text = NowConfig.GetProperty<string>(PID.Name, "Null");
            break;
        }
    }

    ///播动画。
    private void BtnSelect()
    {
        ShowBtnSelect(0);
        // Colliders are off so clicks cannot interrupt the switch; Invoke finds AAA by name, so
        // renaming it stops the switch.
        transform.Find("NowSkillGrid").GetComponent<Collider>().enabled = false;
        transform.Find("SkillGrid").GetComponent<Collider>().enabled = false;
        Invoke("AAA", 0.5f);
    }

    private void AAA()
    {
        ShowBtnSelect(1);
        transform.Find("NowSkillGrid").GetComponent<Collider>().enabled = true;
        transform.Find("SkillGrid").GetComponent<Collider>().enabled = true;
    }

    private void ShowBtnSelect(int SelectId)
    {
        transform.Find("Particle").gameObject.SetActive(true);
        // The selected side stays normal and the other is greyed; 0 selects the old skill.
        Utils.GreyObject(transform.Find("NowSkillGrid"), SelectId == 0, true, true, true);
        Utils.GreyObject(transform.Find("SkillGrid"), SelectId > 0, true, true, true);
        transform.Find("NowSkillGrid/Select").gameObject.SetActive(SelectId > 0);
        transform.Find("SkillGrid/Select").gameObject.SetActive(SelectId == 0);

        transform.Find("Description/Label").GetComponent<UILabel>().text = (SelectId <= 0) ? LastConfig.GetProperty<string>(PID.Descriptor, "Null") :
            NowConfig.GetProperty<string>(PID.Descriptor, "Null");
    }
    /// <summary>
    /// Walks down from StrongLv until a row exists. With rows at levels 1 and 5, StrongLv 4 tries
    /// 4, 3, 2 and 1 and returns the level-1 row. It returns null if none is found or StrongLv is
    /// below 1.
    /// </summary>
    private Property GetChangeSkill(int SkillId, int StrongLv)
    {
        Property tempSkillProp = null;
        while (tempSkillProp == null && StrongLv >= 1)
        {
            tempSkillProp = Config.Instance.GetRow(Config.Table.skill, SkillId, StrongLv);
            StrongLv--;
        }
        return tempSkillProp;
    }
}
