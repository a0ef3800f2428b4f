/*
 * Payment channels, numbered implicitly from zero: AppStore is 0 and googlePay is 1.
 */
namespace com.zalvevex.conquer.model
{
    public enum PayType
    {
        AppStore, //苹果平台充值
        googlePay, //google充值
    }
}
