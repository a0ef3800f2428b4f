/*
 * Shows the blacklist in a wrap content fed from JL_FriendDatamanage.BlackFriendsList, with a
 * button on each row to take that player off it. While open, the panel listens to both
 * EN_ADD_BLACK_LIST_EVENT and EN_BLACK_LIST_UPDATE. Both events rebuild the list through the same
 * handler, and the panel stops listening on close.
 */
using UnityEngine;
/*
 *@brief：好友黑名单界面
 */
public class FriendsBlackPanel : UIWin
{
	private ValvaniaWrapContent FriendsBlackWrapContent;

	protected override void OnInit()
	{
		base.OnInit();
		//好友黑名单
		(transform.Find("Layer/Title/TitleName")).GetComponent<UILabel>().text = Config.instance.GetTextById(48533);
		UIEventListener.Get(transform.Find("Mask").gameObject).onClick = delegate(GameObject obj)
		{
			UIManager.Instance().CloseWindow(WinID.FriendsBlackPanel, null);
		};
		FriendsBlackWrapContent = (transform.Find("Layer/ApplyList/ScrollView/WrapContent")).GetComponent<ValvaniaWrapContent>();
	}
	
	protected override void OnOpen(object[] args)
	{
		base.OnOpen(args);
		// Each handler added here is removed again in OnClose using the same method reference.
		CSystemEventManager.AddEventListener<object>(ESystemEventType.EN_ADD_BLACK_LIST_EVENT, UpdateBlackFriendData);
		CSystemEventManager.AddEventListener<object>(ESystemEventType.EN_BLACK_LIST_UPDATE, UpdateBlackFriendData);
	}
	
	protected override void OnClose()
	{
		base.OnClose();
		CSystemEventManager.RemoveEventListener<object>(ESystemEventType.EN_ADD_BLACK_LIST_EVENT, UpdateBlackFriendData);
		CSystemEventManager.RemoveEventListener<object>(ESystemEventType.EN_BLACK_LIST_UPDATE, UpdateBlackFriendData);
	}
	
	private void UpdateBlackFriendData(object obj)
	{
		FriendsBlackWrapContent.onInitializeItem = OnInitializeItem_BlackFriends;
		FriendsBlackWrapContent.Init(0, MonoSingleton<JL_FriendDatamanage>.instance.BlackFriendsList.Count);
		// Unlike the apply panel, the list is also refreshed with RefreshChildData(false) after
		// Init, using the callback set just above.
		FriendsBlackWrapContent.RefreshChildData(false);
	}
	private void OnInitializeItem_BlackFriends(GameObject go, int wrapIndex, int realIndex)
	{
		// Out-of-range indices leave the row untouched. For example, index 5 in a 5-entry list is
		// skipped.
		if (realIndex >= 0 && realIndex < MonoSingleton<JL_FriendDatamanage>.instance.BlackFriendsList.Count)
		{
			SetBlackFriendsGridData(go.transform, MonoSingleton<JL_FriendDatamanage>.instance.BlackFriendsList[realIndex]);
		}
	}
	/// <summary>
	/// 黑名单列表赋值
	/// </summary>
	/// <param name="GriIndex"></param>
	/// <param name="Data"></param>
	private void SetBlackFriendsGridData(Transform GriIndex, BaseFriendData Data)
	{
		//解除黑名单
		(GriIndex.Find("BtnRemove/BtnName")).GetComponent<UILabel>().text = Config.instance.GetTextById(48534);
		(GriIndex.Find("Vip")).GetComponent<UILabel>().text = "V" + Data.RoleVIP;
		(GriIndex.Find("Info/Name")).GetComponent<UILabel>().text = Data.RoleName;
		(GriIndex.Find("Info/Time")).GetComponent<UILabel>().text = Data.RoleLogonTimeName;
		(GriIndex.Find("Info/LV")).GetComponent<UILabel>().text = "等级:" + Data.RoleLv;
		(GriIndex.Find("Info/Union")).GetComponent<UILabel>().text = Data.RoleLeague;
		(GriIndex.Find("Player")).GetComponent<UISprite>().spriteName = Data.RoleIcon;

		// The removal request passes this row's RoleID with FRIEND_TYPE_BLACK. Because onClick is
		// reassigned, a recycled row acts only on its newest entry.
		UIEventListener.Get(GriIndex.Find("BtnRemove").gameObject).onClick = delegate(GameObject obj)
		{
			MonoSingleton<JL_FriendDatamanage>.instance.AskDelFriendFetch(Data.RoleID, HeroEraProto.FriendType.FRIEND_TYPE_BLACK);
		};
	}
}
