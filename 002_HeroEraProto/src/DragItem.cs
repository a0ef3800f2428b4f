/*
 * Reports a tap on a UI item through onPress, passing the item's id and attached data, but only
 * when the press was not a drag. OnOpen takes the id from args[0] and optional data from args[1].
 * Drag sets a flag that Press clears on press down and checks on release.
 */
using System;
using UnityEngine;

public class DragItem : WinItem
{
    protected object data;

    public Action<GameObject,int,object> onPress;

    private int id;
    public int ID { get { return this.id; } }

    private bool isDraging = false;

    void Drag(GameObject go, Vector2 delta)
    {
        isDraging = true;
    }

    /// <summary>
    /// Release fires onPress only if no Drag call arrived since the matching press down.
    /// </summary>
    protected void Press(GameObject go,bool isDown)
    {
        if (isDown)
        {
            isDraging = false;
        }
        else
        {
            if (!isDraging)
            {
                if (onPress != null)
                {
                    onPress(go, this.ID, data);
                }
            }
        }
    }

    protected void RegDraggableButton(GameObject button)
    {
        if (!button)
            return;
    }

    protected override void OnInit()
    {
        this.gameObject.SetActive(true);
    }

    protected override void OnOpen(params object[] args)
    {
        // A non-int args[0] throws InvalidCastException, which is caught and logged, leaving id
        // unchanged.
        try
        {
            if (args.Length > 0)
            {
                this.id = (int)args[0];
            }
            else
            {
                Logger.LogError("Error args!");
                return;
            }

            //附带数据
            if(args.Length>1)
            {
                this.data = args[1];
            }
        }
        catch (Exception e)
        {
            Logger.LogException(e);
        }
    }
}
