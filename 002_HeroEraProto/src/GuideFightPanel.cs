/*
 * Shows a scrolling list of guide fight levels under a gold, diamond and energy currency bar, with
 * a close button. OnInit sizes the wrap list from LevelDataManager's GuideFightList, and the wrap
 * content calls OnInitializeItem for each row to fill it from that list. Clicking a row queues a
 * fight scene for that level's data.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuideFightPanel : UIWin
{
    private ValvaniaWrapContent WrapContent = null;
    
    protected override void OnInit()
    {
        base.OnInit();
        
        UIEventListener.Get(transform.Find("CloseBtn").gameObject).onClick = (GameObject obj) => 
        { 
            UIManager.Instance().CloseWindow(WinID.GuideFightPanel, null);
        };
        
        GameObject currency = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
        
        List<CurrencyData> data = new List<CurrencyData>();
        data.Add(new CurrencyData(CurrencyType.Gold));
        data.Add(new CurrencyData(CurrencyType.Diamond));
        data.Add(new CurrencyData(CurrencyType.Energy));
        
        GameObject go = GameObject.Instantiate(currency);
        go.transform.SetParent(transform,false);
        go.GetComponent<CurrencyLayer>().UpdateData(string.Empty, data, null);
        
        WrapContent = transform.Find("ScrollView/warp").GetComponent<ValvaniaWrapContent>();
        WrapContent.onInitializeItem = OnInitializeItem;
        // The list is read at init, so it must already be loaded; an empty list gives no rows.
        WrapContent.Init(0,MonoSingleton<LevelDataManager>.instance.GuideFightList.Count);
    }
    
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // the rows again on each open: a guide level passed since shows its mark
        WrapContent.RefreshChildData();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
    
    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Rows are reused, and realIndex is the position in the data list; an index outside the
        // list leaves the row as it was.
        if (realIndex >= 0 && realIndex < MonoSingleton<LevelDataManager>.instance.GuideFightList.Count)
        {
            GuideFightData data = MonoSingleton<LevelDataManager>.instance.GuideFightList[realIndex];
            // With no property, the labels and icon are left unchanged, but the pass mark and
            // click handler are still set.
            if (data.property != null)
            {
                go.transform.Find("Name").GetComponent<UILabel>().text = data.property.GetProperty<string>(PID.Name);
                go.transform.Find("Icon").GetComponent<UISprite>().spriteName = data.property.GetProperty<string>(PID.Icon);
                go.transform.Find("Descriptor").GetComponent<UILabel>().text = data.property.GetProperty<string>(PID.Descriptor);
            }
            
            go.transform.Find("Pass").gameObject.SetActive(data.IsPass);
            // Assigning onClick replaces the handler, so a reused row only starts the fight for
            // its current data.
            UIEventListener.Get(go).onClick = delegate(GameObject obj)
            {
                // This callback builds the race, resets FollowHp, loads the guide fight from the
                // level data and opens this panel in the main scene.
                MonoSingleton<JL_MainSceneDataManage>.instance.AddFightScene(delegate
                {
                    Race.GeMain race = new Race.GeMain();
                    MonoSingleton<JL_GameSetDataManage>.Instance().FollowHp = 0;
                    NoSingleton<Race.BeRaceData>.Instance().TeacherFightGuide(data.property);
                    JL_FightScene.instance.SetRaceMain(race);
                    UIManager.Instance().OpenWindInMainScene(WinID.GuideFightPanel, null);
                });
            };
        }
    }
}
