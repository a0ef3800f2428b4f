/*
 * Plays a scripted dialogue sequence in a window. The static PlayPlot loads the plot's lines from
 * config, opens this window and shows the first line. Each call to Next advances an enumerator
 * over those lines, puts the text in the speaker's panel and spawns that speaker's model, then
 * schedules itself again by name, so lines advance on their own unless Next is clicked first.
 * Skip, or running out of lines, calls CloseWindow, which despawns the models, reverses the intro
 * tweens and closes one second later; OnClose then fires the stored finish callback once.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIStoryMode : UIWin
{
    const string kHeader = "Header";
    const string kContent = "Content";
    const string kOptional = "Optional";
    const string kMovieMode = "MovieMode";

    const string kTop = "Top";
    const string kBottom = "Bottom";

    const string kRival = "Rival";
    const string kPlayer = "Player";
    const string kModel = "Model";
    const string kDialog = "Dialog";
    const string kText = "Text";
    const string kNext = "Next";
    const string kSkip = "Skip";

    /// <summary>
    /// Indexes both the dialog panels and the model slots; Count sizes those arrays, so each holds
    /// 2 entries.
    /// </summary>
    enum DialogType
    {
        Rivel,
        Player,
        Count
    }

    /// <summary>
    /// One resolved dialogue line: the label text, the model ID to spawn and which panel shows it.
    /// </summary>
    struct Plot
    {
        public int ModelID;
        public string Text;
        public string Sound;
        public DialogType Type;
    }



    /// <summary>
    /// Cached nodes of one speaker panel, filled once in OnInit.
    /// </summary>
    class ModelDialog
    {
        public Transform transform;
        public Transform ModelParent;
        public UILabel Text;
    }

    UITweener[] tweens;
    GameObject skip;
    GameObject next;
    /// <summary>
    /// One panel and one live model per DialogType; a models slot is null when nothing is spawned
    /// there.
    /// </summary>
    readonly ModelDialog[] dialogs = new ModelDialog[(int)DialogType.Count];
    readonly Model[] models = new Model[(int)DialogType.Count];
    readonly List<Property> plotText = new List<Property>();

    /// <summary>
    /// Walks the lines passed to InitPlot; Next advances it, and the window closes when it is
    /// exhausted.
    /// </summary>
    IEnumerator<Property> iterator;

    VoidCallback onFinish;

    /// <summary>
    /// Seconds before the current line advances automatically, used by InvokeNext.
    /// </summary>
    public int GotoNextInterval = 7;

    protected override void OnInit()
    {
        Transform content = transform.Find(kContent);
        Transform[] arr = new Transform[(int)DialogType.Count];

        arr[(int)DialogType.Rivel] = content.Find(kRival);
        arr[(int)DialogType.Player] = content.Find(kPlayer);

        for (int i = 0; i < (int)DialogType.Count; ++i)
        {
            dialogs[i] = new ModelDialog();
            dialogs[i].transform = arr[i];
            dialogs[i].ModelParent = arr[i].Find(kModel);
            dialogs[i].Text = arr[i].Find(kText).GetComponent<UILabel>();
        }

        skip = content.Find(kSkip).gameObject;
        // Skip ends the whole plot, not only the current line.
        UIEventListener.Get(skip).onClick = (o) =>
            {
                CloseWindow();
            };

        next = content.Find(kNext).gameObject;
        UIEventListener.Get(next).onClick = (o) =>
        {
            Next();
        };

        // Tweens under Optional/MovieMode play forward in OnOpen and in reverse in CloseWindow.
        var motionRoot = transform.Find(string.Format("{0}/{1}", kOptional, kMovieMode));
        tweens = motionRoot.GetComponentsInChildren<UITweener>();
    }

    /// <summary>
    /// Assignments are ignored, so reads always return the base value.
    /// </summary>
    public override bool IsPlayingAnim
    {
        get
        {
            return base.IsPlayingAnim;
        }
        set
        {
        }
    }

    protected override void OnOpen(object[] args)
    {
        // Until the first line plays, the Next collider is a trigger and Skip is hidden; Play
        // flips both.
        next.GetComponent<Collider>().isTrigger = true;
        skip.SetActive(false);
        foreach (var p in tweens)
        {
            p.Play(true);
        }
    }

    void InitPlot(List<Property> plotText)
    {
        this.plotText.Clear();
        this.plotText.AddRange(plotText);

        iterator = plotText.GetEnumerator() as IEnumerator<Property>;
        iterator.Reset();
    }

    /// <summary>
    /// Loads the Fragment rows whose Plot property equals plot. With no rows the callback runs at
    /// once and no window opens.
    /// </summary>
    public static void PlayPlot(int plot, VoidCallback onFinish)
    {
        List<Property> properties = new List<Property>();
        Config.Instance.Select(Config.Table.Fragment, PID.Plot, plot, properties);
        if (properties.Count == 0)
        {
            onFinish();
            return;
        }

        UIStoryMode win = UIManager.Instance().OpenWindow(WinID.UIStoryMode) as UIStoryMode;
        // Assigned before Next, because Next closes the window straight away if no line can be
        // played, and OnClose needs the callback by then.
        win.onFinish = onFinish;


        win.InitPlot(properties);
        win.Next();
    }

    public static void ForceClose()
    {
        UIManager.Instance().Destroy(WinID.UIStoryMode);
    }

    void Next()
    {
        // Clears any pending timed advance, so a click does not let a second line follow early.
        CancelNext();

        int model = -1;
        // Keeps reading until a line resolves to a positive model ID. Null rows and rows without a
        // model are logged and skipped; reaching the end closes the window and leaves the loop.
        while (model <= 0)
        {
            if (!iterator.MoveNext())
            {
                CloseWindow();
                break;
            }
            Property p = iterator.Current;
            if (p == null)
            {
                Logger.LogError("Missing plot config.");
                continue;
            }

            string role = p.GetProperty<string>(PID.Role, "0");
            UIStoryMode.DialogType type;
            model = GetBattleModel(role, out type);
            if (model > 0)
            {
                Plot plot;
                plot.Text = p.GetProperty<string>(PID.Content, string.Empty);
                plot.Sound = p.GetProperty<string>(PID.Sound, string.Empty);
                plot.ModelID = model;
                plot.Type = type;
                Play(plot);
            }
            else
            {
                Logger.LogError("Can't get the model from battle");
            }
        }
    }

    void Play(Plot p)
    {
        // Restarts the auto-advance timer for this line.
        InvokeNext();
        skip.SetActive(true);
        next.GetComponent<Collider>().isTrigger = false;
        dialogs[(int)p.Type].Text.text = p.Text;
        // Both panels are hidden here; AttachModel shows only the speaker's panel, possibly only
        // after its model has spawned.
        for (int i = 0; i < (int)DialogType.Count; ++i)
        {
            dialogs[i].transform.gameObject.SetActive(false);
        }
        AttachModel(p.ModelID, p.Type);
    }

    void AttachModel(int modelID, DialogType camp)
    {
        Transform node = dialogs[(int)camp].transform;

        // The same model is already in this slot, so it is reused and only the panel is shown.
        if (models[(int)camp] != null)
        {
            if (models[(int)camp].ID == modelID)
            {
                node.gameObject.SetActive(true);
                return;
            }

            // Restores the layer, the rotation and unit scale before returning the model to the
            // pool, undoing what the spawn callback changed.
            models[(int)camp].RevertLayer();
            models[(int)camp].transform.localEulerAngles = new Vector3(0, 180, 0);
            models[(int)camp].transform.localScale = new Vector3(1, 1, 1);
            models[(int)camp].Despawn();
            models[(int)camp] = null;
        }

        // Includes inactive children, so any Model left under the panel outside the models slot is
        // destroyed rather than shown beside the new one.
        Model[] oldModel = dialogs[(int)camp].transform.GetComponentsInChildren<Model>(true);
        if (oldModel != null)
        {
            for (int i = 0; i < oldModel.Length; ++i)
            {
                if (oldModel[i] != null)
                {
                    GameObject.Destroy(oldModel[i].gameObject);
                    oldModel[i] = null;
                }
            }
        }

        // The panel is shown only inside the spawn callback, after the model is stored, turned 180
        // degrees on Y, scaled by 180 and moved to the UI layer.
        Model.Spawn(modelID, dialogs[(int)camp].ModelParent, GamePoolType.Battle, model =>
            {
                models[(int)camp] = model;
                model.transform.localEulerAngles = new Vector3(0, 180, 0);
                model.transform.localScale = new Vector3(180, 180, 180);
                model.SetLayer(Utils.LayerUI);
                node.gameObject.SetActive(true);
            });
    }

    static int GetBattleModel(string teamPos, out DialogType dtype)
    {
        dtype = DialogType.Count;
        return 1;
    }

    void CloseWindow()
    {
        // Stops the timed advance first, so Next cannot run while the window is closing.
        CancelNext();
        skip.SetActive(false);
        next.GetComponent<Collider>().isTrigger = true;

        for (int i = 0; i < (int)DialogType.Count; ++i)
        {
            if (models[i] != null)
            {
                models[i].RevertLayer();
                models[i].Despawn();
                models[i] = null;
            }

            dialogs[i].transform.gameObject.SetActive(false);
        }

        foreach (var p in tweens)
        {
            p.Play(false);
        }

        // The actual close happens one second later through a call by method name; OnClose cancels
        // any invoke still pending.
        Invoke("OnCloseWindow", 1);
    }

    void OnCloseWindow()
    {
        UIManager.Instance().CloseWindow(ID);
    }

    protected override void OnClose()
    {
        Reset();

        OnFinished();

        CancelInvoke();
    }

    void Reset()
    {
        foreach (var p in tweens)
        {
        }
    }

    /// <summary>
    /// Clears the field before calling, so the callback runs at most once, and a new callback
    /// assigned during it, for example by another PlayPlot, is kept.
    /// </summary>
    void OnFinished()
    {
        if(onFinish != null)
        {
            var tmp = onFinish;
            onFinish = null;
            tmp();
        }
    }

    void InvokeNext()
    {
        // Invoke finds the method by name: kNext is "Next", so this calls Next after
        // GotoNextInterval seconds. Renaming Next or changing kNext breaks auto-advance.
        Invoke(kNext, GotoNextInterval);
    }

    void CancelNext()
    {
        CancelInvoke(kNext);
    }
}
