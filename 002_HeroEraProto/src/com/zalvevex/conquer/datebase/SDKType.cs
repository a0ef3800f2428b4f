namespace com.zalvevex.conquer.datebase
{
    /// <summary>
    /// 设置SDK类型
    /// </summary>
    public enum SDKType
    {
        /// <summary>
        /// SDK_None is 0, so an unset field of this type reads as no SDK.
        /// </summary>
        SDK_None    = 0,  //无SDK
        SDK_Wan0    = 1,  //豌豆荚
        SDK_QuickSDK= 2,  //QuickSDK
        SDK_RedFinger= 3,  //RedFinger
        SDK_IOS_Elf = 4,  //IOS_YoukaSDK
        SDK_Android_Elf= 5,  //Android_YoukaSDK
        SDK_Android_VelvaTor = 6, //優卡
        SDK_Line = 7, //Line
        SDK_YouKaHWSdk = 8, //ECT HW SD
        SDK_Ayou = 9   //阿游SDK
    }
}
