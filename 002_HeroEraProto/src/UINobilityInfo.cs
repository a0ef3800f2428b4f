/*
 * Shows stat bonuses read from row 1 of the Title config table. OnInit looks up the labels by
 * child path and wires the optional close button. Each open rewrites the values.
 */
using UnityEngine;

public class UINobilityInfo : UIWin
{
    private UILabel labelHeroAttack;//英雄的攻击
    private UILabel labelHeroAttackValue;
    private UILabel labelHeroDefence;//英雄的防御
    private UILabel labelHeroDefenceValue;
    private UILabel labelPVPOutput;//PVP 输出
    private UILabel labelPVPOutputValue;
    private UILabel labelPVPFreeHurt;//PVP 免伤
    private UILabel labelPVPFreeHurtValue;
    private UILabel labelHeroLife;//英雄的生命值
    private UILabel labelHeroLifeValue;
    private UILabel labelCommanderPower;
    private UILabel labelCommanderPowerValue;

    protected override void OnInit()
    {
        base.OnInit();
        InitItem();
    }
    void InitItem()
    {
        // Every label path must exist: a missing child makes Find return null, and the
        // GetComponent call then throws. Only Button is checked for null.
        labelHeroAttack = transform.Find("PropertyAffect/HeroAttack/key").GetComponent<UILabel>();
        labelHeroAttackValue = transform.Find("PropertyAffect/HeroAttack/value").GetComponent<UILabel>();
        labelHeroDefence = transform.Find("PropertyAffect/HeroDefence/key").GetComponent<UILabel>();
        labelHeroDefenceValue = transform.Find("PropertyAffect/HeroDefence/value").GetComponent<UILabel>();
        labelPVPOutput = transform.Find("PropertyAffect/PVPOutput/key").GetComponent<UILabel>();
        labelPVPOutputValue = transform.Find("PropertyAffect/PVPOutput/value").GetComponent<UILabel>();
        labelPVPFreeHurt = transform.Find("PropertyAffect/PVPFreeHurt/key").GetComponent<UILabel>();
        labelPVPFreeHurtValue = transform.Find("PropertyAffect/PVPFreeHurt/value").GetComponent<UILabel>();
        labelHeroLife = transform.Find("PropertyAffect/HeroLife/key").GetComponent<UILabel>();
        labelHeroLifeValue = transform.Find("PropertyAffect/HeroLife/value").GetComponent<UILabel>();
        labelCommanderPower = transform.Find("PropertyAffect/CommanderPower/key").GetComponent<UILabel>();
        labelCommanderPowerValue = transform.Find("PropertyAffect/CommanderPower/value").GetComponent<UILabel>();

        Transform btn = transform.Find("Button");
        if (btn != null)
        {
            UIEventListener.Get(btn.gameObject).onClick = (GameObject go) =>
            {
                // Closing goes through UIManager by this window's own ID, so the manager's
                // closeType handling runs.
                UIManager.Instance().CloseWindow(ID);
            };
        }
    }
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        UpdateDisplay();
    }

    void UpdateDisplay()
    {
        // The title row is fixed at 1, so every open shows the same row.
        int	m_titleID = 1;
        // Integer division by 100 truncates before the percent sign, so a stored 1550 displays as
        // "+15%" and 99 as "+0%".
        labelHeroAttackValue.text = "+" + (Config.instance.GetColumn<int>(Config.Table.Title, m_titleID, PID.Attack, 0) / 100) + "%";
        labelHeroDefenceValue.text = "+" + (Config.instance.GetColumn<int>(Config.Table.Title, m_titleID, PID.Defence, 0) / 100) + "%";
        labelPVPOutputValue.text = "+" + (Config.instance.GetColumn<int>(Config.Table.Title, m_titleID, PID.PVPAttack, 0) / 100) + "%";
        labelPVPFreeHurtValue.text = "+" + (Config.instance.GetColumn<int>(Config.Table.Title, m_titleID, PID.PVPDefence, 0) / 100) + "%";
        labelHeroLifeValue.text = "+" + (Config.instance.GetColumn<int>(Config.Table.Title, m_titleID, PID.Hp, 0) / 100) + "%";
        // Command is shown unscaled and without a percent sign, so a stored 20 displays as "+20".
        labelCommanderPowerValue.text = "+" + Config.instance.GetColumn<int>(Config.Table.Title, m_titleID, PID.Command, 0);
    }

}
