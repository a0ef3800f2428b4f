/*
 * Defines a server list row and a server selection window. ServerItem finds its Name, State and
 * Label children in OnInit and exposes setters for them; ServerPanel only forwards its lifecycle
 * calls to the base window.
 */
using UnityEngine;

public class ServerItem : WinItem
{
    private UILabel name;
    private UISprite state;
    private UILabel label;
    public int index;

    public string Name {
        set {
            this
                .name
                .text = value;
        }
    }

    public string State {
        get {
            return this
                .state
                .spriteName;
        }
        set {
            this
                .state
                .spriteName = value;
        }
    }

    public string Label {
        set {
            // The label text gets a color tag prefix: index 0 keeps the first tag, and any other
            // index overwrites it with the second, so index must be set before Label.
            this.label.text = "[81FF59]" + value;
            if (index != 0)
            {
                this.label.text = "[FF0000]" + value;
            }
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        this
            .name = this
            .transform
            .Find("Name")
            .GetComponent<UILabel>();
        this
            .state = this
            .transform
            .Find("State")
            .GetComponent<UISprite>();
        this
            .label = this
            .transform
            .Find("Label")
            .GetComponent<UILabel>();
    }
}

/// <summary>
/// 服务器选择界面 
/// </summary>
public class ServerPanel : UIWin
{
    protected override void OnOpen(params object[] _arr)
    {
        base.OnOpen(_arr);
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
    }
}
