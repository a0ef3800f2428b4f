/*
 * Shows a small tooltip window with a skill's icon, name and description, filled from three
 * strings passed when the window is opened; clicking the background mask closes it again through
 * the UI manager.
 */
using UnityEngine;

public class SkillTipsPanel : UIWin
{
    private Transform m_Bg;

    private UILabel m_Content;

    private UISprite m_Icon;

    private UILabel m_Name;

    protected override void OnInit()
    {
        m_Bg = transform.Find("Bg");
        m_Content = m_Bg.Find("DESCBG/Content").GetComponent<UILabel>();
        m_Icon = m_Bg.Find("sp/Icon").GetComponent<UISprite>();
        m_Name = m_Bg.Find("Name").GetComponent<UILabel>();
        UIEventListener.Get(transform.Find("Mask").gameObject).onClick = delegate
        {
            UIManager.Instance().CloseWindow(WinID.SkillTipsPanel, null);
        };
        base.OnInit();
    }

    protected override void OnOpen(params object[] args)
    {
        // The arguments are cast by position, so callers must pass the icon sprite name, the name
        // and the description as strings in that order, as the evolve panel's skill slots do.
        string _Icon = (string)args[0];
        string _Name = (string)args[1];
        string _Content = (string)args[2];
        ShowSkillTips(_Icon, _Name, _Content);
        base.OnOpen(args);
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    private void ShowSkillTips(string _Icon, string _Name, string _Content)
    {
        this.m_Icon.spriteName = _Icon;
        this.m_Name.text = _Name;
        this.m_Content.text = _Content;
    }
}
