/*
 * Connects Unity to the running Android activity in both directions. Awake fetches the current
 * activity, and internalCall invokes a Java method on it named after the callback. OnNotify
 * handles messages coming back from the native side. On PlayAnim it passes a handler to Call for
 * Login, fills account and phone info from the reply, and raises OnLogin. Logout closes all UI and
 * starts a relogin, and Account copies credentials straight from the payload.
 */
using UnityEngine;

public class AndroidPlatformPlugin : PlatformPlugin {
	
	private AndroidJavaClass jc = null; 
	private AndroidJavaObject jo = null;
	
	public AndroidPlatformPlugin() : base() {}
	
	//notify native side
	protected override bool internalCall(U3DCallback api, string param)
	{
		try
		{
			// jo stays null until Awake runs, so a call made before then returns false instead of
			// throwing.
			if(jo == null)
			{
				return false;
			}
			
	        // The enum name becomes the Java method name, so U3DCallback.Login invokes the
	        // activity's "Login" method.
	        if (param != null)
	            jo.Call(api.ToString (), param);
	        else
	            jo.Call(api.ToString());
			
			return true;
		}
		catch(System.Exception ex)
		{
			Logger.LogError(string.Format("Call API:{0} with param:{1} failed! exception:{2}", api, param == null ? string.Empty : param, ex));
			return false;
		}
	}
	
	void Awake()
    {
		this.OnAwake ();
		
		jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 
		jo = jc.GetStatic <AndroidJavaObject>("currentActivity");
		
		if(jc == null)
			Logger.LogError("jc(AndroidJavaClass) is null!");
		
		if(jo == null)
			Logger.LogError("jo(AndroidJavaObject) is null!");
	}
	
	//native side notify unity3d client
	public override void OnNotify(U3DCallback api, JsonData param)
	{
		try
		{
			switch(api)
			{
			case U3DCallback.PlayAnim:
					Call(U3DCallback.Login, jsonData =>
						{
							// Code "0" means success, with data0, data1 and data2 holding ID,
							// token and name. The phone fields start as "Test" so each one keeps a
							// value if the reply leaves it empty.
							if(jsonData["code"].ToString() == "0")
							{
								account.ID = jsonData["data0"].ToString ();
								account.token = jsonData["data1"].ToString ();
								account.name = jsonData["data2"].ToString ();
								phoneInfo.brand = "Test";
								phoneInfo.model = "Test";
								phoneInfo.osVersion = "Test";
								Call(U3DCallback.GetPhoneInfo,phoneData =>
									{
										if(!string.IsNullOrEmpty(phoneData ["data0"].ToString ()))
										{
											phoneInfo.brand = phoneData["data0"].ToString ();
										}
										if(!string.IsNullOrEmpty(phoneData ["data1"].ToString ()))
										{
											phoneInfo.model = phoneData["data1"].ToString ();
										}
										if(!string.IsNullOrEmpty(phoneData ["data2"].ToString ()))
										{
											phoneInfo.osVersion = phoneData["data2"].ToString ();
										}
										Debug.Log(string.Format("品牌:{0},型号:{1}，版本：{2}",phoneInfo.brand,phoneInfo.model,phoneInfo.osVersion));
									});
								// OnLogin is raised after Call returns, not inside the phone-info
								// handler.
								if(OnLogin != null)
									OnLogin();
							}
							else if(jsonData["code"].ToString() == "1")
							{
								// Code "1" marks the account invalid but still raises OnLogin; any
								// other code changes nothing and raises nothing.
								account.Valid = false;
								if(OnLogin != null)
									OnLogin();
							}
						});
				break;
			case U3DCallback.Logout:
					UIManager.Instance().CloseAll(false);
					account.Valid = false;
					Main.ReLogin();
				break;
			case U3DCallback.Account:
				// Account needs a payload carrying data0 to data2.
				if(param == null)
				{
					Logger.LogError("JsonData requested");
					break;
				}
				account.ID = param["data0"].ToString ();
				account.token = param["data1"].ToString ();
				account.name = param["data2"].ToString ();
				break;
			default:
				Logger.LogError("Unsupport U3DCallback : {0}", api);
				break;
			}
		}
		catch(System.Exception ex)
		{
			Debug.LogException (ex);
		}
	}
}
