/*
 * Keeps player game settings in Unity PlayerPrefs. Each property reads its key on every get and
 * falls back to a fixed default when the key is absent, and each set writes straight to
 * PlayerPrefs, so the values live in PlayerPrefs rather than in this object. Init seeds Button_1
 * to Button_8, AutoSkill and FightTimeScale with their stored value or a default. After that,
 * those getters' fallbacks no longer apply. Button_9 and FollowHp are not seeded.
 */
using UnityEngine;

public class JL_GameSetDataManage : MonoSingleton<JL_GameSetDataManage>
{
    /// <summary>
    /// These fields hold initial values, but the properties never read them; every access goes to
    /// PlayerPrefs.
    /// </summary>
    private int _ButtonID_1 = 1;
    private int _ButtonID_2 = 1;
    private int _ButtonID_3 = 0;
    private int _ButtonID_4 = 0;
    private int _ButtonID_5 = 1;
    private int _ButtonID_6 = 0;
    private int _ButtonID_7 = 0;
    private int _ButtonID_8 = 0;
    private int _AutoSkill = 0;
    private int _FightTimeScale = 1;
    private int _FollowHp = 0;
    /// <summary>
    /// A key that already exists is written back with its own value, so only missing keys change.
    /// For example, on first run Button_5 is absent and becomes 0.
    /// </summary>
    protected override void Init()
    {
        PlayerPrefs.SetInt("Button_1", PlayerPrefs.HasKey("Button_1") ? PlayerPrefs.GetInt("Button_1") : 1);
        PlayerPrefs.SetInt("Button_2", PlayerPrefs.HasKey("Button_2") ? PlayerPrefs.GetInt("Button_2") : 1);
        PlayerPrefs.SetInt("Button_3", PlayerPrefs.HasKey("Button_3") ? PlayerPrefs.GetInt("Button_3") : 0);
        PlayerPrefs.SetInt("Button_4", PlayerPrefs.HasKey("Button_4") ? PlayerPrefs.GetInt("Button_4") : 0);
        PlayerPrefs.SetInt("Button_5", PlayerPrefs.HasKey("Button_5") ? PlayerPrefs.GetInt("Button_5") : 0);
        PlayerPrefs.SetInt("Button_6", PlayerPrefs.HasKey("Button_6") ? PlayerPrefs.GetInt("Button_6") : 0);
        PlayerPrefs.SetInt("Button_7", PlayerPrefs.HasKey("Button_7") ? PlayerPrefs.GetInt("Button_7") : 0);
        PlayerPrefs.SetInt("Button_8", PlayerPrefs.HasKey("Button_8") ? PlayerPrefs.GetInt("Button_8") : 0);
        PlayerPrefs.SetInt("AutoSkill", PlayerPrefs.HasKey("AutoSkill") ? PlayerPrefs.GetInt("AutoSkill") : 0);
        PlayerPrefs.SetInt("FightTimeScale", PlayerPrefs.HasKey("FightTimeScale") ? PlayerPrefs.GetInt("FightTimeScale") : 1);
    }
    public int ButtonID_1
    {
        get { return PlayerPrefs.HasKey("Button_1") ? PlayerPrefs.GetInt("Button_1") : 1; }
        set { PlayerPrefs.SetInt("Button_1", value); }
    }

    public int ButtonID_2
    {
        get { return PlayerPrefs.HasKey("Button_2") ? PlayerPrefs.GetInt("Button_2") : 1; }
        set { PlayerPrefs.SetInt("Button_2", value); }
    }

    public int ButtonID_3
    {
        get { return PlayerPrefs.HasKey("Button_3") ? PlayerPrefs.GetInt("Button_3") : 0; }
        set { PlayerPrefs.SetInt("Button_3", value); }
    }

    public int ButtonID_4
    {
        get { return PlayerPrefs.HasKey("Button_4") ? PlayerPrefs.GetInt("Button_4") : 0; }
        set { PlayerPrefs.SetInt("Button_4", value); }
    }

    /// <summary>
    /// The getter's fallback is 1, but once Init has written Button_5 as 0 the key exists, so a
    /// fresh install reads 0 here.
    /// </summary>
    public int ButtonID_5
    {
        get { return PlayerPrefs.HasKey("Button_5") ? PlayerPrefs.GetInt("Button_5") : 1; }
        set { PlayerPrefs.SetInt("Button_5", value); }
    }

    public int ButtonID_6
    {
        get { return PlayerPrefs.HasKey("Button_6") ? PlayerPrefs.GetInt("Button_6") : 1; }
        set { PlayerPrefs.SetInt("Button_6", value); }
    }

    public int ButtonID_7
    {
        get { return PlayerPrefs.HasKey("Button_7") ? PlayerPrefs.GetInt("Button_7") : 1; }
        set { PlayerPrefs.SetInt("Button_7", value); }
    }

    public int ButtonID_8
    {
        get { return PlayerPrefs.HasKey("Button_8") ? PlayerPrefs.GetInt("Button_8") : 1; }
        set { PlayerPrefs.SetInt("Button_8", value); }
    }

    /// <summary>
    /// Init does not seed Button_9, so until it is first set this returns the fallback 1 and the
    /// key stays absent.
    /// </summary>
    public int ButtonID_9
    {
        get { return PlayerPrefs.HasKey("Button_9") ? PlayerPrefs.GetInt("Button_9") : 1; }
        set { PlayerPrefs.SetInt("Button_9", value); }
    }

    public int AutoSkill
    {
        get { return PlayerPrefs.HasKey("AutoSkill") ? PlayerPrefs.GetInt("AutoSkill") : 0; }
        set { PlayerPrefs.SetInt("AutoSkill", value); }
    }

    public int FightTimeScale
    {
        // The default is 1 both here and in Init, so a fresh install reads 1 whichever runs first.
        get { return PlayerPrefs.HasKey("FightTimeScale") ? PlayerPrefs.GetInt("FightTimeScale") : 1; }
        set { PlayerPrefs.SetInt("FightTimeScale", value); }
    }

    /// <summary>
    /// Init does not seed this key, so it reads 0 until a value is set.
    /// </summary>
    public int FollowHp
    {
        get { return PlayerPrefs.HasKey("FollowHp") ? PlayerPrefs.GetInt("FollowHp") : 0; }
        set { PlayerPrefs.SetInt("FollowHp", value); }
    }
}
