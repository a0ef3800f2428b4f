/*
 * Logs in through Unity's Social local user. PlayAnim sets a fixed token and platform ID, then
 * authenticates. The callback fills ID and name on success, or marks the account invalid on
 * failure, and raises OnLogin in either case. Logout closes all UI and starts a relogin.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

class IOSPlatformPlugin : PlatformPlugin {
	
	public IOSPlatformPlugin() : base() {}
	
	void InternalOnLogin()
	{
		account.token = "ios";
		platformID = 1007;
		UnityEngine.Social.localUser.Authenticate((bool success) => {
			if(success)
			{
				account.ID = Social.localUser.id;
				account.name = Social.localUser.userName;
			}
			else
			{
				account.Valid = false;
			}
			if(OnLogin != null)
				OnLogin();
		});
	}
	
	//native side notify unity3d client
	public override void OnNotify(U3DCallback api, JsonData param)
	{
		try
		{
			switch(api)
			{
			case U3DCallback.PlayAnim:
				InternalOnLogin();
				break;
			case U3DCallback.Logout:
					UIManager.Instance().CloseAll(false);
					account.Valid = false;
					Main.ReLogin();
				break;
			default:
				Logger.LogError("Unsupport U3DCallback : {0}", api);
				break;
			}
		}
		catch(System.Exception ex)
		{
			Logger.LogException(ex);
		}
	}
}
