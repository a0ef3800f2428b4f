/*
 * A window that lists the friends held by LineManage and lets the player send each of them an ask
 * for the task passed on open. The wrap content builds rows on demand through
 * OnInitializeItem_MyFriends. GetUserFriends requests the list, and ShowMyFriendLINE events, which
 * are heard only while the window is open, refresh the rows. FnishID records player IDs already
 * asked, so each row's label and click handler refuse a second ask.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
public class LineShareFriend : UIWin
{
    ValvaniaWrapContent AllFriendWrapContent;
    /// <summary>
    /// Used as a set, and the byte value is ignored. It is cleared only when OnOpen receives
    /// exactly one argument, the same call that sets the task.
    /// </summary>
    Dictionary<string, byte> FnishID = new Dictionary<string, byte>();
    LineTeskShaer NowLineTeskData;
    DownLoadData texTure;
    protected override void OnInit()
    {
        base.OnInit();
        // Closing tells LineManage to run TimeLine first, then closes this window.
        UIEventListener.Get(transform.Find("BG/ColseButton").gameObject).onClick = (p) =>
          {
              MonoSingleton<LineManage>.instance.TimeLine();
              UIManager.Instance().CloseWindow(WinID.LineShareFriend);
          };
        // init content
        AllFriendWrapContent = transform.Find("BoxLeft/AddList/ScrollView/WrapContent").GetComponent<ValvaniaWrapContent>();
        AllFriendWrapContent.onInitializeItem = OnInitializeItem_MyFriends;
        // Sized with the list count at init. OnOpen sizes it again with the count at that time.
        AllFriendWrapContent.Init(0, MonoSingleton<LineManage>.instance.AllFriendList.Count);
        MonoSingleton<LineManage>.instance.GetUserFriends();
        transform.Find("BoxLeft/Damage_ranking/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48896);
    }
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // Opening with any other number of arguments keeps the previous task and the previous set
        // of asked IDs.
        if (args.Length == 1)
        {
            FnishID.Clear();
            NowLineTeskData = (LineTeskShaer)args[0];
        }
        // refresh
        AllFriendWrapContent.Init(0, MonoSingleton<LineManage>.instance.AllFriendList.Count);
        // Added on open and removed in OnClose. Keeping this pair matched stops duplicate handlers
        // from piling up across reopenings.
        CSystemEventManager.AddEventListener(ESystemEventType.ShowMyFriendLINE, ReshData);
    }
    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveEventListener(ESystemEventType.ShowMyFriendLINE, ReshData);
    }
    public void ReshData()
    {
        AllFriendWrapContent.RefreshChildData();
    }
    void OnInitializeItem_MyFriends(GameObject go, int wrapIndex, int realIndex)
    {
        // The wrap content reuses row objects, so the component is added only once per row.
        if (go.GetComponent<FriendImage>() == null)
        {
            go.AddComponent<FriendImage>();
        }
        // Indices outside the list leave the row as it was before.
        if (realIndex >= 0 && realIndex < MonoSingleton<LineManage>.instance.AllFriendList.Count)
        {
            go.transform.Find("Player_A").gameObject.SetActive(false);
            go.transform.Find("Player_B").gameObject.SetActive(true);
            UITexture tetrrue = go.transform.Find("Player_B").GetComponent<UITexture>();
            FriendImage f = go.GetComponent<FriendImage>();
            f.PlayerID= MonoSingleton<LineManage>.instance.AllFriendList[realIndex].LinePlayerID;
            // Uses the cached image when one exists. Otherwise the download callback sets the
            // texture when the image arrives.
            if(MonoSingleton<LineManage>.instance.AllFriendList[realIndex].LinePlayerImage!=null)
            {
                tetrrue.mainTexture= MonoSingleton<LineManage>.instance.AllFriendList[realIndex].LinePlayerImage;
            }
            else
            MonoSingleton<DownLoadDataManage>.instance.DownLoadPlayerImage(MonoSingleton<LineManage>.instance.AllFriendList[realIndex],f,(value)=> { 
                tetrrue.mainTexture = value;
            });
            go.transform.Find("Player_A").GetComponent<UISprite>().spriteName = Config.instance.GetRoleIconInId(MonoSingleton<LineManage>.instance.AllFriendList[realIndex].LineIconID);
            string Name = MonoSingleton<LineManage>.instance.AllFriendList[realIndex].LinePlayerName;
            go.transform.Find("Info/Name").GetComponent<UILabel>().text = GetName(Name);
            // Text 48894 shows for friends not yet asked and 48897 for friends already asked.
            go.transform.Find("BtnAdd/BtnName").GetComponent<UILabel>().text = (!FnishID.ContainsKey(MonoSingleton<LineManage>.instance.AllFriendList[realIndex].LinePlayerID))
                ? Config.instance.GetTextById(48894) : Config.instance.GetTextById(48897);
            UIEventListener.Get(go.transform.Find("BtnAdd").gameObject).onClick = (p) =>
            {
                // send message
                if (FnishID.ContainsKey(MonoSingleton<LineManage>.instance.AllFriendList[realIndex].LinePlayerID))
                {
                    UITipManager.Instance().ShowText(Config.instance.GetTextById(48897));
                    return;
                }

                // The ID is marked and the rows refreshed before the dialog, so this row's label
                // changes at once.
                FnishID[MonoSingleton<LineManage>.instance.AllFriendList[realIndex].LinePlayerID] = 0;
                AllFriendWrapContent.RefreshChildData();

                // Every UTF-16 surrogate unit is replaced, so one emoji made of a surrogate pair
                // turns into two "口" characters.
                string newStr = System.Text.RegularExpressions.Regex.Replace(Name, @"\p{Cs}", "口");
                // Dialog 40263 receives the cleaned name as a format argument. Its first callback
                // does nothing, and the second sends the ask using the task stored by OnOpen.
                UITipManager.Instance().ShowTipByID(40263, () =>
                {
                    return;
                }, () =>
                 {
                     MonoSingleton<LineManage>.instance.ShareAskMessage(NowLineTeskData.GameName, NowLineTeskData.GameTitle, NowLineTeskData.GameContent, NowLineTeskData.ID, NowLineTeskData.Description,
                         NowLineTeskData.TypeId);
                 }, string.Empty, string.Empty, new System.Object[] { newStr });
            };
        }
    }
    /// <summary>
    /// Shortens a display name to a width budget. ASCII digits and letters count 1, and every other
    /// character counts 2. Once the running count reaches 16, the text so far plus "..." is
    /// returned. For "abc" followed by Chinese characters, the count is 3 after "abc", 15 after six
    /// more and 17 after the seventh, so the result is "abc", seven characters and "...".
    /// </summary>
    string GetName(string name)
    {
        name = System.Text.RegularExpressions.Regex.Replace(name, @"\p{Cs}", "口");
        int count = 0;
        char[] charValue = name.ToCharArray();
        System.Text.StringBuilder str = new System.Text.StringBuilder();
        for (int i = 0; i < charValue.Length; i++)
        {
            str.Append(charValue[i]);
            if ((charValue[i] >= 0x30 && charValue[i] <= 0x39) || (charValue[i] >= 0x41 && charValue[i] <= 0x5A) || (charValue[i] >= 0x61 && charValue[i] <= 0x7A))
            {
                count++;
            }
            else
            {
                count = count + 2;
            }
            if (count >= 16)
            {
                return str.ToString() + "...";
            }
        }
        // Names that stay under 16 are returned whole, with surrogates already replaced.
        return name;

    }
}
