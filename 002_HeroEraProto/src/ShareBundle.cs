using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Subclasses list the objects to share; ShareTypes gives the sharing mode for them.
/// </summary>
public abstract class ShareBundle : MonoBehaviour {
    /// <summary>
    /// 图形共享方式
    /// </summary>
    public enum ShareType {
        /// <summary>
        /// 引用模式
        /// </summary>
        Texture = 0,
    }

    /// <summary>
    /// 共享对象,目前支持Texture与Material这两种
    /// </summary>
    /// <returns></returns>
    public abstract List<Object> GetSharedObjects();

    /// <summary>
    /// 对象的共享方案
    /// </summary>
    public ShareType[] ShareTypes = new ShareType[1];
}
