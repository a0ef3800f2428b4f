/*
 * Shows post-battle statistics for both sides in two recycled scroll lists. OnInit connects each
 * ValvaniaWrapContent to its own item callback and wires the close button. OnOpen takes the
 * player's and the enemy's StatiticsData lists from args[0] and args[1], sorts both with the same
 * ordering, sets the column headers and both side names, then initialises both lists with their
 * counts. The item callbacks fill a row from the entry at realIndex. Every row has the same
 * layout: icon frame, name, MVP mark, and four groups of value, percentage and slider.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class JL_FightData : UIWin
{

    private ValvaniaWrapContent WrapContent_My;

    private ValvaniaWrapContent WrapContent_Enemy;

    /// <summary>
    /// Replaced by the list passed to OnOpen; the initial empty list only stands until the first
    /// open.
    /// </summary>
    private List<Race.StatiticsData> m_akMyStatiticesDataList = new List<Race.StatiticsData>();

    private List<Race.StatiticsData> m_akEnemyStatiticesDataList = new List<Race.StatiticsData>();

    protected override void OnInit()
    {
        this.WrapContent_My = base.transform.Find("Left/ScrollView/UIWrapContent").GetComponent<ValvaniaWrapContent>();
        this.WrapContent_My.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(this.OnInitializeItem_My);

        this.WrapContent_Enemy = base.transform.Find("Right/ScrollView/UIWrapContent").GetComponent<ValvaniaWrapContent>();
        this.WrapContent_Enemy.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(this.OnInitializeItem_Enemy);

        UIEventListener.Get(base.transform.Find("Close_Button").gameObject).onClick = delegate (GameObject obj) {
            UIManager.Instance().CloseWindow(WinID.JL_FightDate, null);
        };

        base.OnInit();
    }

    protected override void OnOpen(object[] args)
    {
        // The cast keeps the caller's list object, so the in-place sorts below reorder the
        // caller's lists too.
        this.m_akMyStatiticesDataList = (args[0] as List<Race.StatiticsData>);
        this.m_akEnemyStatiticesDataList = (args[1] as List<Race.StatiticsData>);

        // If one entry is an MVP and the other a WuJiang, they rank by SumDamage alone. Otherwise
        // non-WuJiang entries come before WuJiang ones, and entries of the same kind rank by
        // SumDamage, highest first. For example, a non-WuJiang MVP with 100 and a WuJiang with 300
        // put the WuJiang first, but without the MVP flag the non-WuJiang entry would lead.
        this.m_akMyStatiticesDataList.Sort(delegate (Race.StatiticsData x, Race.StatiticsData y)
        {
            if ((x.IsMvp && y.IsWuJiang) || (y.IsMvp && x.IsWuJiang))
            {
                if (x.SumDamage > y.SumDamage)
                {
                    return -1;
                }
                if (x.SumDamage == y.SumDamage)
                {
                    // List.Sort is not stable, so entries with equal SumDamage may end up in any
                    // order.
                    return 0;
                }
                return 1;
            }
            else if (!x.IsWuJiang && y.IsWuJiang)
            {
                return -1;
            }
            else if (x.IsWuJiang && !y.IsWuJiang)
            {
                return 1;
            }
            else
            {
                if (x.SumDamage > y.SumDamage)
                {
                    return -1;
                }
                if (x.SumDamage == y.SumDamage)
                {
                    return 0;
                }
                return 1;
            }
        });


        // Both sides use the same four text IDs, one per statistic column header.
        base.transform.Find("Left/Bg/Button_1").GetComponent<UILabel>().text = Config.instance.GetTextById(48686);
        base.transform.Find("Left/Bg/Button_1 (1)").GetComponent<UILabel>().text = Config.instance.GetTextById(48687);
        base.transform.Find("Left/Bg/Button_1 (2)").GetComponent<UILabel>().text = Config.instance.GetTextById(48688);
        base.transform.Find("Left/Bg/Button_1 (3)").GetComponent<UILabel>().text = Config.instance.GetTextById(48689);
        base.transform.Find("Right/Bg/Button_1").GetComponent<UILabel>().text = Config.instance.GetTextById(48686);
        base.transform.Find("Right/Bg/Button_1 (1)").GetComponent<UILabel>().text = Config.instance.GetTextById(48687);
        base.transform.Find("Right/Bg/Button_1 (2)").GetComponent<UILabel>().text = Config.instance.GetTextById(48688);
        base.transform.Find("Right/Bg/Button_1 (3)").GetComponent<UILabel>().text = Config.instance.GetTextById(48689);
        // The player's name comes from the player attribute data; the enemy's name comes from the
        // race data singleton.
        base.transform.Find("Left/My_Name").GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Name;
        base.transform.Find("Right/Enemy_Name").GetComponent<UILabel>().text = NoSingleton<Race.BeRaceData>.Instance().EnemyName;

        // Applies the same ordering as the player's list.
        this.m_akEnemyStatiticesDataList.Sort(delegate (Race.StatiticsData x, Race.StatiticsData y)
        {
            if ((x.IsMvp && y.IsWuJiang) || (y.IsMvp && x.IsWuJiang))
            {
                if (x.SumDamage > y.SumDamage)
                {
                    return -1;
                }
                if (x.SumDamage == y.SumDamage)
                {
                    return 0;
                }
                return 1;
            }
            else if (!x.IsWuJiang && y.IsWuJiang)
            {
                return -1;
            }
            else if (x.IsWuJiang && !y.IsWuJiang)
            {
                return 1;
            }
            else
            {
                if (x.SumDamage > y.SumDamage)
                {
                    return -1;
                }
                if (x.SumDamage == y.SumDamage)
                {
                    return 0;
                }
                return 1;
            }
        });

        // Both lists are initialised only after sorting, so every row filled from here on follows
        // the sorted order.
        this.WrapContent_My.Init(0, this.m_akMyStatiticesDataList.Count);
        this.WrapContent_Enemy.Init(0, this.m_akEnemyStatiticesDataList.Count);
        base.OnOpen(args);
    }

    private void OnInitializeItem_My(GameObject go, int wrapIndex, int realIndex)
    {
        // A realIndex outside the list leaves the row untouched instead of throwing.
        if (realIndex >= 0 && realIndex < this.m_akMyStatiticesDataList.Count)
        {
            this.SetFightStatiticesMyGridData(go.transform, this.m_akMyStatiticesDataList[realIndex]);
        }
    }

    private void OnInitializeItem_Enemy(GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < this.m_akEnemyStatiticesDataList.Count)
        {
            this.SetFightStatiticesEnemyGridData(go.transform, this.m_akEnemyStatiticesDataList[realIndex]);
        }
    }

    private void SetFightStatiticesMyGridData(Transform T, Race.StatiticsData TempData)
    {
        // The frame sprite name joins an item or WuJiang prefix with the Quality value; a WuJiang
        // of Quality 3 gives "mainScene_WuJiang_IconBorder_3".
        string empty = string.Empty;
        if (!TempData.IsWuJiang)
        {
            empty = "DK_WuPin_" + TempData.Quality;
        }
        else
        {
            empty = "mainScene_WuJiang_IconBorder_" + TempData.Quality;
        }
        T.Find("Icon").GetComponent<UISprite>().spriteName = empty;
        T.Find("Icon/Botton").GetComponent<UISprite>().spriteName = TempData.Icon;
        T.Find("Name").GetComponent<UILabel>().text = TempData.Name;
        // The MVP marker is shown only for entries flagged IsMvp.
        T.Find("Mvp").gameObject.SetActive(TempData.IsMvp);
        T.Find("Data/Attack/Value").GetComponent<UILabel>().text = TempData.AttackDamage.ToString();
        // Percentages print with one decimal and set the slider as a 0..1 fraction: 25 shows
        // "25.0%" and sets the slider to 0.25.
        T.Find("Data/Attack/Percentage").GetComponent<UILabel>().text = TempData.AttackDamagePercent.ToString("f1") + "%";
        T.Find("Data/Attack").GetComponent<UISlider>().value = TempData.AttackDamagePercent / 100f;
        T.Find("Data/Skill/Value").GetComponent<UILabel>().text = TempData.SkillDamge.ToString();
        T.Find("Data/Skill/Percentage").GetComponent<UILabel>().text = TempData.SkillDamgePercent.ToString("f1") + "%";
        T.Find("Data/Skill").GetComponent<UISlider>().value = TempData.SkillDamgePercent / 100f;
        T.Find("Data/Bear/Value").GetComponent<UILabel>().text = TempData.BearDamge.ToString();
        T.Find("Data/Bear/Percentage").GetComponent<UILabel>().text = TempData.BearDamgePercent.ToString("f1") + "%";
        T.Find("Data/Bear").GetComponent<UISlider>().value = TempData.BearDamgePercent / 100f;
        T.Find("Data/Restore/Value").GetComponent<UILabel>().text = TempData.RecoveryHp.ToString();
        T.Find("Data/Restore/Percentage").GetComponent<UILabel>().text = TempData.RecoveryHpPercent.ToString("f1") + "%";
        T.Find("Data/Restore").GetComponent<UISlider>().value = TempData.RecoveryHpPercent / 100f;
    }

    /// <summary>
    /// Fills an enemy row the same way as a player row, using the same child paths, so both list
    /// prefabs need that hierarchy.
    /// </summary>
    private void SetFightStatiticesEnemyGridData(Transform T, Race.StatiticsData TempData)
    {
        string empty = string.Empty;
        if (!TempData.IsWuJiang)
        {
            empty = "DK_WuPin_" + TempData.Quality;
        }
        else
        {
            empty = "mainScene_WuJiang_IconBorder_" + TempData.Quality;
        }
        T.Find("Icon").GetComponent<UISprite>().spriteName = empty;
        T.Find("Icon/Botton").GetComponent<UISprite>().spriteName = TempData.Icon;
        T.Find("Name").GetComponent<UILabel>().text = TempData.Name;
        T.Find("Mvp").gameObject.SetActive(TempData.IsMvp);
        T.Find("Data/Attack/Value").GetComponent<UILabel>().text = TempData.AttackDamage.ToString();
        T.Find("Data/Attack/Percentage").GetComponent<UILabel>().text = TempData.AttackDamagePercent.ToString("f1") + "%";
        T.Find("Data/Attack").GetComponent<UISlider>().value = TempData.AttackDamagePercent / 100f;
        T.Find("Data/Skill/Value").GetComponent<UILabel>().text = TempData.SkillDamge.ToString();
        T.Find("Data/Skill/Percentage").GetComponent<UILabel>().text = TempData.SkillDamgePercent.ToString("f1") + "%";
        T.Find("Data/Skill").GetComponent<UISlider>().value = TempData.SkillDamgePercent / 100f;
        T.Find("Data/Bear/Value").GetComponent<UILabel>().text = TempData.BearDamge.ToString();
        T.Find("Data/Bear/Percentage").GetComponent<UILabel>().text = TempData.BearDamgePercent.ToString("f1") + "%";
        T.Find("Data/Bear").GetComponent<UISlider>().value = TempData.BearDamgePercent / 100f;
        T.Find("Data/Restore/Value").GetComponent<UILabel>().text = TempData.RecoveryHp.ToString();
        T.Find("Data/Restore/Percentage").GetComponent<UILabel>().text = TempData.RecoveryHpPercent.ToString("f1") + "%";
        T.Find("Data/Restore").GetComponent<UISlider>().value = TempData.RecoveryHpPercent / 100f;
    }
}
