/*
 * Asks the native platform plugin for free memory and passes the result to a callback in
 * megabytes. It passes -1 when the plugin is off, returns no data, or sends a value that is not a
 * number. FreeMemory is backed by a field that starts at 200.
 */
using UnityEngine;

public class AndroidMemoryAnalyzer : MemoryAnalyzer
{
    /// <summary>
    /// 剩余内存
    /// </summary>
    long freeMemory = 200;

    public override long FreeMemory
    {
        get
        {
            return freeMemory;
        }
        protected set
        {
            freeMemory = value;
        }
    }

    /// <summary>
    /// 获取内存信息
    /// </summary>
    /// <param name="cb">返回值单位：MB，如果为负数则表示获取失败</param>
    protected override void OnGetFreeMemory(System.Action<long> cb)
    {
        long tmp = -1;
        if (PlatformPlugin.IsEnable)
        {
            PlatformPlugin.Instance.Call(U3DCallback.GetFreeMemory, (data) =>
            {
                if (data == null)
                {
                    tmp = -1;
                }
                else
                {
                    // The reply's "data0" entry holds the byte count as a string.
                    string str = (string)data["data0"];
                    if (!long.TryParse(str, out tmp))
                    {
                        tmp = -1;
                    }
                    else
                    {
                        // Shifting by 20 divides by 1,048,576, so 524288000 bytes becomes 500.
                        tmp = tmp >> 20; //转成MB
                    }
                }

                if (cb != null)
                {
                    cb(tmp);
                }

            }, new object[0]);
        }
        else
        {
            // With the plugin off, the callback runs at once. Otherwise it runs whenever the
            // plugin answers.
            tmp = -1;
            if (cb != null)
            {
                cb(tmp);
            }
        }

    }
}
