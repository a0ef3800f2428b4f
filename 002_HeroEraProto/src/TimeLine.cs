/*
 * A dialog that works through a queue of LineTeskShaer entries and shows one entry's description
 * and reward icons at a time. OnOpen takes the list in args[0], shows its first entry and removes
 * it, so the caller's list shrinks as the dialog moves on. The receive button offers to send an
 * ask for the shown entry. The cancel button reports the entry to LineManage with 0, then reopens
 * on the next entry, or closes when none are left.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class TimeLine : UIWin
{
    Transform Rewards;

    LineTeskShaer NowLineTeskData;
    /// <summary>
    /// Reward icons created by the last OnOpen, destroyed by the next one.
    /// </summary>
    List<UnityEngine.GameObject> itemObj = new List<UnityEngine.GameObject>();
    Action confirmCallBack;
    /// <summary>
    /// This is the same list object the caller passed, not a copy.
    /// </summary>
    List<LineTeskShaer> tempList;

    int Type;
    protected override void OnInit()
    {
        base.OnInit();
        UIEventListener.Get(transform.Find("BG/ReceiveButton").gameObject).onClick = (p) =>
        {
            if (NowLineTeskData != null)
            {
                // When no entries are left the window is closed, and the dialog below is still
                // shown.
                if (tempList.Count <= 0)
                {
                    UIManager.Instance().CloseWindow(WinID.TimeLine);
                }
                // The first callback does nothing. The second sends the ask for the shown entry
                // and closes the window.
                UITipManager.Instance().ShowTipByID(40263, () =>
                {
                    return;
                }, () =>
                {
                    MonoSingleton<LineManage>.instance.ShareAskMessage(NowLineTeskData.GameName, NowLineTeskData.GameTitle, NowLineTeskData.GameContent, NowLineTeskData.ID, NowLineTeskData.Description,
                        NowLineTeskData.TypeId);
                    UIManager.Instance().CloseWindow(WinID.TimeLine);
                });
            }
        };
        UIEventListener.Get(transform.Find("BG/CancelButton").gameObject).onClick = (p) =>
        {
            // Reports the shown entry's ID with 0 before moving on to the next entry.
            MonoSingleton<LineManage>.instance.ROOTSYSTEM_CS_UPDATEBIGEVENTAWARD(NowLineTeskData.ID, 0);
            if (tempList.Count > 0)
            {
                // Calls OnOpen directly with the same list, so the next entry is shown in place.
                OnOpen(new object[] { tempList });
            }
            else
            {
                UIManager.Instance().CloseWindow(WinID.TimeLine);
            }
        };
        transform.Find("BG/ReceiveButton/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48894);
        transform.Find("BG/CancelButton/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48546);
        transform.Find("BG/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(48892);
        transform.Find("BG/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48893);
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);

        // clear
        for (int i = 0; i < itemObj.Count; i++)
        {
            if (itemObj[i] != null)
            {
                // Destroy only takes effect at the end of the frame, so the icon is also moved out
                // of the rewards container and hidden at once. That keeps it out of the grid when
                // Reposition runs.
                itemObj[i].transform.SetParent(transform, false);
                UnityEngine.Object.Destroy(itemObj[i]);
                itemObj[i].SetActive(false);
            }
        }
        itemObj.Clear();

        tempList = (List<LineTeskShaer>)args[0];
        if (tempList.Count > 0)
        {
            UILabel label = transform.Find("BG/Content").GetComponent<UILabel>();
            Transform tf = transform.Find("BG/Rewards");
            GameObject gridobj = transform.Find("BG/ItemGrid").gameObject;
            NowLineTeskData = tempList[0];
            label.text = NowLineTeskData.Description;
            for (int i = 0; i < NowLineTeskData.Reward.Count; i++)
            {
                Transform assetTranform = CreateGrid(gridobj, tf);
                // Each reward is a pair: index 0 is the item ID looked up in the item table, and
                // index 1 is the count shown.
                Property item_data = Config.instance.GetRow(Config.Table.item, NowLineTeskData.Reward[i][0]);
                // A missing item closes the window and returns before RemoveAt, which leaves this
                // entry at the head of the list.
                if (item_data == null)
                {
                    UIManager.Instance().CloseWindow(WinID.TimeLine);
                    Logger.LogError("不存在道具ID:" + NowLineTeskData.Reward[i][0]);
                    return;
                }
                if (assetTranform != null)
                {
                    itemObj.Add(assetTranform.gameObject);
                    assetTranform.GetComponent<UISprite>().spriteName = item_data.GetProperty<string>(PID.Icon);
                    // The frame sprite name comes from the item's quality, so quality 3 gives
                    // "DK_WuPin_3".
                    assetTranform.Find("Bottom").GetComponent<UISprite>().spriteName = "DK_WuPin_" + item_data.GetProperty<int>(PID.Quality);
                    assetTranform.Find("Num").GetComponent<UILabel>().text = NowLineTeskData.Reward[i][1].ToString();
                }
            }
            // Lays out the new icons once all of them have been added.
            transform.Find("BG/Rewards").GetComponent<UIGrid>().Reposition();
            tempList.RemoveAt(0);
        }

    }
    protected override void OnClose()
    {
        base.OnClose();
    }
    /// <summary>
    /// Clones the template as an active object under the rewards container at unit scale. A null
    /// template gives null, and OnOpen then skips that icon.
    /// </summary>
    Transform CreateGrid(GameObject Obj, Transform Parent)
    {
        if (Obj != null)
        {
            GameObject go = GameObject.Instantiate(Obj) as GameObject;
            go.SetActive(true);
            go.transform.parent = Parent;
            go.transform.localScale = Vector3.one;
            return go.transform;
        }
        return null;
    }
}
