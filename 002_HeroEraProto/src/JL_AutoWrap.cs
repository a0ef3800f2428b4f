/*
 * Runs a self-recycling vertical scroller over a fixed pool of item slots. Init caches each slot's
 * sprite, its "Icon" child sprite, its JL_IDKey and its label, fills every slot through
 * onInitializeItem, and switches movement on. While NeedUpdate is set, each frame Update shifts
 * every slot by Step. Once the slot at CheckIndex reaches topPos.y, Update moves that slot below
 * the slot before it and refills it with the next data index, which wraps at ItemCount.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class JL_AutoWrap : MonoBehaviour
{
    /// <summary>
    /// Receives a slot's object, its cached components, and the data index the slot should now
    /// display.
    /// </summary>
    public delegate void OnInitializeItem(GameObject go, UISprite bootom, UILabel label, UISprite Image, JL_IDKey IDKey, int wrapIndex);

    /// <summary>
    /// Must be assigned before Init, because Init and Update both invoke it without a null check.
    /// </summary>
    public JL_AutoWrap.OnInitializeItem onInitializeItem;

    public Vector3 topPos = Vector3.zero;

    public Vector3 bottomPos = Vector3.zero;

    public Vector3 Step = Vector3.zero;

    public List<Transform> TransformArray = new List<Transform>();

    public List<UISprite> bootomArray = new List<UISprite>();

    public List<UISprite> ImageArray = new List<UISprite>();

    public List<JL_IDKey> IDKeyList = new List<JL_IDKey>();

    public List<UILabel> textArray = new List<UILabel>();

    private bool NeedUpdate;

    private ScrollType NowSelectType;

    private int ItemCount;

    private int CheckIndex;

    private int UpdateIndex;


    /// <summary>
    /// Pauses or resumes the per-frame movement without touching slot positions or indices.
    /// </summary>
    public void SetNeedUpdate(bool update)
    {
        this.NeedUpdate = update;
    }


    /// <summary>
    /// Update recycles slots starting at index 0 and then in list order, so TransformArray is meant
    /// to run from the top slot to the bottom one.
    /// </summary>
    public void Init(int Count, ScrollType Type)
    {
        this.NowSelectType = Type;
        this.ItemCount = Count;
        this.bootomArray.Clear();
        this.ImageArray.Clear();
        this.IDKeyList.Clear();
        this.textArray.Clear();
        for (int i = 0; i < this.TransformArray.Count; i++)
        {
            UISprite component = this.TransformArray[i].gameObject.GetComponent<UISprite>();
            this.bootomArray.Add(component);
            // Each slot needs a child named "Icon" carrying a UISprite; Find returns null
            // otherwise and GetComponent then throws.
            UISprite component2 = this.TransformArray[i].Find("Icon").GetComponent<UISprite>();
            this.ImageArray.Add(component2);
            JL_IDKey component3 = this.TransformArray[i].gameObject.GetComponent<JL_IDKey>();
            this.IDKeyList.Add(component3);
            UILabel component4 = this.TransformArray[i].gameObject.GetComponent<UILabel>();
            this.textArray.Add(component4);
            this.onInitializeItem(this.TransformArray[i].gameObject, component, component4, component2, component3, i);
        }

        // Slots were filled with indices 0..Count-1, so the next refill uses Count. With 4 slots
        // over 10 items, later refills show 4, 5, ... 9 and then wrap to 0.
        this.UpdateIndex = this.TransformArray.Count - 1;
        this.NeedUpdate = true;
    }


    public void Update()
    {
        if (!this.NeedUpdate) {
            return;
        }
        for (int i = 0; i < this.TransformArray.Count; i++)
        {
            this.TransformArray[i].localPosition += this.Step;
        }

        // Only the slot at CheckIndex is tested, because it is the next one due to pass the top
        // line.
        if (this.TransformArray[this.CheckIndex].localPosition.y >= this.topPos.y)
        {
            // The slot before CheckIndex is the current bottom one, wrapping from 0 to the last
            // slot. Placing the recycled slot under it keeps the column contiguous.
            int index = this.CheckIndex - 1;
            if (index < 0)
            {
                index = this.TransformArray.Count - 1;
            }

            // Spacing depends on the list type: 30, 150 or 40 units below the bottom slot. Any
            // other ScrollType value leaves the slot where it is, though it is still refilled.
            switch (this.NowSelectType)
            {
                case ScrollType.OperateAct:
                    this.TransformArray[this.CheckIndex].localPosition = this.TransformArray[index].localPosition - new Vector3(0f, 30f, 0f);
                    break;
                case ScrollType.GeneralsHero:
                    this.TransformArray[this.CheckIndex].localPosition = this.TransformArray[index].localPosition - new Vector3(0f, 150f, 0f);
                    break;
                case ScrollType.GeneralsTips:
                    this.TransformArray[this.CheckIndex].localPosition = this.TransformArray[index].localPosition - new Vector3(0f, 40f, 0f);
                    break;
            }

            // Wraps at the data count, not the slot count. With 3 slots and ItemCount 5 the
            // refills run 3, 4, 0, 1 ...
            this.UpdateIndex++;
            if (this.UpdateIndex >= this.ItemCount)
            {
                this.UpdateIndex = 0;
            }

            this.onInitializeItem(this.TransformArray[this.CheckIndex].gameObject, this.bootomArray[this.CheckIndex], this.textArray[this.CheckIndex], this.ImageArray[this.CheckIndex], this.IDKeyList[this.CheckIndex], this.UpdateIndex);
            // Advances to the slot that is now topmost, wrapping back to slot 0 after the last.
            this.CheckIndex++;
            if (this.CheckIndex >= this.TransformArray.Count)
            {
                this.CheckIndex = 0;
            }
        }
    }
}
