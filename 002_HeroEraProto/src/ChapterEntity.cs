/*
 * Describes one chapter, filled either by the setters or from a config Property row. The
 * LevelEntity list starts empty, and neither constructor adds to it, so it stays empty until
 * LevelDataList is assigned or filled.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChapterEntity{
    private int chartetId;
    private string icon;
    private string name;
    private int rewardExp;
    private int rewardGold;
    private List<int[]> site;

    private List<LevelEntity> levelDataList = new List<LevelEntity>();

    public ChapterEntity()
    {
    }
    public ChapterEntity(Property data)
    {
        if (data != null)
        {
            this.ChartetId = data.GetProperty<int>(PID.Id);
            // Icon is read from the row's Background column, not an Icon column.
            this.Icon = data.GetProperty<string>(PID.Background);
            // Only the experience reward is read from the row; RewardGold stays 0 unless set
            // later.
            this.RewardExp = data.GetProperty<int>(PID.Reward_Exp);
            this.Name = data.GetProperty<string>(PID.Name);
            // Site is taken from the row as a list of int arrays, and the length of each array is
            // not checked here.
            this.Site = data.GetProperty<List<int[]>>(PID.Site);
        }
    }
    public int ChartetId
    {
        set { chartetId = value; }
        get { return chartetId; }
    }

    /// <summary>
    /// 获取或设置章节图标地址
    /// </summary>
    public string Icon
    {
        set { icon = value; }
        get { return icon; }
    }

    /// <summary>
    /// 获取或设置章节中包含的关卡数据实体列表
    /// </summary>
    public List<LevelEntity> LevelDataList
    {
        set { levelDataList = value; }
        get { return levelDataList; }
    }

    /// <summary>
    /// 获取或设置章节名
    /// </summary>
    public string Name
    {
        set { name = value; }
        get { return name; }
    }

    public int RewardExp
    {
        set { rewardExp = value; }
        get { return rewardExp; }
    }

    public int RewardGold
    {
        set { rewardGold = value; }
        get { return rewardGold; }
    }

    public List<int[]> Site
    {
        set { site = value; }
        get { return site; }
    }
}
