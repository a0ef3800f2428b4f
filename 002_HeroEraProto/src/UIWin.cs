using System;
using UnityEngine;

/// <summary>
/// The base of every window that UIManager opens: UIManager gives it its ID, calls Create once
/// (OnInit), Show on each open (OnOpen with the open's arguments) and Close (OnClose), each handed
/// on to ShopUIManage, which builds the shop windows (ids 1 to 15). closeType
/// tells UIManager what to do with the window below it on open and close.
/// </summary>
public partial class UIWin : MonoBehaviour
{
    public eCloseType closeType = eCloseType.CloseNothing;

    private bool m_Created = false;
    private object[] m_Args = new object[0];

    public WinID ID { get; set; }

    /// <summary>The arguments of the last open.</summary>
    public object[] UIWinArgs
    {
        get { return m_Args; }
    }

    public virtual bool IsPlayingAnim { get; set; }

    /// <summary>Runs OnInit the first time only.</summary>
    public void Create()
    {
        if (m_Created)
        {
            return;
        }
        m_Created = true;
        OnInit();
        MonoSingleton<ShopUIManage>.instance.OnInit(ID);
    }

    public void Show(Action<object> onCallback, params object[] args)
    {
        m_Args = args ?? new object[0];
        gameObject.SetActive(true);
        OnOpen(m_Args);
        MonoSingleton<ShopUIManage>.instance.OnOpen(ID);
        if (onCallback != null)
        {
            onCallback(this);
        }
    }

    public void Close(object message = null)
    {
        OnClose();
        MonoSingleton<ShopUIManage>.instance.OnClose(ID);
        gameObject.SetActive(false);
    }

    /// <summary>Shows the window again after a window above it closed.</summary>
    public virtual void Refresh()
    {
        OnOpen(m_Args);
    }

    protected virtual void OnInit()
    {
    }

    protected virtual void OnOpen(params object[] args)
    {
    }

    protected virtual void OnClose()
    {
    }

    /// <summary>Plays the UI effect prefab of that name under parent; onLoaded gets its object. panel is the window panel the effect shows in (its parent already holds it there).</summary>
    protected void PlayMagic(string name, string bone, Transform parent, Action<GameObject> onLoaded = null, Transform panel = null)
    {
        if (parent == null)
        {
            return;
        }
        Transform old = FindEffict(parent, name);
        GameObject obj = old != null ? old.gameObject : null;
        if (obj == null)
        {
            UnityEngine.Object prefab = Resources.Load("Effect/" + name);
            if (prefab == null)
            {
                Logger.LogError("Can't find effect:{0}", name);
                return;
            }
            obj = Instantiate(prefab) as GameObject;
            obj.name = name;
            obj.transform.SetParent(parent, false);
        }
        obj.SetActive(true);
        if (onLoaded != null)
        {
            onLoaded(obj);
        }
    }

    /// <summary>The effect of that name already under parent, or null.</summary>
    protected Transform FindEffict(Transform parent, string name)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            if (child.name == name)
            {
                return child;
            }
        }
        return null;
    }
}
