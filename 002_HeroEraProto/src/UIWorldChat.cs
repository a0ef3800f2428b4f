/*
 * Runs a world chat input panel. OnInit wires the input, a face-picker button and a send button,
 * copies Num message rows under Content/Root, and subscribes to message and face events, which
 * OnDestroy unsubscribes. Sending requires the player level from the SystemLev table and is
 * blocked for 10 seconds afterwards by the waiting flag, which an Invoke of Wait clears.
 */
using UnityEngine;
using HeroEraProto;
public class WordFace : WinItem
{
    public WordFace()
    {
    }
}
public class WorldChat : WinItem
{
    /// <summary>
    /// The number of child rows CopyFixNumChild keeps under Content/Root.
    /// </summary>
    const int Num = 40;
    UIInput input;
    GameObject defText;
    GameObject btnSend;
    int limitLev;
    BoxCollider templateBox;
    /// <summary>
    /// True from a send until Wait runs 10 seconds later. A send attempted in that time only shows
    /// a popup.
    /// </summary>
    bool waiting;
    protected override void OnInit()
    {
        base.OnInit();
        InitItem();
        InitChats();
        CSystemEventManager.AddListener(ESystemEventType.NewMessage, UpdateMessage);
        CSystemEventManager.AddListener(ESystemEventType.IconFaceInput, IconFaceInfo);
        CSystemEventManager.AddListener(ESystemEventType.WordFaceInput, WordFaceInfo);
    }

    void InitItem()
    {
        // The level gate is the Level column of row 18 in SystemLev. Players below it get a tip
        // showing the required level.
        limitLev = Config.instance.GetColumn<int>(Config.Table.SystemLev, 18, PID.Level);
        defText = base.transform.FindChild("Input/Default").gameObject;
        input = base.transform.FindChild("Input").GetComponent<UIInput>();
        GameObject btnFace = base.transform.FindChild("BtnFace").gameObject;
        UIEventListener.Get(btnFace).onClick = (GameObject go) => {
            UIManager.Instance().OpenWindow(WinID.UIFace);
        };

        btnSend = base.transform.FindChild("BtnSend").gameObject;
        UIEventListener.Get(btnSend).onClick = (GameObject go) => {
            if (waiting)
            {
                UITipManager.Instance().ShowPopupsById(37091, new object[] { });
                return;
            }
            if (MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Level < limitLev)
            {
                UITipManager.Instance().ShowTipByID(23001,null,Config.instance.GetTextById(48657), string.Empty, limitLev);
                return;
            }
            string chatData = input.text;
            // The text is filtered in place, sent on the world channel, and the input is cleared
            // before the cooldown starts.
            Config.instance.ContainAndReplaceIllegalString(ref chatData);
            MonoSingleton<ChatDataManager>.Instance().SendChatDataToServer(ChatChannel.CHAT_CHANNEL_WORLD,chatData);
            input.text = string.Empty;
            SendCD();
        };

    }

    void InitChats()
    {
        Transform root = base.transform.FindChild("Content/Root");
        Transform templateTrans = base.transform.FindChild("Content/Root/Html");
        templateBox = templateTrans.GetComponent<BoxCollider>();
        Utils.CopyFixNumChild(root, Num);
    }

    /// <summary>
    /// The placeholder shows and the send button is disabled only when the input is empty at open
    /// time.
    /// </summary>
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        UpdateData();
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

    private void UpdateMessage(object obj)
    {
        // Events arriving while the panel is hidden are ignored. obj must be a boxed int channel
        // value, or the cast throws.
        if (this.gameObject.activeInHierarchy)
        {
            ChatChannel type = (ChatChannel)(int)obj;
            if (type == ChatChannel.CHAT_CHANNEL_WORLD)
            {
                UpdateData();
            }
        }
    }

    void UpdateData()
    {
    }

    void IconFaceInfo(object obj)
    {
        if (this.gameObject.activeInHierarchy)
        {
            string FaceCode = obj as string;
        }
    }

    void WordFaceInfo(object obj)
    {
        if (this.gameObject.activeInHierarchy)
        {
            string FaceCode = obj as string;
        }
    }

    /// <summary>
    /// Cancels any pending Wait so a new send restarts the full 10-second timer. It also disables
    /// the send button and sets waiting.
    /// </summary>
    void SendCD()
    {
        Utils.SetButtonEanble(btnSend, false);
        CancelInvoke("Wait");
        Invoke("Wait", 10);
        waiting = true;
    }

    void Wait()
    {
        CancelInvoke("Wait");
        waiting = false;
    }

    /// <summary>
    /// Stops the pending timer and removes the three listeners added in OnInit.
    /// </summary>
    void OnDestroy()
    {
        CancelInvoke("Wait");
        CSystemEventManager.RemoveListener(ESystemEventType.NewMessage, UpdateMessage);
        CSystemEventManager.RemoveListener(ESystemEventType.IconFaceInput, IconFaceInfo);
        CSystemEventManager.RemoveListener(ESystemEventType.WordFaceInput, WordFaceInfo);
    }

}
