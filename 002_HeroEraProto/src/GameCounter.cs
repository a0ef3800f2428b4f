/*
 * Turns analytics calls into Logger lines prefixed with "GA" instead of sending them anywhere.
 * Most static methods return early unless a GameCounter has registered itself in Awake, and
 * StartLevel logs regardless. Begin copies uMengChannel into AppKey. SetLogEnabled, SetUserInfo
 * and both Bonus overloads do nothing after the instance check. The readonly strings at the end
 * are event IDs that callers pass to Event.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameCounter : MonoBehaviour
{
    /// <summary>
    /// The explicit integer values keep each source's number fixed even if members are reordered.
    /// Pay writes only the member name into its log line.
    /// </summary>
    public enum PaySource : int
    {
        AppStore = 1,
        支付宝 = 2,
        网银 = 3,
        财付通 = 4,
        移动 = 5,
        联通 = 6,
        电信 = 7,
        Paypal = 8,
        Source9 = 9,
        Source10 = 10,
        Source11 = 11,
        Source12 = 12,
        Source13 = 13,
        Source14 = 14,
        Source15 = 15,
        Source16 = 16,
        Source17 = 17,
        Source18 = 18,
        Source19 = 19,
        Source20 = 20,
    }
    /// <summary>
    /// Only the Bonus overloads take this, and they ignore it after the instance check.
    /// </summary>
    public enum BonusSource
    {
        玩家赠送 = 1,
        开发商赠送 = 2,
        游戏奖励 = 3,
        Source4 = 4,
        Source5 = 5,
        Source6 = 6,
        Source7 = 7,
        Source8 = 8,
        Source9 = 9,
        Source10 = 10,
    }
    /// <summary>
    /// Only SetUserInfo takes this, and its body ignores it.
    /// </summary>
    public enum Gender : int
    {
        Unknown = 0,
        Male = 1,
        Female = 2
    }
    public string AppId = string.Empty;
    /// <summary>
    /// Begin overwrites this with uMengChannel, so the inspector value lasts only until Begin runs.
    /// </summary>
    public string AppKey = "YOUR_APP_KEY";
    public string Channel = string.Empty;
    public string uMengChannel = string.Empty;

    /// <summary>
    /// Every static method reaches the component only through this reference.
    /// </summary>
    public static GameCounter Instance { get; private set; }

    void Awake()
    {
        // If several GameCounter components exist, the last one to run Awake becomes the instance.
        Instance = this;
    }

    public static void Begin()
    {
        // Unity's bool conversion treats both null and a destroyed component as false, so calls
        // made before Awake or after destruction are dropped without a log.
        if (!Instance)
        {
            return;
        }
        Logger.Log("GA begin");
        // After Begin, AppKey holds the channel string, not the key set in the inspector.
        Instance.AppKey = Instance.uMengChannel;
    }

    public static void Event(string eventId)
    {
        if (!Instance)
        {
            return;
        }

        // No separator is added, so Event("Chat") logs "GA EventChat".
        Logger.Log("GA Event" + eventId);
    }

    /// <summary>
    /// The attributes dictionary is accepted but never logged or read.
    /// </summary>
    public static void Event(string eventId, Dictionary<string, string> attributes)
    {
        if (!Instance)
        {
            return;
        }

        Logger.Log("GA Event" + eventId);
    }

    /// <summary>
    /// The label is ignored, so this logs the same line as the single-argument overload.
    /// </summary>
    public static void Event(string eventId, string label)
    {
        if (!Instance)
        {
            return;
        }
        Logger.Log("GA Event" + eventId);
    }

    /// <summary>
    /// Begin and End are logged separately; no duration is measured and no pairing is checked.
    /// </summary>
    public static void EventBegin(string eventId)
    {
        if (!Instance)
        {
            return;
        }
        Logger.Log("GA EventBegin" + eventId);
    }

    public static void EventEnd(string eventId)
    {
        if (!Instance)
        {
            return;
        }
        Logger.Log("GA EventEnd" + eventId);
    }

    /// <summary>
    /// The value has no effect; only the instance check runs.
    /// </summary>
    public static void SetLogEnabled(bool value)
    {
        if (!Instance)
        {
            return;
        }

    }

    public static void Pay(double cash, PaySource source, double coin)
    {
        if (!Instance)
        {
            return;
        }
        // For example, Pay(6, PaySource.AppStore, 60) logs "GA Pay: cash=6, source=AppStore,
        // coin=60".
        Logger.Log(string.Format("GA Pay: cash={0}, source={1}, coin={2}", cash, source, coin));
    }

    /// <summary>
    /// This method has no instance check, so it logs even when no GameCounter exists.
    /// </summary>
    public static void StartLevel(string level)
    {
        Logger.Log(string.Format("GA StartLevel: {0}", level));
    }

    public static void FinishLevel(string level)
    {
        if (!Instance)
        {
            return;
        }
        Logger.Log(string.Format("GA FinishLevel: {0}", level));
    }

    public static void FailLevel(string level)
    {

        if (!Instance)
        {
            return;
        }
        Logger.Log(string.Format("GA FailLevel: {0}", level));
    }

    public static void SetUserLevel(string level)
    {

        if (!Instance)
        {
            return;
        }
        Logger.Log(string.Format("GA SetUserLevel: {0}", level));
    }

    /// <summary>
    /// All four parameters are dropped after the instance check.
    /// </summary>
    public static void SetUserInfo(string userId, Gender gender, int age, string platform)
    {
        if (!Instance)
        {
            return;
        }
    }

    public static void Buy(string item, int amount, double price)
    {

        if (!Instance)
        {
            return;
        }
        // For example, Buy("Gem", 2, 1.5) logs "GA Buy: item=Gem, amount=2, price=1.5".
        Logger.Log(string.Format("GA Buy: item={0}, amount={1}, price={2}", item, amount, price));
    }

    /// <summary>
    /// Nothing is logged or kept; only the instance check runs.
    /// </summary>
    public static void Bonus(string item, int amount, double price, BonusSource source)
    {
        if (!Instance)
        {
            return;
        }

    }

    /// <summary>
    /// Like the other overload, this does nothing after the instance check.
    /// </summary>
    public static void Bonus(double coin, BonusSource source)
    {
        if (!Instance)
        {
            return;
        }

    }

    /// <summary>
    /// Event IDs for Event. A field name and its stored string can differ, for example LoginOK
    /// holds "LoginSucceed", and logs show the stored string.
    /// </summary>
    public static readonly string LoginEnterClick = "LonginEnterClick";
    public static readonly string LoginOK = "LoginSucceed";
    public static readonly string LoginFail = "LoginFail";
    public static readonly string CreateButtonClick = "CreateButtonClick";
    public static readonly string CreateRoleOK = "CreateRoleSucceed";
    public static readonly string CreateRoleFail = "CreateRoleFail";
    public static readonly string SkipGuide = "SkipGuide";
    public static readonly string Chat = "Chat";
    public static readonly string LoadRes = "LoadRes";
    public static readonly string ChargeEnter = "EnterChargePage";
    public static readonly string BuyClick = "BuyClick";
    public static readonly string BuyOK = "BuyOK";
    public static readonly string BuyFail = "BuyFail";
    public static readonly string ChargeClick = "ChargeClick";
    public static readonly string ChargeOK = "ChargeOK";
    public static readonly string ChargeFail = "ChargeFail";
    public static readonly string UIChatOnClick = "UIChatOnClick";
    public static readonly string ActSeventDayLonin = "ActSeventDayLonin";
    public static readonly string ActOnlineReward = "ActOnlineReward";
    public static readonly string ActEveryDaySign = "ActEveryDaySign";
    public static readonly string ActTopRwd = "ActTopRwd";
    public static readonly string ActLandRwd = "ActLandRwd";
    public static readonly string ActClassRwd = "ActClassRwd";
    public static readonly string ActWelfareOfWorld = "ActWelfareOfWorld";
    public static readonly string UIEquipmentOnClick = "UIEquipment";
    public static readonly string UIPVPOnClick = "UIPVP";
    public static readonly string UIHeroOnClick = "UIHeroOnClick";
    public static readonly string UIDunOnClick = "UIDunOnClick";
    public static readonly string UIMainPage = "UIMainPage";
    public static readonly string UILoading = "UILoading";
    public static readonly string UIHomeOnClick = "UIHomeOnClick";
    public static readonly string UIFirstChargeOnClick = "UIFirstChargeOnClick";
    public static readonly string FirstCharge = "FirstCharge";
    public static readonly string UIBagOnclick = "UIBagOnclick";
    public static readonly string UIActOnClick = "UIActOnClick";
    public static readonly string UITaskOnClick = "UITaskOnClick";
    public static readonly string UIFriendOnClick = "UIFriendOnClick";
    public static readonly string UIEmailOnClick = "UIEmailOnClick";
    public static readonly string UIHeroSummonOnClick = "UIHeroSummonOnClick";
    public static readonly string HeroSummonSuccess = "HeroSummonSuccess";
    public static readonly string HeroSummonFail = "HeroSummonFail";
    public static readonly string UIShopOnClick = "UIShopOnClick";
    public static readonly string BtnBackOnClick = "BtnBackOnClick";
    public static readonly string GameExit = "GameExit";


}
