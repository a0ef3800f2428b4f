/*
 * Drags a hero item between the formation slots HeroPos1 to HeroPos3 under the item's grandparent,
 * and sends whatever sat at the drop target back to the slot the drag started from. Drag start
 * records that slot and disables the colliders of occupied slots. Release moves the displaced
 * item, fires JL_FormationPanal and re-enables all three colliders, so each start must be followed
 * by a release.
 */
using UnityEngine;

public class ChangePos : UIDragDropItem
{
    /// <summary>
    /// Slot (cell) the dragged item sat in when the drag began; displaced items are moved here on
    /// release.
    /// </summary>
    private Transform NowClickParent;
    /// <summary>
    /// Grandparent of this item, expected to hold the children HeroPos1 to HeroPos3; it stays null
    /// if the lookup in Awake throws.
    /// </summary>
    private Transform BoxColliderManage;

    public ChangePos()
    {
    }

    protected override void Awake()
    {
        base.Awake();
        try
        {
            BoxColliderManage = this.mTrans.parent.parent;
        }
        catch
        {
        }
    }

    protected override void OnDragDropStart()
    {
        NowClickParent = this.mTrans.parent;//记录点击物体初始位置的父物体(cell)
        base.OnDragDropStart();
        RemoveBoxCollider();
    }

    /// <summary>
    /// 拖曳结束
    /// </summary>
    /// <param name="surface"></param>
    protected override void OnDragDropRelease(GameObject surface)
    {
        base.OnDragDropRelease(surface);
        if (surface.tag == "Cell")//如果拖放到空格子上，则置换格的子物体的transform.
        {
            for (int i = 0; i < surface.transform.childCount; i++)//循环子物体
            {
                Transform trans = surface.transform.GetChild(i);
                if (trans.tag == "HeroItem" && !trans.gameObject.activeSelf)
                {
                    trans.transform.parent = NowClickParent;
                    trans.transform.localPosition = Vector3.zero;
                }
            }
        }
        else if (surface.tag == "HeroItem")
        {
            //将选中格子的transform属性赋给原位置
            surface.transform.parent = NowClickParent;
            surface.transform.localPosition = Vector3.zero;
        }
        CSystemEventManager.Invoke(ESystemEventType.JL_FormationPanal, null);
        AddBoxCollider();
    }

    private void RemoveBoxCollider()
    {
        // Only slots whose first child is active lose their collider during the drag; empty slots
        // keep theirs.
        for (int i = 1; i <= 3; i++)
        {
            Transform NowParent = BoxColliderManage.Find("HeroPos" + i);
            if (NowParent.childCount > 0 && NowParent.GetChild(0).gameObject.activeSelf)
            {
                NowParent.GetComponent<BoxCollider>().enabled = false;
            }
        }
    }

    private void AddBoxCollider()
    {
        for (int i = 1; i <= 3; i++)
        {
            Transform NowParent = BoxColliderManage.Find("HeroPos" + i);
            NowParent.GetComponent<BoxCollider>().enabled = true;
        }
    }
}
