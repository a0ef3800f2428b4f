/*
 * Shows the level-up window. On open it takes the old and new player level and shows the current
 * energy. It lists the systems unlocked at the new level plus the ones coming at the next few
 * configured levels. OnInit reads the Upgrade_Prompt_Index table once into configList, sorted by
 * Id. OnOpen walks that sorted list to pick rows, AddToList expands each row's system ids into
 * UpgradeEntity entries in modelList, and the wrap content pulls those entries through
 * OnInitializeItem and InitItem. While the window is open, the Player_Energy event keeps the two
 * energy labels current; on close the listener is removed and a function-unlock panel may open for
 * the player's level.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoleUpgrade : UIWin
{
    private Transform boxLeft;
    /// <summary>
    /// Index rows sorted ascending by Id in InitConfig; the scan in OnOpen depends on this order to
    /// find the first row at or above the new level.
    /// </summary>
    private List<Property> configList = new List<Property>();
    private Transform energyBefor;
    private Transform energyNow;
    private Transform level;
    /// <summary>
    /// Entries shown by the wrap content; cleared and rebuilt on each valid open, so it only holds
    /// rows for the level last passed in.
    /// </summary>
    private List<UpgradeEntity> modelList = new List<UpgradeEntity>();
    private Transform mask;
    /// <summary>
    /// Layout x of BoxLeft captured in OnInit, used to put the box back after an open that centered
    /// it at x 0.
    /// </summary>
    private float positionX;
    private UIScrollView scrollView;
    private ValvaniaWrapContent wrapContent;

    private AudioSource m_SoundMyAudio;

    /// <summary>
    /// Set from the LeaguePrestige row for the player's level at the moment OnInit runs, not at
    /// each open.
    /// </summary>
    private int recover;

    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
        CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_Energy, Player_EnergyChange);

        Property p = null;
        // Looks up the index row for the player's current level as held by the data manager, not
        // the level passed to OnOpen.
        p = Config.Instance.GetRow(Config.Table.Upgrade_Prompt_Index, MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level);
        if (p != null)
        {
            int[] _arr = p.GetProperty<int[]>(PID.UnlockSystem);
            // A first element of 0 counts as no system to announce, so the function panel only
            // opens when the row names one.
            if (_arr != null && _arr[0] != 0)
            {
                UIManager.Instance().OpenWindow(WinID.FunctionPanel, null, p);
            }
        }
    }

    protected override void OnInit()
    {
        base
            .transform
            .Find("Tips")
            .GetComponent<UILabel>()
            .text = Config.instance.GetTextById(48668);
        mask = base.transform.Find("Mask");
        scrollView = base
            .transform
            .Find("ScrollView")
            .GetComponent<UIScrollView>();
        wrapContent = base
            .transform
            .Find("ScrollView/WrapContent")
            .GetComponent<ValvaniaWrapContent>();

        level = base.transform.Find("BoxLeft/LevelLabel");
        energyBefor = base.transform.Find("BoxLeft/Energy/Old");
        energyNow = base.transform.Find("BoxLeft/Energy/New");
        boxLeft = base.transform.Find("BoxLeft");
        // Read in OnInit, before OnOpen has moved the box, so it holds the layout's own position.
        positionX = boxLeft.localPosition.x;

        wrapContent.onInitializeItem = OnInitializeItem;
        UIEventListener
            .Get(mask.gameObject)
            .onClick = (GameObject go) => { UIManager.Instance().CloseWindow(ID); };

        InitConfig();

        // 音效加载
        GameObject audioObject = new GameObject();
        // The audio object is created once per window instance here, not on each open, and is
        // reused by every OnOpen.
        audioObject.transform.SetParent(base.transform.Find("AddAudio"), false);
        audioObject.AddComponent<AudioSource>();
        m_SoundMyAudio = audioObject.GetComponent<AudioSource>();

        base.OnInit();
    }

    protected override void OnOpen(params object[] _arr)
    {
        // Added on each open and removed in OnClose, so opens and closes must stay paired or the
        // handler would be registered more than once.
        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_Energy, Player_EnergyChange);
        this
            .PlayMagic("ui_3050", "@", boxLeft.Find("Particle"));
        // Expects exactly two boxed ints, old level then new level; any other count closes the
        // window at once and skips the list build.
        if (_arr.Length == 2)
        {
            int oldLv = (int) _arr[0];
            int nowLv = (int) _arr[1];

            energyBefor
                .GetComponent<UILabel>()
                .text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Energy.ToString();
            // The label turns red when current energy is at or above the VIP energy value, and
            // white otherwise; the same test is repeated below for the second label.
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Energy >= MonoSingleton<CPlayerDataManger>.Instance().AttributeData.VipPower.Energy)
            {
                energyBefor
                    .GetComponent<UILabel>()
                    .color = new Color(1, 0, 0);
            }
            else
            {
                energyBefor
                    .GetComponent<UILabel>()
                    .color = new Color(1, 1, 1);
            }

            // Both labels start with the same current value; they only differ after
            // Player_EnergyChange reports a large enough gain.
            energyNow
                .GetComponent<UILabel>()
                .text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Energy.ToString();
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Energy >= MonoSingleton<CPlayerDataManger>.Instance().AttributeData.VipPower.Energy)
            {
                energyNow
                    .GetComponent<UILabel>()
                    .color = new Color(1, 0, 0);
            }
            else
            {
                energyNow
                    .GetComponent<UILabel>()
                    .color = new Color(1, 1, 1);
            }

            level
                .GetComponent<UILabel>()
                .text = nowLv.ToString();
            modelList.Clear();

            Property p = null;
            int i;
            // With sorted ids 5, 10, 15, 20, 25: nowLv 10 matches 10, which is added as unlocked,
            // then 15, 20 and 25 as locked; nowLv 12 first meets 15 and adds 15, 20, 25 as locked;
            // nowLv 30 meets neither case and leaves the list empty.
            for (i = 0; i < configList.Count; i++)
            {
                p = configList[i];
                int id = p.GetProperty<int>(PID.Id);
                if (id == nowLv)
                {
                    AddToList(p, true);
                    int j;
                    // Up to three rows after the match, fewer when the table ends sooner.
                    for (j = 1; j <= 3; j++)
                    {
                        if (i + j < configList.Count)
                        {
                            p = configList[i + j];
                            AddToList(p, false);
                        }
                        else
                        {
                            break;
                        }
                    }
                    break;
                }
                else if (id > nowLv)
                {
                    int j;
                    // No row has the exact level, so up to three rows starting at this one are all
                    // shown as still locked.
                    for (j = 0; j < 3; j++)
                    {
                        if (i + j < configList.Count)
                        {
                            p = configList[i + j];
                            AddToList(p, false);
                        }
                        else
                        {
                            break;
                        }
                    }
                    break;
                }
            }

            // With nothing to list, BoxLeft is centered horizontally; otherwise it goes back to
            // the stored x, undoing any earlier centering.
            if (modelList.Count == 0)
            {
                boxLeft.localPosition = new Vector3(0, boxLeft.localPosition.y, boxLeft.localPosition.z);
            }
            else
            {
                boxLeft.localPosition = new Vector3(positionX, boxLeft.localPosition.y, boxLeft.localPosition.z);
            }

            base.OnOpen(_arr);

            // Runs after the list is built so the wrap content is sized to the final entry count.
            wrapContent.Init(0, modelList.Count);
        }
        else
        {
            UIManager.Instance().CloseWindow(ID);
        }

        // 音效播放
        if (m_SoundMyAudio != null) Utils.PlayEffectSound(m_SoundMyAudio, Utils.SetSoundTypeID(121).GetProperty<string>(PID.Pack, string.Empty), Utils.SetSoundTypeID(121).GetProperty<string>(PID.SoundName, string.Empty), 1);
    }

    /// <summary>
    /// One index row can yield several entries, one per system id; ids with no Upgrade_Prompt row
    /// are skipped, and all entries share this row's Id as their level and the same unlock flag.
    /// </summary>
    private void AddToList(Property property, bool isUnlock)
    {
        int[] systems = property.GetProperty<int[]>(PID.System);
        int level = property.GetProperty<int>(PID.Id);
        foreach (int system in systems)
        {
            Property p = Config.Instance.GetRow(Config.Table.Upgrade_Prompt, system);
            if (p != null)
            {
                UpgradeEntity item = new UpgradeEntity(p, level, isUnlock);
                modelList.Add(item);
            }
        }
    }

    private void InitConfig()
    {
        configList.Clear();
        // The explicit sort below sets the order, so the order of the dictionary's entries does
        // not matter.
        Dictionary<int, Property> dict = Config.Instance.GetTable(Config.Table.Upgrade_Prompt_Index);
        foreach (KeyValuePair<int, Property> pair in dict)
        {
            configList.Add(pair.Value);
        }
        configList.Sort((Property a, Property b) => { return a.GetProperty<int>(PID.Id).CompareTo(b.GetProperty<int>(PID.Id)); });

        Property _lProperty = Config.Instance.GetRow(Config.Table.LeaguePrestige, MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level);
        recover = _lProperty.GetProperty<int>(PID.PveEnergyStep);
    }

    /// <summary>
    /// Unlocked entries show the Unlock label; locked ones show the Lock label carrying the level
    /// at which they unlock.
    /// </summary>
    private void InitItem(Transform item, UpgradeEntity upgradeEntity)
    {
        item
            .Find("DESC")
            .GetComponent<UILabel>()
            .text = upgradeEntity.Descr;
        item
            .Find("Name")
            .GetComponent<UILabel>()
            .text = upgradeEntity.Title;
        item
            .Find("Icon")
            .GetComponent<UISprite>()
            .spriteName = upgradeEntity.Icon;

        item
            .Find("Unlock")
            .gameObject
            .SetActive(upgradeEntity.IsUnlock);
        item
            .Find("Unlock")
            .GetComponent<UILabel>()
            .text = Config.instance.GetTextById(48669);
        item
            .Find("Lock")
            .gameObject
            .SetActive(!upgradeEntity.IsUnlock);
        item
            .Find("Lock")
            .GetComponent<UILabel>()
            .text = upgradeEntity.Level.ToString();
        item
            .Find("Lock/Tips")
            .GetComponent<UILabel>()
            .text = Config.instance.GetTextById(48670);
    }

    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Wrap callbacks can pass indexes outside the data; those are ignored and the item keeps
        // its previous content.
        if (realIndex >= 0 && realIndex < modelList.Count)
        {
            InitItem(go.transform, modelList[realIndex]);
        }
    }

    /// <summary>
    /// Only a gain of 5 or more rewrites the labels: before 20 and now 30 gives change 10 and shows
    /// 20 then 30, while a gain of 3 or any drop leaves them as they were.
    /// </summary>
    private void Player_EnergyChange(int before, int now)
    {
        int change = now - before;
        if (change >= 5)
        {
            energyBefor
                .GetComponent<UILabel>()
                .text = before.ToString();
            energyNow
                .GetComponent<UILabel>()
                .text = now.ToString();
        }
    }
}
