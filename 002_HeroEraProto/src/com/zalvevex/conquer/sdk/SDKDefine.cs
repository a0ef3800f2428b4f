/*
 * Aggregated SDK platform IDs start at 1003, with Max one past the last; status codes report the
 * outcome of SDK calls.
 */
namespace  com.zalvevex.conquer.sdk
{
        /// <summary>
        /// SDK聚合平台类型
        /// </summary>
        public enum Platform
        {
            PlatformXiaoMi = 1003,
            PlatformSELLELIO = 1004,         //三星平台
            Platform360 = 1005,
            Platform91 = 1006,
            Max = 1007
        }

        /// <summary>
        /// 调用SDK方法所返回的状态码
        /// </summary>
        public enum PlatformCode
        {
            /// <summary>
            /// Success is 1 and failure is 0; every specific error code is negative.
            /// </summary>
            FAILED = 0,
            SUCCESS = 1,
            UNKNOWN = -1,

            SESSIONID_INVALID = -4,
            PARAM = -5,
            CLIENT_APP_ID_INVALID = -6,
            NETWORK_ERROR = -7,
            APP_KEY_INVALID = -8,
            HAS_NOT_LOGIN = -11,
            
        }
}
