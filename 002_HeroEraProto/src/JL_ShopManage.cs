/*
 * Runs the shop windows whose window IDs fall in 1–15. On singleton init it builds one ShopUIData
 * per ShopUIConfig row. OpenShopWindow asks UIManager to open a window, and the callback stores it
 * in NowUIWin and NowOpenWindow. The lifecycle hooks OnInit, OnOpen and OnClose then read those
 * fields to build the panel, fill the tabs and tear everything down. A tab click refreshes the
 * currency bar, the tips area and the wrap content, whose callback fills each row with up to two
 * goods. TimeControl decides whether a shop or a good is inside its configured time window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ShopUIManage : MonoSingleton<ShopUIManage> {
	/// <summary>
	/// 打开当前窗口
	/// </summary>
	private Transform NowOpenWindow;
	/// <summary>
	/// The window most recently opened through OpenShopWindow. OnInit, OnOpen, the tab handlers and
	/// the goods callbacks all read ShopData, ShopModelPanal, ShopWrapContent and ShowShopGoodsList
	/// from it, so each later open replaces what they work on.
	/// </summary>
	private UIWin NowUIWin;
	private Transform tabBtn;
	/// <summary>
	/// Lazily loads the tab template through LoadPrefab and caches it. If loading fails, the field
	/// stays null, so the next access tries again.
	/// </summary>
	private Transform TabBtn {
		get {
			if (tabBtn == null) {
				tabBtn = LoadPrefab("UI/CommonPrefab/TabShop", "TabShop");
			}
			return tabBtn;
		}
	}
	private Transform shopItem;
	private Transform ShopItem {
		get {
			if (shopItem == null) {
				shopItem = LoadPrefab("UI/CommonPrefab/ShopCommonItem", "ShopCommonItem");
			}
			return shopItem;
		}
	}
	private Transform shopPanal;
	private Transform ShopPanal {
		get {
			if (shopPanal == null) {
				shopPanal = LoadPrefab("UI/ShopCommonPanel", "ShopCommonPanel");
			}
			return shopPanal;
		}
	}
	/// <summary>
	/// Keyed by the ShopUIConfig row key, which OnInit looks up with the integer value of the
	/// window ID.
	/// </summary>
	private Dictionary<int, ShopUIData> ShopUIDataDictionary = new Dictionary<int, ShopUIData>();
	/// <summary>
	/// When true, OnOpen switches on the toggle of the second visible tab and clicks the shop whose
	/// ID is 106 if it is listed, then resets this flag to false.
	/// </summary>
	public bool IsOpenShop;
	protected override void Init() {
		base.Init();
		InitData();
	}
	#region ShopUI配制数据操作

	/// <summary>
	/// 初始化ShopUI配制数据
	/// </summary>
	public void InitData() {
		// Clearing first lets this run again without Add throwing on a key that is already
		// present.
		ShopUIDataDictionary.Clear();
		var props = Config.instance.GetTable(Config.Table.ShopUIConfig);
		int key;
		foreach (var j in props.Keys) {
			key = j;
			ShopUIData shopUIData = new ShopUIData(key);
			ShopUIDataDictionary.Add(key, shopUIData);
		}
	}

	#endregion

	void OnDestory() {

	}
	#region 商店窗口

	/// <summary>
	/// 打开商店窗口
	/// </summary>
	/// <param name="ShopID"></param>
	public void OpenShopWindow(WinID ShopID) {
		if (IsShopUI(ShopID)) {
			UIManager.Instance().OpenWindow(ShopID, (T) => {
				NowUIWin = T as UIWin;
				// Any close type other than ClosePrev1 or ClosePrev2 is forced to ClosePrev1. As a
				// result, OnClose's ClosePrev3 cleanup does not run for this window unless
				// closeType is changed later.
				if (NowUIWin.closeType != eCloseType.ClosePrev1 && NowUIWin.closeType != eCloseType.ClosePrev2) {
					NowUIWin.closeType = eCloseType.ClosePrev1;
				}
				NowOpenWindow = NowUIWin.transform;
			});
		} else {
			Logger.LogError(string.Concat((int)ShopID, ":不是商店界面约定的ID,约定ID值[1-15]之间,请检查配表。"));
		}
	}

	/// <summary>
	/// UI界面Init时调用
	/// </summary>
	/// <param name="ID"></param>
	public void OnInit(WinID ID) {
		// OnInit depends on NowUIWin and NowOpenWindow already having been set by the
		// OpenShopWindow callback. Without them it does nothing, or closes the window.
		if (!IsShopUI(ID) || NowUIWin == null) {
			return;
		}
		// 界面创建失败
		if (NowOpenWindow == null) {
			UIManager.Instance().CloseWindow(ID);
			Logger.LogError("入口ID为：" + (int)ID + "的商店创建失败。");
			return;
		}
		// TryGetValue writes straight into NowUIWin.ShopData, so a miss leaves that field null.
		if (ShopUIDataDictionary.TryGetValue((int)ID, out NowUIWin.ShopData)) {
			//查找活动预制体
			Transform TempTransform = ShopPanal;
			Transform TempCloneTransform;
			if (TempTransform != null) {
				// The panel template is cloned under the window, and the clone is stored as
				// ShopModelPanal for later Find calls.
				TempTransform = NowUIWin.ShopModelPanal = CreateObj(TempTransform.gameObject, NowOpenWindow);
			} else {
				UIManager.Instance().CloseWindow(ID);
				Logger.LogError("ID为：" + ((int)ID) + "的商店创建失败。");
			}
			// 查找商品预制体
			TempTransform = ShopItem;
			// The close button and the goods rows are wired only when both the goods template and
			// the panel clone exist.
			if (TempTransform != null && NowUIWin.ShopModelPanal != null) {
				UIEventListener.Get(NowUIWin.ShopModelPanal.Find("MainContainer/CloseBtn").gameObject).onClick = (GameObject obj) => {
					UIManager.Instance().CloseWindow(ID);
				};
				TempCloneTransform = NowUIWin.ShopModelPanal.Find("MainContainer/ShopGoods/GoodsContent");
				// Five row objects are created under GoodsContent. OnInitializeItem_Item fills
				// each row with up to two goods, a top one and a bottom one.
				for (int i = 0; i < 5; i++) {
					CreateObj(TempTransform.gameObject, TempCloneTransform);

				}
				NowUIWin.ShopWrapContent = TempCloneTransform.GetComponent<ValvaniaWrapContent>();
				NowUIWin.ShopWrapContent.onInitializeItem = OnInitializeItem_Item;
			} else {
				UIManager.Instance().CloseWindow(ID);
				Logger.LogError("ID为：" + ((int)ID) + "的商店创建失败。");
			}

			#region Title货币栏创建

			// The currency bar is parented to the panel and starts with an empty name and an empty
			// list. CurrencyChange fills it on each tab click.
			GameObject TitlePanal = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
			GameObject clone = GameObject.Instantiate(TitlePanal) as GameObject;
			clone.transform.SetParent(NowUIWin.ShopModelPanal, false);
			NowUIWin.ShopTitlePanal = clone.GetComponent<CurrencyLayer>();
			List<CurrencyData> CurrencyData = new List<CurrencyData>();
			NowUIWin.ShopTitlePanal.UpdateData("", CurrencyData);
			#endregion
		} else {
			Logger.LogError("商店UI数据中,没有发现ID:" + ((int)ID));
		}
	}

	/// <summary>
	/// UI界面Open时调用
	/// </summary>
	/// <param name="ID"></param>
	public void OnOpen(WinID ID) {
		if (!IsShopUI(ID) || NowOpenWindow == null) {
			return;
		}
		// Subscribes to shop data updates for as long as the window is open. OnClose removes the
		// same handler, so the open/close pairing keeps UpdateShopData from outliving the window.
		CSystemEventManager.AddEventListener(ESystemEventType.JL_UpdateAllShopData, UpdateShopData);
		NowUIWin.ShopModelPanal.Find("MainContainer/UIType1").gameObject.SetActive(false);
		NowUIWin.ShopModelPanal.Find("MainContainer/UIType2").gameObject.SetActive(false);
		Transform TempTagPrefab = TabBtn;
		if (TempTagPrefab != null) {
			Transform Tagcontent = NowUIWin.ShopModelPanal.Find("MainContainer/TabsList/TabsContent");
			Transform TempTransform;
			// Tab objects from earlier opens are found again by name and reused, so all of them
			// are hidden first and only the tabs that pass are shown.
			for (int i = 0; i < Tagcontent.childCount; i++) {
				Tagcontent.GetChild(i).gameObject.SetActive(false);
			}
			// Counts the visible tabs. Each tab is named after its position ("0", "1", …), which
			// the Find below uses to reuse existing tabs.
			int IsFalt = 0;
			for (int i = 0; i < NowUIWin.ShopData.ShowShopIDArr.Length; i++) {
				ShopData _ShopData = null;
				if (ShopDataManager.instance.AllShopDataDictionary.TryGetValue((AllShopType)NowUIWin.ShopData.ShowShopIDArr[i], out _ShopData)) {
					// 判断商店活动时间是否开启
					AskServerData((AllShopType)NowUIWin.ShopData.ShowShopIDArr[i]);
					// A shop outside its time window gets no tab. Element 0 of TimeControl's
					// result is the in-window flag.
					if (!(bool)TimeControl(_ShopData.ShopShowTimeID, _ShopData.ShopID)[0]) continue;
					TempTransform = Tagcontent.Find(IsFalt.ToString());
					if (TempTransform == null) {
						TempTransform = CreateObj(TempTagPrefab.gameObject, Tagcontent);
						TempTransform.name = IsFalt.ToString();
					}
					TempTransform.gameObject.SetActive(true);
					TempTransform.Find("Label").GetComponent<UILabel>().text = _ShopData.ShopName;
					// _ShopData is declared inside the loop, so each tab's lambda captures its own
					// shop.
					UIEventListener.Get(TempTransform.gameObject).onClick = (GameObject obj) => {
						OnClickTabBtn(_ShopData);
					};
					TempTransform.GetComponent<UIToggle>().Set(IsOpenShop ? IsFalt == 1 : IsFalt == 0);
					// Example with IsOpenShop true: the first visible tab is clicked because
					// IsFalt is 0, then shop 106's tab is clicked when it comes up, so 106's data
					// ends up shown. With the flag false, only the first visible tab is clicked.
					if (NowUIWin.ShopData.ShowShopIDArr[i] == 106 && IsOpenShop) {
						OnClickTabBtn(_ShopData);
						IsOpenShop = false;
					} else if (IsFalt == 0) {
						OnClickTabBtn(_ShopData);
					}
					IsFalt++;
				} else {
					Logger.LogError("ID为：" + ((int)ID) + "的商店数据不存在。");
				}
			}
		} else {
			UIManager.Instance().CloseWindow(ID);
			Logger.LogError("ID为：" + ((int)ID) + "的商店创建失败。");
		}
	}

	/// <summary>
	/// UI界面Close时调用
	/// </summary>
	/// <param name="ID"></param>
	public void OnClose(WinID ID) {
		if (!IsShopUI(ID)) {
			return;
		}
		// Unsubscription runs for every shop close, whatever the close type.
		CSystemEventManager.RemoveEventListener(ESystemEventType.JL_UpdateAllShopData, UpdateShopData);
		//DoClearUI
		if (NowUIWin != null && NowUIWin.closeType == eCloseType.ClosePrev3) {
			NowUIWin.ShopWrapContent.onInitializeItem = null;
			NowUIWin.ShopWrapContent = null;
			NowUIWin.ShowShopGoodsList = new List<ShopItem>();
			NowUIWin.ShopTitlePanal = null;
			NowUIWin.allShopType = AllShopType.ShopType_No;
			if (NowUIWin.ShopModelPanal != null) {
				GameObject.Destroy(NowUIWin.ShopModelPanal.gameObject);
			}
		}
	}

	#endregion

	#region 时间判断

	/// <summary>
	/// 时间配置表读取
	/// </summary>
	/// <param name="TimeID"></param>
	/// <param name="ID"></param>
	public object[] TimeControl(int TimeID, int ID = 0) {
		// Returns {in-window flag, start seconds, end seconds}, with defaults {true, 0, 0}. A
		// TimeID of zero or less means no restriction, so the result is always open.
		object[] TemObjArr = new object[] { true, (double)0, (double)0 };
		if (TimeID <= 0) return TemObjArr;
		Property TimeDetalPropert = Config.instance.GetRow(Config.Table.Time, TimeID);
		if (TimeDetalPropert != null) {
			int Typpe = TimeDetalPropert.GetProperty<int>(PID.Time);
			int[] StandTimeArr = TimeDetalPropert.GetProperty<int[]>(PID.StandardTime);
			int BeginTime = TimeDetalPropert.GetProperty<int>(PID.BeginTime);
			int EndTime = TimeDetalPropert.GetProperty<int>(PID.EndTime);
			DateTime CountDateTime = new DateTime();
			double StandTime = 0;
			double Difference;
			string[] TmepStr;
			DateTime TempDateTime;
			// Type 0 measures from a fixed configured date, type 1 from midnight of the current
			// server day, and type 2 from a fixed date advanced by whole weeks. BeginTime and
			// EndTime are minute offsets from that base.
			switch (Typpe) {
				case 0:
					CountDateTime = new DateTime(StandTimeArr[0], StandTimeArr[1], StandTimeArr[2]);
					StandTime = CGameTimer.instance.DateTimeToSeconds(CountDateTime);
					// The elapsed time since the base is turned into minutes so it can be compared
					// with BeginTime and EndTime. Example: BeginTime 60 and EndTime 180 give a
					// window from 60 to 180 minutes after the base.
					Difference = (CGameTimer.instance.ServerCurTime - StandTime) / 60;
					TmepStr = new string[4];
					TmepStr[0] = ID.ToString();
					TempDateTime = CGameTimer.instance.SecondsToDateTime(StandTime + BeginTime * 60);
					TemObjArr[1] = StandTime + BeginTime * 60;
					TmepStr[1] = TempDateTime.Year + "年" + TempDateTime.Month + "月" + TempDateTime.Day + "日" + TempDateTime.Hour + "时" + TempDateTime.Minute + "分";
					TempDateTime = CGameTimer.instance.SecondsToDateTime(CGameTimer.instance.ServerCurTime);
					TmepStr[2] = TempDateTime.Year + "年" + TempDateTime.Month + "月" + TempDateTime.Day + "日" + TempDateTime.Hour + "时" + TempDateTime.Minute + "分";
					TempDateTime = CGameTimer.instance.SecondsToDateTime(StandTime + EndTime * 60);
					TemObjArr[2] = StandTime + EndTime * 60;
					TmepStr[3] = TempDateTime.Year + "年" + TempDateTime.Month + "月" + TempDateTime.Day + "日" + TempDateTime.Hour + "时" + TempDateTime.Minute + "分";
					Debug.Log(string.Format("一次性活动==>ID:{0}||开始时间:{1}||当前时间:{2}||结束时间:{3}", TmepStr));
					// Both ends are inclusive. A difference of exactly EndTime minutes still
					// counts as open.
					if (Difference >= BeginTime && Difference <= EndTime) {
						TemObjArr[0] = true;
					} else {
						TemObjArr[0] = false;
					}
					return TemObjArr;
				case 1:
					CountDateTime = CGameTimer.instance.ServerCurDate;
					DateTime CountDateTimeTwo = new DateTime(CountDateTime.Year, CountDateTime.Month, CountDateTime.Day);
					StandTime = CGameTimer.instance.DateTimeToSeconds(CountDateTimeTwo);
					Difference = (CGameTimer.instance.ServerCurTime - StandTime) / 60;
					TmepStr = new string[4];
					TmepStr[0] = ID.ToString();
					TempDateTime = CGameTimer.instance.SecondsToDateTime(StandTime + BeginTime * 60);
					TemObjArr[1] = StandTime + BeginTime * 60;
					TmepStr[1] = TempDateTime.Year + "年" + TempDateTime.Month + "月" + TempDateTime.Day + "日" + TempDateTime.Hour + "时" + TempDateTime.Minute + "分";
					TempDateTime = CGameTimer.instance.SecondsToDateTime(CGameTimer.instance.ServerCurTime);
					TmepStr[2] = TempDateTime.Year + "年" + TempDateTime.Month + "月" + TempDateTime.Day + "日" + TempDateTime.Hour + "时" + TempDateTime.Minute + "分";
					TempDateTime = CGameTimer.instance.SecondsToDateTime(StandTime + EndTime * 60);
					TemObjArr[2] = StandTime + EndTime * 60;
					TmepStr[3] = TempDateTime.Year + "年" + TempDateTime.Month + "月" + TempDateTime.Day + "日" + TempDateTime.Hour + "时" + TempDateTime.Minute + "分";
					Logger.Log(string.Format("以天为周期循环==>ID:{0}||开始时间:{1}||当前时间:{2}||结束时间:{3}", TmepStr));
					if (Difference >= BeginTime && Difference <= EndTime) {
						TemObjArr[0] = true;
					} else {
						TemObjArr[0] = false;
					}
					return TemObjArr;
				case 2:
					CountDateTime = new DateTime(StandTimeArr[0], StandTimeArr[1], StandTimeArr[2]);
					StandTime = CGameTimer.instance.DateTimeToSeconds(CountDateTime);
					int Tim = CGameTimer.instance.SECONDDAY * 7;
					// H is the number of whole seven-day periods since the base date, truncated
					// toward zero. Example: ten days after the base gives H = 1, the base moves
					// forward seven days, and Difference becomes three days in minutes (4320).
					int H = (int)((CGameTimer.instance.ServerCurTime - StandTime) / Tim);
					StandTime += Tim * H;
					Difference = (CGameTimer.instance.ServerCurTime - StandTime) / 60;
					TmepStr = new string[4];
					TmepStr[0] = ID.ToString();
					TempDateTime = CGameTimer.instance.SecondsToDateTime(StandTime + BeginTime * 60);
					TemObjArr[1] = StandTime + BeginTime * 60;
					TmepStr[1] = TempDateTime.Year + "年" + TempDateTime.Month + "月" + TempDateTime.Day + "日" + TempDateTime.Hour + "时" + TempDateTime.Minute + "分";
					TempDateTime = CGameTimer.instance.SecondsToDateTime(CGameTimer.instance.ServerCurTime);
					TmepStr[2] = TempDateTime.Year + "年" + TempDateTime.Month + "月" + TempDateTime.Day + "日" + TempDateTime.Hour + "时" + TempDateTime.Minute + "分";
					TempDateTime = CGameTimer.instance.SecondsToDateTime(StandTime + EndTime * 60);
					TemObjArr[2] = StandTime + EndTime * 60;
					TmepStr[3] = TempDateTime.Year + "年" + TempDateTime.Month + "月" + TempDateTime.Day + "日" + TempDateTime.Hour + "时" + TempDateTime.Minute + "分";
					Logger.Log(string.Format("以周为周期循环==>ID:{0}||开始时间:{1}||当前时间:{2}||结束时间:{3}", TmepStr));
					if (Difference >= BeginTime && Difference <= EndTime) {
						TemObjArr[0] = true;
					} else {
						TemObjArr[0] = false;
					}
					return TemObjArr;
				default:
					// An unknown period type is logged and reported as closed, with both times
					// left at 0.
					Logger.LogError("商品、商店时间控制表'重置周期:Time字段'读取错误");
					TemObjArr[0] = false;
					return TemObjArr;
			}
		} else {
			// A missing time row is reported as closed, with both times left at 0.
			Logger.LogError("商品、商店时间控制表读取错误，没有发现时间ID：" + TimeID);
			TemObjArr[0] = false;
		}

		return TemObjArr;
	}
	#endregion

	#region 通用方法
	/// <summary>
	/// 设置购买商品的价格（商品第一次出售的价格）
	/// </summary>
	/// <param name="ID"></param>
	/// <returns></returns>
	public int GetBuyPrice(int ID) {
		// Falls back to 1000 when row 0 of the price table for this ID is missing.
		int TempNum = 1000;
		Property tempProperty = Config.Instance.GetRow(Config.Table.Price, ID, 0);
		if (tempProperty != null) {
			TempNum = tempProperty.GetProperty<int>(PID.Price);
		} else {
			Logger.LogError("价格配置表没有发现ID:" + ID);
		}
		return TempNum;
	}

	/// <summary>
	/// 设置购买商品的价格（商品第n次出售的价格）
	/// </summary>
	/// <param name="ID"></param>
	/// <param name="Num"></param>
	/// <returns></returns>
	public int GetBuyPrice(int ID, int Num) {
		// Rows 1 to 4 of the price table fill these four slots in order. Any missing row keeps its
		// 100 default.
		int[] TempArr = new int[] { 100, 100, 100, 100 };//初始值,基础值，递增倍数，上限
		Property TempProperty;
		for (int i = 1; i <= 4; i++) {
			TempProperty = Config.Instance.GetRow(Config.Table.Price, ID, i);
			if (TempProperty != null) {
				TempArr[i - 1] = TempProperty.GetProperty<int>(PID.Price);
			} else {
				Logger.LogError("价格配置表没有发现ID:" + ID + "购买次数：" + Num);
			}
		}
		// The price rises by the increment once per full step of purchases and is capped at the
		// upper limit. Example: start 50, step 5, increment 20, cap 200 and Num 12 give 50 + (12 /
		// 5 = 2) × 20 = 90. The step must be nonzero because it is an integer divisor.
		int Temp = TempArr[0] + (Num / TempArr[1]) * (TempArr[2]);
		return Temp <= TempArr[3] ? Temp : TempArr[3];
	}
	#endregion

	#region 内置方法

	/// <summary>
	/// 判断是否商店
	/// </summary>
	/// <param name="ID"></param>
	/// <returns></returns>
	bool IsShopUI(WinID ID) {
		// Shop windows are exactly the IDs from 1 to 15, inclusive.
		if ((int)ID <= 15 && (int)ID >= 1) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// 创建预制体
	/// </summary>
	/// <param name="Obj"></param>
	/// <param name="Parent"></param>
	/// <returns></returns>
	Transform CreateObj(GameObject Obj, Transform Parent) {
		Transform tran = null;
		// Templates from LoadPrefab are inactive, so every clone is activated here. Its local
		// transform is reset after parenting with worldPositionStays false.
		GameObject clone = GameObject.Instantiate(Obj) as GameObject;
		clone.gameObject.SetActive(true);
		tran = clone.transform;
		tran.SetParent(Parent, false);
		tran.localScale = Vector3.one;
		tran.localRotation = Quaternion.identity;
		tran.localPosition = Vector3.zero;
		return tran;
	}
	/// <summary>
	/// 加载预制体
	/// </summary>
	/// <returns>The prefab.</returns>
	/// <param name="Path">Path.</param>
	/// <param name="Name">Name.</param>
	Transform LoadPrefab(string Path, string Name) {
		UnityEngine.Object Obj = Resources.Load(Path);
		if (Obj == null) {
			Logger.LogError("加载预制体失败，路径：" + Path);
			return null;
		}
		// Returns an inactive instantiated copy rather than the loaded asset. The copy serves as a
		// hidden template that CreateObj clones and activates.
		GameObject prefab = GameObject.Instantiate(Obj) as GameObject;
		prefab.name = Name;
		prefab.gameObject.SetActive(false);
		return prefab.transform;
	}

	/// <summary>
	/// 需求服务器数据
	/// </summary>
	/// <param name="ShopType"></param>
	void AskServerData(AllShopType ShopType) {
		// Of all the shop types, only ShopType_102 sends a request, and only when StairsScore is
		// at least 90.
		switch (ShopType) {
			case AllShopType.ShopType_101:
				break;
			case AllShopType.ShopType_102:
				if (CPlayerDataManger.instance.AttributeData.StairsScore >= 90) {
					PvpDataManager.instance.ROOTRANK_CS_LEAGUEWEEKRANK_REQ();
				}
				break;
			case AllShopType.ShopType_103:
				break;
			case AllShopType.ShopType_104:
				break;
			case AllShopType.ShopType_105:
				break;
			case AllShopType.ShopType_106:
				break;
			case AllShopType.ShopType_107:
				break;
			case AllShopType.ShopType_108:
				break;
			case AllShopType.ShopType_No:
				break;
			default:
				break;
		}
	}
	#endregion

	#region 商店方法
    void UpdateShopData()
    {
       
        // Handler for JL_UpdateAllShopData. It re-runs SpecialShop for the current tab's shop
        // type, then refreshes the existing rows without calling Init again.
        if (NowUIWin != null && NowUIWin.ShopWrapContent != null)
        {
            ShopData tempShopData = null;
            if (ShopDataManager.instance.AllShopDataDictionary.TryGetValue(NowUIWin.allShopType, out tempShopData))
            {
                tempShopData.SpecialShop(NowUIWin.allShopType);
            }
           
            NowUIWin.ShopWrapContent.RefreshChildData(false);
        }
    }
    /// <summary>
    /// 点击TabBtn以变换数据：
    /// [1]顶部货币栏变换
    /// [2]中部商品Item变换
    /// [3]底部提示变换
    /// </summary>
    /// <param name="shopData"></param>
    void OnClickTabBtn(ShopData shopData) {
		//在窗口中标记当前商店类型(为以后相应标签找自己的方法商品刷新提供数据key)
		NowUIWin.allShopType = (AllShopType)shopData.ShopID;
		// Currency bar first, then the tips area, then the goods list. allShopType is set first
		// because UpdateShopData uses it as its key.
		CurrencyChange(shopData);
		TipsChange(shopData);
		// 获取商店商品列表
		if (NowUIWin.ShopWrapContent != null) {
			NowUIWin.ShowShopGoodsList = ShopDataManager.instance.GetShopGoodsByShopID(NowUIWin.allShopType);
			// The row count is half the number of goods, rounded up. Example: 7 goods give 7 / 2 +
			// 7 % 2 = 4 rows.
			NowUIWin.ShopWrapContent.Init(0, NowUIWin.ShowShopGoodsList.Count / 2 + NowUIWin.ShowShopGoodsList.Count % 2);
		} else {
			Logger.LogError("商店无限滚动组件获取失败。");
		}
	}

	/// <summary>
	/// 更换顶部货币栏中的货币
	/// </summary>
	/// <param name="shopData"></param>
	void CurrencyChange(ShopData shopData) {
		// A fresh list is built on each click, with each configured currency type cast to
		// CurrencyType.
		List<CurrencyData> CurrencyData = new List<CurrencyData>();
		CurrencyData.Clear();
		for (int i = 0; i < shopData.ShopShowCurrencyType.Length; i++) {
			CurrencyData.Add(new CurrencyData((CurrencyType)shopData.ShopShowCurrencyType[i]));
		}
		NowUIWin.ShopTitlePanal.UpdateData(shopData.ShopName, CurrencyData);
	}
	void TipsChange(ShopData shopData) {
		if (NowUIWin.ShopModelPanal == null) {
			return;
		}
		Transform Temp1 = NowUIWin.ShopModelPanal.Find("MainContainer/UIType1");
		Transform Temp2 = NowUIWin.ShopModelPanal.Find("MainContainer/UIType2");
		Temp1.gameObject.SetActive(false);
		Temp2.gameObject.SetActive(false);
		// Both layouts are hidden above, so at most one is shown: 1 shows a text tip from the text
		// table, and 2 shows the refresh area. Any other value is logged and leaves both hidden.
		switch (shopData.ShopShowType) {
			case 1:
				Temp1.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(shopData.ShopShowTips);
				Temp1.gameObject.SetActive(true);
				break;
			case 2:
				// 刷新按钮
				UIEventListener.Get(Temp2.Find("RefreshBtn").gameObject).onClick = (GameObject obj) => {
					switch ((AllShopType)shopData.ShopID) {
						case AllShopType.ShopType_101:
							break;
						case AllShopType.ShopType_102:
							break;
						case AllShopType.ShopType_103:
							break;
						case AllShopType.ShopType_104:
							break;
						case AllShopType.ShopType_105:
							break;
						case AllShopType.ShopType_106:
							break;
						case AllShopType.ShopType_107:
							break;
						case AllShopType.ShopType_108:
							break;
						case AllShopType.ShopType_No:
							break;
						default:
							break;
					}
				};
				Temp2.Find("RefreshBtn/Label").GetComponent<UILabel>().text = "[F1EB47]X" + 1000 + "[-]";
				Temp2.Find("RefreshBtn").GetComponent<UILabel>().text = "(0" + "/" + 1 + ")";
				Temp2.Find("RefreshTime").GetComponent<UILabel>().text = "00:00:00";
				Temp2.gameObject.SetActive(true);
				break;
			default:
				Logger.LogError("商店配基本置表‘UI显示的类型'读取错误，只有两种类型：[1、2]。Type:" + shopData.ShopShowType);
				break;
		}
	}
	void OnInitializeItem_Item(GameObject go, int wrapIndex, int realIndex) {
		// The side arrows are shown only when there are more than 8 goods. Right is hidden on the
		// last row: with 9 goods the last row is 9 / 2 = 4, and with 10 goods it is 10 / 2 − 1 =
		// 4. Left is hidden on rows 0 and 4.
		if (NowUIWin.ShowShopGoodsList.Count > 8) {

			if (NowUIWin.ShowShopGoodsList.Count % 2 != 0) {
				NowUIWin.ShopModelPanal.Find("MainContainer/Right").gameObject.SetActive(!(realIndex == (NowUIWin.ShowShopGoodsList.Count / 2)));
			} else {
				NowUIWin.ShopModelPanal.Find("MainContainer/Right").gameObject.SetActive(!(realIndex == (NowUIWin.ShowShopGoodsList.Count / 2 - 1)));

			}
			NowUIWin.ShopModelPanal.Find("MainContainer/Left").gameObject.SetActive(realIndex != 4 && realIndex != 0);
		} else {
			NowUIWin.ShopModelPanal.Find("MainContainer/Right").gameObject.SetActive(false);
			NowUIWin.ShopModelPanal.Find("MainContainer/Left").gameObject.SetActive(false);
		}

		if (realIndex >= 0 && realIndex < NowUIWin.ShowShopGoodsList.Count) {
			Transform TopItem = go.transform.Find("TopItem");
			Transform BottomItem = go.transform.Find("BottomItem");
			TopItem.gameObject.SetActive(true);
			BottomItem.gameObject.SetActive(true);
			// A row shows goods 2×realIndex on top and 2×realIndex+1 at the bottom. Example: with
			// 5 goods, row 2 gets goods[4] on top, and the bottom item is hidden because 5 is not
			// below 5.
			if (realIndex * 2 + 1 < NowUIWin.ShowShopGoodsList.Count) {
				SetShopGoodsGridData(BottomItem, NowUIWin.ShowShopGoodsList[realIndex * 2 + 1]);
				SetShopGoodsGridData(TopItem, NowUIWin.ShowShopGoodsList[realIndex * 2]);
			} else if (realIndex * 2 < NowUIWin.ShowShopGoodsList.Count) {
				SetShopGoodsGridData(TopItem, NowUIWin.ShowShopGoodsList[realIndex * 2]);
				BottomItem.gameObject.SetActive(false);
			}



		}
	}

	void SetShopGoodsGridData(Transform item, ShopItem data) {
		BaseItem TempBaseItem = ShopDataManager.instance.GetItemData(data.GoodsItemID);
		if (TempBaseItem != null) {
			item.Find("Name").GetComponent<UILabel>().text = TempBaseItem.ItemName(true);
			item.Find("Item").GetComponent<UISprite>().spriteName = TempBaseItem.ItemIcon;
			item.Find("Item/BG").GetComponent<UISprite>().spriteName = TempBaseItem.ItemBottom + TempBaseItem.ItemQuality;
		} else {
			Logger.LogError("界面JL_Shop，ID为：" + data.GoodsItemID + "的道具不存在。");
		}

		item.Find("Item/Label").GetComponent<UILabel>().text = "[b]x" + data.GoodsQuantity;
		UILabel Num = item.Find("RemainTimes").GetComponent<UILabel>();
		Transform btn = item.Find("ConfirmBtn");
		// Rows are refilled for different goods, so the status sprite is hidden and the buy button
		// is shown first. The checks below may then reverse that.
		item.Find("Sprite").gameObject.SetActive(false);
		item.Find("Timelimit").gameObject.SetActive(data.GoodsServerLimited != 0);
		btn.gameObject.SetActive(true);

		// Remaining purchases for this good. It stays 0 without purchase permission, and the buy
		// button's lambda captures it.
		int TempValue = 0;
		// 商品是否限购
		if (data.GoodsBuyPermission) {
			// 全服限购或个人限购
			if (data.GoodsServerLimited == 0) {
				TempValue = data.GoodsSingleLimited - data.GoodsSingleLimitedNum;
			} else {
				TempValue = data.GoodsServerLimited - data.GoodsServerLimitedNum;
			}
			// The remaining count is shown clamped at 0. When it reaches 0 or below, the buy
			// button is replaced by the sold-out sprite.
			Num.text = string.Format(Config.instance.GetTextById(4012), TempValue >= 0 ? TempValue : 0);
			Utils.GreyObject(btn, false, true, true, true);

			if (TempValue <= 0) {
				item.Find("Sprite").GetComponent<UISprite>().spriteName = "Shop_icon_ShouQin";
				item.Find("Sprite").gameObject.SetActive(true);
				btn.gameObject.SetActive(false);
			}
		} else {
			Num.text = "[FF0000]" + data.GoodsBuyPermissionDescription + "[-]";
			Utils.GreyObject(btn, true, false, true, true);
		}
		// 判断英雄是否已获得
		if (data.GoodsItemID / 100000 == 1) {
			JL_Hero simpledata = HeroDataManager.instance.GetGeneralDataIn_ID(data.GoodsItemID);
			if (simpledata != null && simpledata.Hero_IsGet == 1) {
				item.Find("Sprite").GetComponent<UISprite>().spriteName = "Icon_YiHuoDe";
				item.Find("Sprite").gameObject.SetActive(true);
				btn.gameObject.SetActive(false);
			}
		}

		Transform disCount = item.Find("Discount");
		// A discount of 100 shows no badge. Any other value picks a sprite named from it, for
		// example 80 gives "Shop_icon_80Z".
		if (data.GoodsDiscount == 100) {
			disCount.gameObject.SetActive(false);
		} else {
			disCount.gameObject.SetActive(true);
			disCount.GetComponent<UISprite>().spriteName = "Shop_icon_" + data.GoodsDiscount + "Z";
		}

		btn.Find("Icon").GetComponent<UISprite>().spriteName = data.GoodsBuyCurrencyData.ItemIcon;
		btn.Find("Label").GetComponent<UILabel>().text = (data.GoodsDiscountPrice).ToString();

		// On click, the checks run in this order: single limit, server limit, time window, then
		// cost. The first one that fails stops the purchase with its own tip.
		UIEventListener.Get(btn.gameObject).onClick = (GameObject obj) => {
			if (data.GoodsSingleLimited != 0 && data.GoodsSingleLimited - data.GoodsSingleLimitedNum <= 0) {
				UITipManager.Instance().ShowPopupsById(3124);
				return;
			}
			if (data.GoodsServerLimited != 0 && data.GoodsServerLimited - data.GoodsServerLimitedNum <= 0) {
				UITipManager.Instance().ShowPopupsById(3125);
				return;
			}
			if (!(bool)TimeControl(data.GoodsShowTimeID)[0]) {
				UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40162));
				return;
			}
			if (Utils.CheckCostCondition(data.GoodsBuyCurrencyData.CurrencyType, data.GoodsDiscountPrice, true)) {
				// With more than 3 purchases remaining, maxCount counts down to the largest number
				// the player's currency covers, never below 1. Example: TempValue 10, price 30 and
				// 200 currency give 6, which opens BuyPanal. With 100 currency it gives 3, which
				// buys 1 directly.
				if (TempValue > 3) {
					int maxCount = TempValue;
					int upper = BagDataManager.instance.GetPropNum(data.GoodsBuyCurrencyID);
					for (; maxCount > 1; maxCount--) {
						if ((maxCount) * data.GoodsDiscountPrice <= upper) {
							break;
						}
					}
					if (maxCount > 3) {
						UIManager.Instance().OpenWindow(WinID.BuyPanal, null, data, maxCount, 1);
					} else {
						ShopDataManager.instance.ROOTSHOP_CS_REQUEST_BUYGOODS(data.GoodsID, 1);
					}
				} else {
					ShopDataManager.instance.ROOTSHOP_CS_REQUEST_BUYGOODS(data.GoodsID, 1);
				}
			}
		};

		// Tapping the item icon opens the detail window with the item ID and quantity.
		UIEventListener.Get(item.Find("Item").gameObject).onClick = (GameObject obj) => {
			UIManager.Instance().OpenWindow(WinID.Detail, null, data.GoodsItemID, data.GoodsQuantity);
		};

	}
	#endregion
}
/// <summary>
/// Plain data holder with a day count, four bool flags that start false, and a fetch state. It has
/// no behavior of its own.
/// </summary>
public class SignData
{
    public int SignDay;//签到天数

    public bool reward_3 = false;
    public bool reward_7 = false;
    public bool reward_15 = false;

    public bool reward_28 = false;
    public HeroEraProto.FetchState ContinueFetchState;

}
