/*
 * Compares a soldier before and after evolution side by side: the left box shows the old soldier
 * and the right box the new one, both taken from the soldier data manager by the two indices given
 * on open. OnOpen stores both records and calls ShowEvolveSolider, which redraws paintings, power,
 * series, name and skill slots for both sides. Each box has a property button that flips its own
 * show flag, fills that side's stat grid and redraws, so the grid's visibility follows the flag.
 * Skill slots open the skill tips window with the chosen skill's icon, name and description.
 */
using System.Collections.Generic;
using UnityEngine;

public class SoliderEvolvePanel : UIWin
{
    /// <summary>
    /// Level prefix read from config text entry 4048 when the panel object is constructed; it sits
    /// between the soldier name and its level in both name labels.
    /// </summary>
    private string LEVE_MARK = Config.instance.GetTextById(4048);

    private BaseSoldier LastEvolveData;

    private BaseSoldier NowEvolveData;

    /// <summary>
    /// Show flags for the left and right stat grids, 0 hidden and 1 shown; only the property
    /// buttons flip them, and OnOpen does not reset them.
    /// </summary>
    private int IsShowLastEvolve;

    private int IsShowNowEvolve;

    protected override void OnInit()
    {
        base.OnInit();
        UIEventListener.Get(transform.Find("CloseBtn").gameObject).onClick = delegate
        {
            UIManager.Instance().CloseWindow(WinID.SoliderEvolvePanel, null);
        };
        UIEventListener.Get(transform.Find("BoxLeft/PropertyBtn").gameObject).onClick = delegate
        {
            // Flip the flag, fill the left grid from the old soldier, then redraw so
            // ShowEvolveSolider applies the new flag; the right button does the same for the new
            // soldier.
            IsShowLastEvolve = IsShowLastEvolve == 0 ? 1 : 0;
            ShowSoliderPro(transform.Find("BoxLeft/LayerSoldier/Property/Grid"), LastEvolveData);
            ShowEvolveSolider();
        };
        UIEventListener.Get(transform.Find("BoxRight/PropertyBtn").gameObject).onClick = delegate
        {
            IsShowNowEvolve = IsShowNowEvolve == 0 ? 1 : 0;
            ShowSoliderPro(transform.Find("BoxRight/LayerSoldier/Property/Grid"), NowEvolveData);
            ShowEvolveSolider();
        };
    }

    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        // Both arguments must be boxed ints used as keys into ShiBingData, or the cast throws;
        // both records must be set before ShowEvolveSolider reads them.
        LastEvolveData = MonoSingleton<ShiBingDataManage>.instance.ShiBingData[(int)args[0]];
        NowEvolveData = MonoSingleton<ShiBingDataManage>.instance.ShiBingData[(int)args[1]];
        ShowEvolveSolider();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    private void ShowEvolveSolider()
    {
        // This local hides the component's own transform, so base.transform is used wherever the
        // panel root is meant; the local points first at the left box, then at the right.
        Transform transform = base.transform.Find("BoxLeft");
        // Backgrounds are chosen by quality, e.g. quality 3 loads UIIcon/BG_RolePainting_3 and
        // UIIcon/BG_RolePaintingL_3.
        transform.Find("LayerSoldier/RolePainting/PaintingBG1").GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/BG_RolePainting_" + LastEvolveData.ShiBing_Quality) as Texture;
        transform.Find("LayerSoldier/RolePainting/PaintingBG3").GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/BG_RolePaintingL_" + LastEvolveData.ShiBing_Quality) as Texture;
        transform.Find("LayerSoldier/RoleInfo/Power").GetComponent<UILabel>().text = LastEvolveData.ShiBing_FightATT.ToString();
        transform.Find("LayerSoldier/RoleInfo/Series").GetComponent<UISprite>().spriteName = "IconBingXi_" + LastEvolveData.ShiBing_Series;
        // Built as name, two spaces, level prefix and level, tinted by quality and wrapped in NGUI
        // bold tags.
        transform.Find("LayerSoldier/RoleInfo/Name").GetComponent<UILabel>().text = "[b]" + Utils.ChangeColorByQuality(LastEvolveData.ShiBing_Quality, LastEvolveData.ShiBing_Name + "  " + LEVE_MARK + LastEvolveData.ShiBing_Lv) + "[/b]";
        transform.Find("LayerSoldier/RolePainting/RoleTexture").GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/" + LastEvolveData.ShiBing_Icon) as Texture;
        transform.Find("LayerSoldier/RolePainting").GetComponent<UISprite>().alpha = 255f;
        transform = base.transform.Find("BoxRight");
        transform.Find("LayerSoldier/RolePainting/PaintingBG1").GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/BG_RolePainting_" + NowEvolveData.ShiBing_Quality) as Texture;
        transform.Find("LayerSoldier/RolePainting/PaintingBG3").GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/BG_RolePaintingL_" + NowEvolveData.ShiBing_Quality) as Texture;
        transform.Find("LayerSoldier/RoleInfo/Power").GetComponent<UILabel>().text = NowEvolveData.ShiBing_FightATT.ToString();
        transform.Find("LayerSoldier/RoleInfo/Series").GetComponent<UISprite>().spriteName = "IconBingXi_" + NowEvolveData.ShiBing_Series;
        transform.Find("LayerSoldier/RoleInfo/Name").GetComponent<UILabel>().text = "[b]" + Utils.ChangeColorByQuality(NowEvolveData.ShiBing_Quality, NowEvolveData.ShiBing_Name + "  " + LEVE_MARK + NowEvolveData.ShiBing_Lv) + "[/b]";
        transform.Find("LayerSoldier/RolePainting/RoleTexture").GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/" + NowEvolveData.ShiBing_Icon) as Texture;
        transform.Find("LayerSoldier/RolePainting").GetComponent<UISprite>().alpha = 255f;
        // Grid visibility is reapplied from the flags on every redraw, so reopening the panel
        // keeps the state the buttons last left.
        base.transform.Find("BoxLeft/LayerSoldier/Property").gameObject.SetActive(IsShowLastEvolve > 0);
        base.transform.Find("BoxRight/LayerSoldier/Property").gameObject.SetActive(IsShowNowEvolve > 0);
        ShowSoliderSkill(base.transform.Find("BoxLeft/Skill/SkillList"), LastEvolveData);
        ShowSoliderSkill(base.transform.Find("BoxRight/Skill/SkillList"), NowEvolveData);
    }

    /// <summary>
    /// Base and growth values are written as plain numbers, while the two damage modifiers are
    /// scaled to percentages, e.g. 0.25 becomes "25%".
    /// </summary>
    private void ShowSoliderPro(Transform T, BaseSoldier Data)
    {
        T.Find("ATT/num").GetComponent<UILabel>().text = Data.ShiBing_ATT.ToString();
        T.Find("DEF/num").GetComponent<UILabel>().text = Data.ShiBing_DEF.ToString();
        T.Find("HP/num").GetComponent<UILabel>().text = Data.ShiBing_HP.ToString();
        T.Find("DMG/num").GetComponent<UILabel>().text = Data.GetAllAttADD * 100f + "%";
        T.Find("ATTplus/num").GetComponent<UILabel>().text = Data.ShiBing_ATT_Growth.ToString();
        T.Find("DEFplus/num").GetComponent<UILabel>().text = Data.ShiBing_DEF_Growth.ToString();
        T.Find("HPplus/num").GetComponent<UILabel>().text = Data.ShiBing_HP_Growth.ToString();
        T.Find("DMGRE/num").GetComponent<UILabel>().text = Data.GetAllAttDEL * 100f + "%";
    }

    /// <summary>
    /// Slot 0 shows the battle skill looked up in the skill_array table, and each later slot i
    /// shows the own-skill list entry at i - 1 looked up in the skill table. Slots with no skill
    /// show text entry 4129 and stay unclickable.
    /// </summary>
    private void ShowSoliderSkill(Transform T, BaseSoldier Data)
    {
        Dictionary<int, Property> table = Config.instance.GetTable(Config.Table.skill_array);
        // Background sprite per slot by position; T must have no more than four children or
        // temp[i] throws.
        string[] temp = new string[4]
        {
            "BingYing_XinXi_BingXi",
            "BingYing_XinXi_BingZhen",
            "BingYing_XinXi_FenZhi",
            "JiangJunYing_XinXi_WuJi"
        };
        for (int i = 0; i < T.childCount; i++)
        {
            Transform transform = T.GetChild(i);
            transform.GetComponent<UISprite>().spriteName = temp[i];
            // Each slot starts with its collider off and icon hidden, and only a found skill turns
            // the collider back on, so a click handler left from an earlier redraw is not reached
            // on an empty slot.
            transform.GetComponent<BoxCollider>().enabled = false;
            transform.Find("SkillIcon").gameObject.SetActive(false);
            if (i == 0)
            {
                Property TempData = null;
                // TempData is declared inside the loop, so the click handler captures this slot's
                // row rather than a later one.
                if (table.TryGetValue(Data.BattileSkillID, out TempData))
                {
                    transform.Find("SkillIcon").GetComponent<UISprite>().spriteName = TempData.GetProperty<string>(PID.Icon, "Null");
                    transform.Find("SkillName").GetComponent<UILabel>().text = TempData.GetProperty<string>(PID.Name, "Null");
                    transform.GetComponent<BoxCollider>().enabled = true;
                    transform.Find("SkillIcon").gameObject.SetActive(true);
                    transform.Find("SkillName").gameObject.SetActive(true);
                    UIEventListener.Get(transform.gameObject).onClick = delegate
                    {
                        UIManager.Instance().OpenWindow(WinID.SkillTipsPanel, null, TempData.GetProperty<string>(PID.Icon, "Null"), TempData.GetProperty<string>(PID.Name, "Null"), TempData.GetProperty<string>(PID.Descriptor, "Null"));
                    };
                }
                else
                {
                    transform.Find("SkillName").GetComponent<UILabel>().text = Config.instance.GetTextById(4129);
                }
                continue;
            }
            // Example: with a two-entry own-skill list, slot 1 reads entry 0, slot 2 reads entry
            // 1, and slot 3 falls to the empty branch.
            if (i - 1 < Data.ShiBingOwnSkilllList.Length)
            {
                int temp2 = Data.ShiBingOwnSkilllList[i - 1];
                // An id of 0 marks an empty entry and skips the table lookup.
                if (temp2 == 0)
                {
                    transform.Find("SkillIcon").gameObject.SetActive(false);
                    transform.Find("SkillName").GetComponent<UILabel>().text = Config.instance.GetTextById(4129);
                    continue;
                }
                Property TempData2 = Config.Instance.GetRow(Config.Table.skill, temp2, 1);
                // A null row means the id was not found, and the slot is shown empty as for an id
                // of 0.
                if (TempData2 != null)
                {
                    transform.Find("SkillIcon").GetComponent<UISprite>().spriteName = TempData2.GetProperty<string>(PID.Icon, "Null");
                    transform.Find("SkillName").GetComponent<UILabel>().text = TempData2.GetProperty<string>(PID.Name, "Null");
                    transform.GetComponent<BoxCollider>().enabled = true;
                    transform.Find("SkillIcon").gameObject.SetActive(true);
                    transform.Find("SkillName").gameObject.SetActive(true);
                    UIEventListener.Get(transform.gameObject).onClick = delegate
                    {
                        UIManager.Instance().OpenWindow(WinID.SkillTipsPanel, null, TempData2.GetProperty<string>(PID.Icon, "Null"), TempData2.GetProperty<string>(PID.Name, "Null"), TempData2.GetProperty<string>(PID.Descriptor, "Null"));
                    };
                }
                else
                {
                    transform.Find("SkillIcon").gameObject.SetActive(false);
                    transform.Find("SkillName").GetComponent<UILabel>().text = Config.instance.GetTextById(4129);
                }
            }
            else
            {
                transform.Find("SkillIcon").gameObject.SetActive(false);
                transform.Find("SkillName").GetComponent<UILabel>().text = Config.instance.GetTextById(4129);
            }
        }
    }
}
