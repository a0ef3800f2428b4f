/*
 * A guild-channel chat panel. On init it finds its widgets, reads a minimum sending level from
 * config, copies a fixed pool of message rows, and subscribes to new-message and face-input
 * events. The send button is refused during a 3-second cooldown or below the level limit;
 * otherwise it filters the text, sends it on the guild channel, clears the input and restarts the
 * cooldown. A guild message arriving while the panel is hidden lights a mark on the tab instead.
 * OnDestroy cancels the pending cooldown and removes the same three listeners.
 */
using UnityEngine;
using HeroEraProto;

public class FactionChat : WinItem
{
    /// <summary>
    /// Row count passed to Utils.CopyFixNumChild for the Content/Root container.
    /// </summary>
    const int Num = 40;

    UIInput input;
    GameObject defText;
    GameObject btnSend;
    int limitLev;
    GameObject mark;
    BoxCollider templateBox;
    /// <summary>
    /// Set by SendCD and cleared by Wait three seconds later; the send handler checks it first.
    /// </summary>
    bool waiting = false;
    protected override void OnInit()
    {
        base.OnInit();
        InitItem();
        InitChats();

        // OnDestroy removes these three listeners with the same method groups.
        CSystemEventManager.AddListener(ESystemEventType.NewMessage, UpdateMessage);
        CSystemEventManager.AddListener(ESystemEventType.IconFaceInput, IconFaceInfo);
        CSystemEventManager.AddListener(ESystemEventType.WordFaceInput, WordFaceInfo);

    }
    void InitItem()
    {
        // The mark sits on the sibling tab bar, so it is reached through the parent; it starts
        // visible when faction messages are already stored.
        mark = transform.parent.Find("Tab/Faction/Mark").gameObject;
        mark.SetActive(MonoSingleton<ChatDataManager>.Instance().factionChats.Count > 0);
        limitLev = Config.instance.GetColumn<int>(Config.Table.SystemLev, 18, PID.Level);

        input = transform.FindChild("Input").GetComponent<UIInput>();
        defText = transform.FindChild("Input/Default").gameObject;

        GameObject face = transform.FindChild("BtnFace").gameObject;
        UIEventListener.Get(face).onClick = delegate(GameObject go)
        {
            UIManager.Instance().OpenWindow(WinID.UIFace);
        };

        btnSend = transform.FindChild("BtnSend").gameObject;
        UIEventListener.Get(btnSend).onClick = delegate(GameObject go)
        {
            // Cooldown is tested before level, so a low-level player sending during the cooldown
            // gets the cooldown popup.
            if (waiting)
            {
                UITipManager.Instance().ShowPopupsById(37091);
                return;
            }
            if (MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Level < limitLev)
            {
                UITipManager.Instance().ShowTipByID(23001, null, Config.instance.GetTextById(48657), string.Empty, limitLev);
                return;
            }
            string tempStr = input.text;
            // Passed by ref, so the filtered text is what gets sent.
            Config.instance.ContainAndReplaceIllegalString(ref tempStr);

            MonoSingleton<ChatDataManager>.Instance().SendChatDataToServer(ChatChannel.CHAT_CHANNEL_GUILD, tempStr);
            input.text = string.Empty;

            SendCD();
        };
    }
    void InitChats()
    {
        Transform parent = transform.FindChild("Content/Root");
        // The Html child is the row template; its collider is kept in templateBox.
        Transform root = transform.FindChild("Content/Root/Html");//default child

        templateBox = root.GetComponent<BoxCollider>();
        Utils.CopyFixNumChild(parent, Num);
    }
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        UpdateData();
        // The placeholder and send button follow the input: empty text shows the placeholder and
        // disables sending.
        if (string.IsNullOrEmpty(input.text))
        {
            defText.SetActive(true);
            Utils.SetButtonEanble(btnSend, false);
        }
        else
        {
            defText.SetActive(false);
            Utils.SetButtonEanble(btnSend, true);
        }
    }
    void UpdateMessage(object obj)
    {
        // The event payload is a boxed int, unboxed before the enum cast.
        ChatChannel channel = (ChatChannel)(int)obj;
        if (channel == ChatChannel.CHAT_CHANNEL_GUILD)
        {
            // When hidden, the tab mark signals unread guild messages.
            if(gameObject.activeInHierarchy)
                UpdateData();
            else
                mark.SetActive(true);
        }
    }
    void UpdateData()
    {

    }
    void IconFaceInfo(object obj)
    {
        if (gameObject.activeInHierarchy)
        {
            string message = obj as string;
        }
    }
    void WordFaceInfo(object obj)
    {
        if (gameObject.activeInHierarchy)
        {
            string message = obj as string;
        }
    }
    void SendCD()
    {
        Utils.SetButtonEanble(btnSend, false);
        // Cancelling first makes repeated sends restart the full 3 seconds instead of queueing
        // several Wait calls.
        CancelInvoke("Wait");
        Invoke("Wait", 3f);
        waiting = true;
    }
    void Wait()
    {
        // Wait only clears the flag; it does not re-enable btnSend.
        CancelInvoke("Wait");
        waiting = false;
    }
    void OnDestroy()
    {
        // Stops a pending Wait from being invoked on a destroyed panel.
        CancelInvoke("Wait");

        CSystemEventManager.RemoveListener(ESystemEventType.NewMessage, UpdateMessage);
        CSystemEventManager.RemoveListener(ESystemEventType.IconFaceInput, IconFaceInfo);
        CSystemEventManager.RemoveListener(ESystemEventType.WordFaceInput, WordFaceInfo);
    }
}
