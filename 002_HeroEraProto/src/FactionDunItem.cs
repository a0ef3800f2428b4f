/*
 * Displays one dungeon entry, with its level, name, reward count, an action button and a 3D model
 * preview under ModelRoot. OnInit caches the widgets under the "Objs" child, and every setter and
 * method below relies on those cached fields, so OnInit must run first. OnOpen returns a reused
 * item to a neutral state. The owner then fills it through UpdateDunInfo and binds the button with
 * SetPassEvent or SetChallengeEvent. ShowDunModel and OnClose both empty ModelRoot before a model
 * is added or the item closes.
 */
using System;
using UnityEngine;

public class FactionDunItem : WinItem
{
    private UILabel name;
    private UILabel level;
    private UILabel num;
    private UISprite quality;
    private UILabel desc;
    private UISprite btnBG;
    private GameObject btn;
    private GameObject state;
    private Transform modelRoot;
    private GameObject tip;
    static Action<Model> ama;

    public string Name
    {
        set { name.text = value; }
    }

    public string Level
    {
        set { level.text = value; }
    }

    public string Num
    {
        set { num.text = value; }
    }

    public string Quality
    {
        set { quality.spriteName = value; }
    }

    public string Desc
    {
        set { desc.text = value; }
    }

    public string BtnBG
    {
        set { btnBG.spriteName = value; }
    }

    public GameObject Btn
    {
        get { return btn; }
    }

    public bool State
    {
        // The value is inverted: true hides the state object. ShowDunModel passes modelID > 0, so
        // the object shows only when no model is displayed.
        set { state.SetActive(!value); }
    }

    public Transform ModelRoot
    {
        get { return modelRoot; }
    }

    public GameObject Tip
    {
        get { return tip; }
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Every path is looked up under "Objs". If a path is missing, Find returns null and the
        // chained call throws before the fields after it are set.
        Transform trans = transform.Find("Objs");
        name = trans.Find("Name").GetComponent<UILabel>();
        level = trans.Find("Level/Level").GetComponent<UILabel>();
        num = trans.Find("Num").GetComponent<UILabel>();
        desc = trans.Find("Desc").GetComponent<UILabel>();
        btn = trans.Find("Btn").gameObject;
        btnBG = trans.Find("Btn/BG").GetComponent<UISprite>();
        quality = trans.Find("Quality").GetComponent<UISprite>();
        state = trans.Find("State").gameObject;
        modelRoot = trans.Find("ModelRoot");
        tip = trans.Find("Tips").gameObject;
    }

    protected override void OnOpen(object[] args)
    {
        Tip.SetActive(false);
        BtnBG = "yhfb-tiaozhan";
        // Setting onClick to null drops the handler from an earlier use of this item, so a
        // recycled item cannot fire an old callback.
        UIEventListener.Get(Btn.gameObject).onClick = null;
        ShowDunModel(0);
    }

    public void UpdateDunInfo(int dunID)
    {
        if (dunID > 0)
        {
            // This local shadows the level field, which is why the label is reached through
            // this.level. A value of 5, for example, is shown as "Lv: 5".
            var level = Config.instance.GetColumn<int>(Config.Table.Scene, dunID, PID.CopyClass);
            this.level.text = string.Format("Lv: {0}", level);
            // The Name column holds a text id rather than the text itself, and GetTextById
            // resolves it to the string that is displayed.
            var id = Config.instance.GetColumn<int>(Config.Table.Scene, dunID, PID.Name);
            name.text = Config.instance.GetTextById(id);
            var num = Config.instance.GetColumn<int>(Config.Table.Scene, dunID, PID.CurrencyReward);
            this.num.text = num.ToString();
        }
        else
        {
            // Any dunID of zero or below shows "???" in all three labels. No local is declared in
            // this branch, so these names refer to the fields.
            level.text = "???";
            name.text = "???";
            num.text = "???";
        }
    }

    public void SetPassEvent(Action<int> callback, int context)
    {
        BtnBG = "yhfb-saodang";
        // Assigning onClick replaces any earlier handler instead of adding another. The callback
        // receives the context captured at bind time, and it runs only when CheckCDTime(Btn, 3f)
        // returns true.
        UIEventListener.Get(Btn.gameObject).onClick = delegate(GameObject go)
       {
           if (Utils.Instance.CheckCDTime(Btn, 3f))
           {
               callback(context);
           }
           return;
       };
    }

    public void SetChallengeEvent(Action<int> callback, int context)
    {
        BtnBG = "yhfb-tiaozhan";
        // This matches SetPassEvent except for the sprite, so the two calls differ only in the
        // button art and in which callback is bound.
        UIEventListener.Get(Btn.gameObject).onClick = delegate(GameObject go)
        {
            if (Utils.Instance.CheckCDTime(Btn, 3f))
            {
                callback(context);
            }
            return;
        };
    }

    public void ShowDunModel(int modelID)
    {
        ///注意!!额外的处理:卸载ModelRoot下的model对象
        while (modelRoot.childCount > 0)
        {
            var child = modelRoot.GetChild(0);
            // Destroy is deferred to the end of the frame, so the child must be detached first.
            // Otherwise childCount never drops and the loop never ends.
            child.parent = null;
            Destroy(child.gameObject);
        }
        State = modelID > 0;
        // A modelID of zero or below leaves ModelRoot empty and the state object visible.
        if (modelID <= 0)
        {
            return;
        }
        // The spawn lock is raised before the asynchronous spawn begins. The callback clears it
        // whether or not a model arrived, so a failed spawn does not leave it held.
        Main.instance.MsgWaitingCollider(Main.LockKey.Spawn, true);
        Model.Spawn(modelID, ModelRoot, GamePoolType.Temp, delegate(Model model)
        {
            if (model != null)
            {
                model.SetLayer(Utils.LayerUI);
            }
            Main.instance.MsgWaitingCollider(Main.LockKey.Spawn, false);
        });
    }

    protected override void OnClose()
    {
        ///注意!!额外的处理:卸载ModelRoot下的model对象
        while (modelRoot.childCount > 0)
        {
            var child = modelRoot.GetChild(0);
            child.parent = null;
            // Pooled models are handed back through Despawn, and any other child is destroyed.
            // Detaching first keeps the loop finite in both cases.
            var model = child.GetComponent<Model>();
            if (model != null)
            {
                model.Despawn();
            }
            else
            {
                Destroy(child.gameObject);
            }
        }
    }
}
