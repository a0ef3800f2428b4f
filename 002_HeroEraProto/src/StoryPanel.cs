/*
 * Plays a story dialogue read from the MapStoryList table, starting at the row id passed to
 * OnOpen. Each row gives the portraits, speaker name, text, up to two answers, a list of next ids
 * and reward items. ShowStory draws the row and ShowStoryItem draws its rewards. Clicks move Index
 * to a next id, where 0 closes the window, and OnClose moves the level manager's NowLevelId to
 * NextLevelId when that is nonzero.
 */
using UnityEngine;
using System.Collections.Generic;


public class StoryPanel : UIWin
{
    /// <summary>
    /// Id of the MapStoryList row being shown.
    /// </summary>
    private int Index;
    /// <summary>
    /// Ids that may follow the current row. One entry means tap to continue, two mean answer
    /// buttons, and an id of 0 ends the story.
    /// </summary>
    private int[] NextIndex;
    //最终获得奖励的列表
    private List<int[]> Reward = new List<int[]>();
    Property property;
    int StoryIconType;
    string StoryIcon;
    int IsShowIcon;
    string StoryName;
    string StoryDes;
    protected override void OnInit()
    {
        base.OnInit();
        UIEventListener.Get(transform.Find("Mask").gameObject).onClick = (go) =>
        {
            // The mask reports the current row and stores it as NowStoryId on every tap, even
            // while answers are shown. It only advances when there is a single next id.
            MonoSingleton<UserDataManager>.instance.ROOTFB_CS_MAIN_TALK(Index);//记录该段剧情
            MonoSingleton<UserDataManager>.instance.NowStoryId = Index;
            if (NextIndex.Length == 1)
            {
                Index = NextIndex[0];
                if (Index != 0)
                {
                    ShowStory();
                }
                else
                {
                    UIManager.Instance().CloseWindow(WinID.StoryPanel);
                }
            }

        };
        UIEventListener.Get(transform.Find("BtnList/Option1").gameObject).onClick = (go) =>
        {
            // The answer buttons advance without reporting the row. Option2 reads NextIndex[1] and
            // is only visible when NextIndex holds more than one id.
            Index = NextIndex[0];
            if (Index != 0)
            {
                ShowStory();
            }
            else
            {
                UIManager.Instance().CloseWindow(WinID.StoryPanel);
            }
        };
        UIEventListener.Get(transform.Find("BtnList/Option2").gameObject).onClick = (go) =>
        {
            Index = NextIndex[1];
            if (Index != 0)
            {
                ShowStory();
            }
            else
            {
                UIManager.Instance().CloseWindow(WinID.StoryPanel);
            }
        };


    }
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // args[0] must be a boxed int: the first row id to show.
        Index = (int)args[0];
        ShowStory();
    }
    protected override void OnClose()
    {
        base.OnClose();
        // A NextLevelId of 0 leaves NowLevelId unchanged.
        if (MonoSingleton<LevelDataManager>.instance.NextLevelId != 0)
        {
            MonoSingleton<LevelDataManager>.instance.NowLevelId = MonoSingleton<LevelDataManager>.instance.NextLevelId;
        }
    }
    void ShowStory()
    {
        //默认为空，为null时方便判断。
        property = Config.Instance.GetRow(Config.Table.MapStoryList, Index);
        
        // When the row is missing the error is logged and the story window closes.
        if (property != null)
        {
            StoryIconType = property.GetProperty<int>(PID.IconType);
            StoryIcon = property.GetProperty<string>(PID.Icon_right);
            IsShowIcon = property.GetProperty<int>(PID.Icon_left);
            StoryName = property.GetProperty<string>(PID.NPCName);
            StoryDes = property.GetProperty<string>(PID.Description);
            NextIndex = property.GetProperty<int[]>(PID.NextId);
            //奖励列表
            Reward = property.GetProperty<List<int[]>>(PID.Reward);
        }
        else
        {
            Debug.LogError("表MapStoryList没有发现字段：" + Index);
            UIManager.Instance().CloseWindow(WinID.StoryPanel);
            return;
        }
        // The left portrait shows when Icon_left is 1, and the right one when Icon_right names a
        // texture.
        transform.Find("StoryRole/Texture1").gameObject.SetActive(IsShowIcon == 1);
        transform.Find("StoryRole/Texture2").gameObject.SetActive(StoryIcon != null && StoryIcon != string.Empty);
        // IconType 1 greys Texture2 and shows the player's name; IconType 2 greys Texture1 and
        // shows NPCName. Other values grey neither portrait.
        Utils.GreyObject(transform.Find("StoryRole/Texture1"), StoryIconType == 2, true);
        Utils.GreyObject(transform.Find("StoryRole/Texture2"), StoryIconType == 1, true);
        
        // Texture1 always gets the player's role texture; Texture2 gets the row's icon from
        // UIIcon.
        Texture texture1 = Resources.Load<Texture>("UITexture/" + Config.instance.GetRoleTextureId(MonoSingleton<CPlayerDataManger>.instance.AttributeData.Icon));
        transform.Find("StoryRole/Texture1").GetComponent<UITexture>().mainTexture = texture1;
        texture1 = Resources.Load<Texture>("UIIcon/" + StoryIcon);
        transform.Find("StoryRole/Texture2").GetComponent<UITexture>().mainTexture = texture1;
        if (StoryIconType == 1)
        {
            transform.Find("StoryRole/Name").GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Name;
            transform.Find("StoryRole/Label").GetComponent<UILabel>().text = StoryDes;
        }
        else
        {
            transform.Find("StoryRole/Name").GetComponent<UILabel>().text = StoryName;
            transform.Find("StoryRole/Label").GetComponent<UILabel>().text = StoryDes;
        }
        transform.Find("StoryRole/Label").GetComponent<UILabel>().ProcessText();
        // The answer buttons appear only when there is more than one next id, but their labels are
        // set either way.
        transform.Find("BtnList").gameObject.SetActive(NextIndex.Length > 1);
        transform.Find("BtnList/Option1/Label").GetComponent<UILabel>().text = property.GetProperty<string>(PID.Answer1);
        transform.Find("BtnList/Option2/Label").GetComponent<UILabel>().text = property.GetProperty<string>(PID.Answer2);
        ShowStoryItem();
    }
    //奖励数据由Reward调取
    void ShowStoryItem()
    {
        Transform root = transform.Find("ItemList");
        // Child i shows reward i. Pairs with id 0 or count 0 are hidden, and rewards past the
        // child count are not shown. With three slots and rewards [[5,2],[0,0]], slot 0 shows 2 of
        // item 5 and slots 1 and 2 are hidden.
        root.gameObject.SetActive(Reward.Count != 0);
        if (Reward.Count > 0)
        {
            for (int i = 0; i < root.childCount; i++)
            {
                root.GetChild(i).gameObject.SetActive(i < Reward.Count);
                if (i >= Reward.Count)
                {
                    continue;
                }
                int ID = Reward[i][0];
                int Num = Reward[i][1];
                if (ID == 0 || Num == 0)
                {
                    root.GetChild(i).gameObject.SetActive(false);
                    continue;
                }
                // The item's icon, frame (ItemBottom plus ItemQuality), count and name come from
                // the shop data for that id.
                BaseItem itemRow = MonoSingleton<ShopDataManager>.instance.GetItemData(ID);
                root.GetChild(i).GetComponent<UISprite>().spriteName = itemRow.ItemIcon;
                root.GetChild(i).Find("Border").GetComponent<UISprite>().spriteName = itemRow.ItemBottom + itemRow.ItemQuality;
                root.GetChild(i).Find("NumLabel").GetComponent<UILabel>().text = Num.ToString();
                root.GetChild(i).Find("NameLabel").GetComponent<UILabel>().text = itemRow.ItemNames;
            }
        }
    }
}
