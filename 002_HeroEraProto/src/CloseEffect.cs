using UnityEngine;

/// <summary>
/// 用于关闭窗体时播放动画
/// </summary>
public class CloseEffect : MonoBehaviour
{
}
