/*
 * Shows a side-by-side comparison before a fight, with the local player on the left and an
 * opponent on the right. Each side has an icon, a name, a level, a power value and one grade line
 * whose text depends on the fight type. OnOpen reads the fight type and revenge flag from its
 * arguments and then fills the left side from the player data managers. The caller then passes the
 * opponent to InitEnemyData, which fills the right side and binds the confirm button to the
 * caller's callback. Both sides use SetChangeValue, which reads e_FightType and RevengeType, so
 * OnOpen must run before InitEnemyData.
 */
using UnityEngine;
using System;

public class PlayerInfoPanel : UIWin {

    private Transform m_leftLayer;
    private UISprite m_leftIcon;
    private UILabel m_leftPower;
    private UILabel m_leftName;
    private UILabel m_leftLevel;
    private UILabel m_leftStairsGrade;
    private UILabel m_leftArenaGrade;
    private UILabel m_lefRobGrade;

    private Transform m_rightLayer;
    private UISprite m_rightIcon;
    private UILabel m_rightPower;
    private UILabel m_rightName;
    private UILabel m_rightLevel;
    private UILabel m_rightStairsGrade;
    private UILabel m_rightArenaGrade;
    private UILabel m_rigRobGrade;

    private Transform m_confirmBtn;
    private Transform m_cancelBtn;

    private UILabel m_revengeCost;

    /// <summary>
    /// Both tags wrap the same configured text in an NGUI color code closed by "[-]", so the two
    /// tags differ only in color.
    /// </summary>
    private readonly string LeftLevelTag = "[10E6FF]" + Config.instance.GetTextById(4048) + "[-]";
    private readonly string RightLevelTag = "[FFC832]" + Config.instance.GetTextById(4048) + "[-]";
    private enum InfoType
    {
        Stairs, Arena, Rob,Revenge
    }
    /// <summary>
    /// Keeps the stairs type until OnOpen overwrites it from args[0].
    /// </summary>
    private FightType e_FightType = FightType.stairType;
    /// <summary>
    /// In the arena branch of SetChangeValue, 0 shows an officer title and any other value shows
    /// Value in a formatted text.
    /// </summary>
    private int RevengeType;
    /// <summary>
    /// Set by InitEnemyData and shown as the opponent's arena title when the ArenaId passed in is
    /// not positive.
    /// </summary>
    private string m_OfficerName;

    protected override void OnInit()
    {
        base.OnInit();

        // Child paths are looked up once at init; a renamed node makes Transform.Find return null
        // and the following GetComponent call throws.
        m_leftLayer = transform.Find("Layer/LeftInfoLayer");
        m_leftIcon = m_leftLayer.Find("Icon").GetComponent<UISprite>();
        m_leftPower = m_leftLayer.Find("Power/Label").GetComponent<UILabel>();
        m_leftName = m_leftLayer.Find("Name").GetComponent<UILabel>();
        m_leftLevel = m_leftLayer.Find("Level").GetComponent<UILabel>();
        m_lefRobGrade = m_leftLayer.Find("RobGrade").GetComponent<UILabel>();

        m_rightLayer = transform.Find("Layer/RightInfoLayer");
        m_rightIcon = m_rightLayer.Find("Icon").GetComponent<UISprite>();
        m_rightPower = m_rightLayer.Find("Power/Label").GetComponent<UILabel>();
        m_rightName = m_rightLayer.Find("Name").GetComponent<UILabel>();
        m_rightLevel = m_rightLayer.Find("Level").GetComponent<UILabel>();
        m_rigRobGrade = m_rightLayer.Find("RobGrade").GetComponent<UILabel>();

        m_confirmBtn = transform.Find("Layer/ConfirmBtn");
        // Only the confirm label is set here; InitEnemyData assigns the click handler.
        m_confirmBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48387);

        m_cancelBtn = transform.Find("Layer/CancelBtn");
        UIEventListener.Get(m_cancelBtn.gameObject).onClick = (GameObject go) =>
        {
            UIManager.Instance().CloseWindow(ID);
        };
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);

        Utils.GreyObject(m_confirmBtn, false, true, true, true);
        // Both args[0] and args[1] must be present and hold ints, and both are read before
        // InitMyData, whose grade text depends on them.
        e_FightType = (FightType)(int)args[0];
        RevengeType = (int)args[1];
        InitMyData();
    }

    /// <summary>
    /// Value is the opponent's score for the current fight type. A non-zero stairRank shows a rank
    /// instead of a stair grade once the score reaches the limit. A positive ArenaId derives the
    /// arena title from Value; otherwise officerName is shown. Each call replaces the confirm
    /// handler, so only the latest Callback runs.
    /// </summary>
    public void InitEnemyData(string icon, string name, int FightAtt, int lv, int Value, Action<GameObject> Callback, int stairRank = 0, int ArenaId = 0, string officerName = "")
    {
        m_rightName.text = name;
        m_rightIcon.spriteName = icon;
        m_rightLevel.text = LeftLevelTag + lv.ToString();
        m_rightPower.text = FightAtt.ToString();
        // Stored before SetChangeValue because the arena branch with ArenaId 0 reads it.
        m_OfficerName = officerName;

        SetChangeValue(false, Value, stairRank, ArenaId);

        UIEventListener.Get(m_confirmBtn.gameObject).onClick = (GameObject obj) =>
        {
            if (Callback != null)
                Callback(obj);
        };
    }

    private void InitMyData()
    {
        m_leftIcon.spriteName = MonoSingleton<CPlayerDataManger>.instance.AttributeData.IconString;
        m_leftPower.text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Power.ToString();
        m_leftName.text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name;
        m_leftLevel.text = LeftLevelTag + MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level.ToString();

        // Fight types other than the three below leave value at 0.
        int value = 0;
        switch (e_FightType)
        {
            case FightType.arenaType:
                value = MonoSingleton<CPlayerDataManger>.instance.AttributeData.ArenaPrestige;
                break;
            case FightType.stairType:
                value = MonoSingleton<CPlayerDataManger>.instance.AttributeData.StairsScore;
                break;
            case FightType.lootFoodType:
                value = MonoSingleton<LootFoodDataManage>.instance.FightFactionData.FoodNum;
                break;
        }

        // For the player's own side stairRank is ignored, because the stairs branch reads
        // PvpDataManager.Rank when IsMy is true. The player's own Id is passed as ArenaId, so a
        // positive Id makes the arena title come from ArenaPrestige.
        SetChangeValue(true, value, 1, MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id);
    }

    /// <summary>
    /// Builds the grade text for one side, then writes it to the left label when IsMy is true and
    /// to the right label otherwise. A fight type with no case here writes an empty string.
    /// </summary>
    private void SetChangeValue(bool IsMy, int Value, int stairRank, int ArenaId)
    {
        string str = string.Empty;
        Property proper = null;
        Property next_proper = null;
        switch (e_FightType)
        {
            case FightType.arenaType:
                if (RevengeType == 0)
                {
                    if (ArenaId > 0)
                    {
                        // The officer title is taken only when both the current and the next
                        // property are found; otherwise str stays empty.
                        Utils.GetPostByFame(Value, out proper, out next_proper);

                        if (proper != null && next_proper != null)
                        {
                            str = proper.GetProperty<string>(PID.Officer);
                        }
                    }
                    else
                    {
                        str = m_OfficerName;
                    }
                }
                else
                {
                    str = string.Format(Config.instance.GetTextById(48791), Value);
                }
                break;
            case FightType.stairType:
                // 楼层阶级
                Utils.GetStairByScore(Value, out proper, out next_proper);
                // Example: if StairsLimit were 1000, a score of 1200 with rank 5 shows the rank
                // text formatted with 5. A score of 1200 with rank 0, or any score of 900, shows
                // the stair grading of the score.
                if (Value >= MonoSingleton<PvpDataManager>.instance.StairsLimit)
                {
                    if ((IsMy && MonoSingleton<PvpDataManager>.instance.Rank != 0)
                        || (!IsMy && stairRank != 0))
                    {
                        if (IsMy)
                        {
                            str = string.Format(Config.instance.GetTextById( 48792), MonoSingleton<PvpDataManager>.instance.Rank);
                        }
                        else
                        {
                            str = string.Format(Config.instance.GetTextById(48792), stairRank);
                        }
                    }
                    else
                    {
                        str = string.Format(Config.instance.GetTextById(48793), proper.GetProperty<string>(PID.Stair_grading));
                    }
                }
                else
                {
                    str = string.Format(Config.instance.GetTextById(48793), proper.GetProperty<string>(PID.Stair_grading));
                }

                break;
            case FightType.lootFoodType:
                str = string.Format(Config.instance.GetTextById(48794), Value);
                break;
        }

        if (IsMy)
        {
            m_lefRobGrade.text = str;
        }
        else
        {
            m_rigRobGrade.text = str;
        }
    }
}
