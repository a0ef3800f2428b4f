/*
 * Lists the rows of the wildmap config table in a recycling scroll list, each label showing the
 * row's tips text. OnOpen rebuilds the FuncNotice list, then ShowPanel hands the count to the wrap
 * content, whose callback fills each label from the list. A row whose key is at or below the
 * player's current MapId is drawn green.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FuncNoticePanel: UIWin
{
    Dictionary<int, Property> configData = new Dictionary<int, Property>();

    ValvaniaWrapContent WrapContent;

    List<FuncNotice> dataList = new List<FuncNotice>();
    
    protected override void OnInit()
    {
        base.OnInit();
        UIEventListener.Get(transform.Find("CloseBtn").gameObject).onClick = (go) =>
        {
            UIManager.Instance().CloseWindow(WinID.FuncNoticePanel);
        };

        WrapContent = transform.Find("ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
    }

    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        configData = Config.instance.GetTable(Config.Table.wildmap);

        // Cleared first because OnOpen runs on every opening; otherwise entries would repeat.
        dataList.Clear();

        foreach (var pro in configData)
        {
            FuncNotice data = new FuncNotice();
            data.FuncKey = pro.Key;
            data.FuncValue = pro.Value;
            dataList.Add(data);
        }
        ShowPanel();
    }
    protected override void OnClose()
    {
        base.OnClose();
    }

    void GetDictoryData()
    {
        

    }
    

    void ShowPanel()
    {
        WrapContent.onInitializeItem = WrapContentItem;
        WrapContent.Init(0, dataList.Count);
    }

    void WrapContentItem(GameObject Obj, int wrapIndex, int realIndex)
    {
        // Indices outside 0 to Count-1 leave the item as it was.
        if (realIndex>=0 && realIndex < dataList.Count)
        {
            SetGridValue(Obj.transform, dataList[realIndex]);
            
        }
    }

    void SetGridValue(Transform T, FuncNotice data)
    {
        T.GetComponent<UILabel>().text = data.FuncValue.GetProperty<string>(PID.Tips, "Null");
        // Example: with MapId 3, keys 1 to 3 turn green and key 4 gets the other color.
        if (data.FuncKey <= MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId)
        {
            T.GetComponent<UILabel>().color = Color.green;
        }
        else
        {
            T.GetComponent<UILabel>().color = new Color(255f,255f,255f);
        }
    }
}
