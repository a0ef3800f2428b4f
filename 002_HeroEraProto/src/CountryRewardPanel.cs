/*
 * A UIWin window whose OnInit, OnOpen and OnClose only forward to the base class, so all of its
 * behaviour comes from UIWin.
 */
using UnityEngine;

public class CountryRewardPanel : UIWin {

    private UIGrid _Grid;
    private UIGrid _Grid1;
    private UIGrid _Grid2;

    #region Tag
    private Transform m_AllReward;
    private Transform m_JoinReward;
    private Transform Item;
    private UILabel JoinContent;
    private UILabel m_AllContent1;
    private UILabel m_AllContent2;
    #endregion

    public CountryRewardPanel()
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
}
