using UnityEngine;

/// <summary>
/// The guide fight's story window, opened with the fight: a Fight_Guide row that the fight window
/// matches to a lane (1 infantry, 2 bowmen, 3 cavalry) shows its speaker and line, and the lane
/// waits; a tap hides the line and lets that lane begin.
/// </summary>
public class JL_StroyPanel : UIWin
{
    GameObject Stroy;
    UILabel NameLabel;
    UILabel StroyLabel;
    int Array;

    protected override void OnInit()
    {
        base.OnInit();
        Stroy = transform.Find("Stroy").gameObject;
        NameLabel = transform.Find("Stroy/Name").GetComponent<UILabel>();
        StroyLabel = transform.Find("Stroy/Label").GetComponent<UILabel>();
        UIEventListener.Get(transform.Find("Stroy/Mask").gameObject).onClick = Tap;
    }

    /// <summary>
    /// A tap while the line shows (its mask covers the screen, so a tap anywhere lands on it) hides
    /// the line and lets the waiting lane begin.
    /// </summary>
    void Tap(GameObject go)
    {
        if (!Stroy.activeSelf)
        {
            return;
        }
        Stroy.SetActive(false);
        if (Array == 3)
        {
            CSystemEventManager.Trigger(ESystemEventType.FightCavalryBegin);
        }
        else if (Array == 2)
        {
            CSystemEventManager.Trigger(ESystemEventType.FightBowmanFightBegin);
        }
        else
        {
            CSystemEventManager.Trigger(ESystemEventType.FightInfantryBegin);
        }
    }

    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        Stroy.SetActive(false);
        UICamera.onClick += Tap;
        CSystemEventManager.AddEventListener<Property, int>(ESystemEventType.AddFightStroyPrefab, AddFightStroyPrefab);
    }

    protected override void OnClose()
    {
        base.OnClose();
        UICamera.onClick -= Tap;
        CSystemEventManager.RemoveEventListener<Property, int>(ESystemEventType.AddFightStroyPrefab, AddFightStroyPrefab);
        // the lines the fight did not reach end with it: no later fight waits on one
        Race.BeMain.GuideFightID = 0;
    }

    /// <summary>The row's speaker and line (Language ids), for the lane that waits on it.</summary>
    void AddFightStroyPrefab(Property row, int array)
    {
        Array = array;
        NameLabel.text = Config.instance.GetTextById(row.GetProperty<int>(PID.NPCName));
        StroyLabel.text = Config.instance.GetTextById(row.GetProperty<int>(PID.Word));
        Stroy.SetActive(true);
    }
}
