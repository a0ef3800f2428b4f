/*
 * Shows pending friend requests in a scrolling wrap content fed from
 * JL_FriendDatamanage.FriendsApplyList. OnInit makes the mask close the window and fills the fixed
 * texts. OnOpen subscribes to EN_APPLY_LIST_UPDATE and OnClose unsubscribes, so rows are rebuilt
 * only while the window is open and only when that event fires. Closing also triggers
 * FreindPrompt.
 */
using UnityEngine;
/*
 *@brief：好友申请界面
 */
public class FriendsApplyPanel : UIWin
{
	private ValvaniaWrapContent FriendsApplyWrapContent;

	protected override void OnInit()
	{
		base.OnInit();
		UIEventListener.Get(transform.Find("Mask").gameObject).onClick = delegate(GameObject obj)
		{
			UIManager.Instance().CloseWindow(WinID.FriendsApplyPanel, null);
		};
		FriendsApplyWrapContent = (transform.Find("Layer/ApplyList/ScrollView/WrapContent")).GetComponent<ValvaniaWrapContent>();
		//拒绝全部
		(transform.Find("Layer/BtnRejectAll/BtnName")).GetComponent<UILabel>().text = Config.instance.GetTextById(48532);
		//申请列表
		(transform.Find("Layer/Title/TitleName")).GetComponent<UILabel>().text = Config.instance.GetTextById(48531);
    }

	protected override void OnOpen(object[] args)
	{
		base.OnOpen(args);
		CSystemEventManager.AddEventListener<object>(ESystemEventType.EN_APPLY_LIST_UPDATE, UpdateApplyFriendData);
	}
	protected override void OnClose()
	{
		base.OnClose();
		CSystemEventManager.RemoveEventListener<object>(ESystemEventType.EN_APPLY_LIST_UPDATE, UpdateApplyFriendData);
		CSystemEventManager.Trigger(ESystemEventType.FreindPrompt);
	}

	private void UpdateApplyFriendData(object obj)
	{
		// The item callback is set before Init is called with the current request count, so it is
		// already in place when Init runs.
		FriendsApplyWrapContent.onInitializeItem = OnInitializeItem_FriendsApply;
		FriendsApplyWrapContent.Init(0, MonoSingleton<JL_FriendDatamanage>.instance.FriendsApplyList.Count);

		// onClick is assigned, not added, so each update replaces the earlier handler instead of
		// stacking another. With an empty list the click shows popup 37190 instead of sending a
		// request.
		UIEventListener.Get(transform.Find("Layer/BtnRejectAll").gameObject).onClick = delegate(GameObject Obj)
		{
			if (MonoSingleton<JL_FriendDatamanage>.instance.FriendsApplyList.Count > 0)
			{
				MonoSingleton<JL_FriendDatamanage>.instance.AskRefuseAllFriend();
			}
			else
			{
				UITipManager.Instance().ShowPopupsById(37190, new object[0]);
			}
		};

	}
	/// <summary>
	/// 申请列表初始化好友项
	/// </summary>
	/// <param name="go"></param>
	/// <param name="wrapIndex"></param>
	/// <param name="realIndex"></param>
	private void OnInitializeItem_FriendsApply(GameObject go, int wrapIndex, int realIndex)
	{
		// Indices outside the current list are skipped and the row is left unchanged. For example,
		// with 3 requests, -1 and 3 are skipped.
		if (realIndex >= 0 && realIndex < MonoSingleton<JL_FriendDatamanage>.instance.FriendsApplyList.Count)
		{
			SetFriendsApplyGridData(go.transform, MonoSingleton<JL_FriendDatamanage>.instance.FriendsApplyList[realIndex]);
		}
	}
	/// <summary>
	/// 申请列表赋值
	/// </summary>
	/// <param name="GriIndex"></param>
	/// <param name="Data"></param>
	private void SetFriendsApplyGridData(Transform GriIndex, BaseFriendData Data)
	{
		(GriIndex.Find("Vip")).GetComponent<UILabel>().text = "V" + Data.RoleVIP;
		(GriIndex.Find("Info/Name")).GetComponent<UILabel>().text = Data.RoleName;
		(GriIndex.Find("Info/Time")).GetComponent<UILabel>().text = Data.RoleLogonTimeName;
		(GriIndex.Find("Info/LV")).GetComponent<UILabel>().text = "等级:" + Data.RoleLv;
		(GriIndex.Find("Info/Union")).GetComponent<UILabel>().text = Data.RoleLeague;
		(GriIndex.Find("Player")).GetComponent<UISprite>().spriteName = Data.RoleIcon;
		//接受好友
		(GriIndex.Find("BtnAccept/BtnName")).GetComponent<UILabel>().text = Config.instance.GetTextById(48763);
		// Data is captured for this row. Reassigning onClick when a recycled row is refilled drops
		// the handler tied to its previous entry. Accept sends 1 and reject sends 2 to
		// AskAgreeAddFriends for the same RoleID.
		UIEventListener.Get(GriIndex.Find("BtnAccept").gameObject).onClick = delegate(GameObject obj)
		{
			MonoSingleton<JL_FriendDatamanage>.instance.AskAgreeAddFriends(Data.RoleID, 1);
		};
		//拒绝好友
		(GriIndex.Find("BtnReject/BtnName")).GetComponent<UILabel>().text = Config.instance.GetTextById(48721);
		UIEventListener.Get(GriIndex.Find("BtnReject").gameObject).onClick = delegate(GameObject obj)
		{
			MonoSingleton<JL_FriendDatamanage>.instance.AskAgreeAddFriends(Data.RoleID, 2);
		};
	}
}
