/*
 * Clicking this bubble hides its parent and sets SiegeBubbleNum to -1. The parent's TweenAlpha
 * finishing also hides it, so Start needs that component on the parent.
 */
using UnityEngine;

public class SiegeBubb : MonoBehaviour
{
    public SiegeBubbType BubbType;
    void Start()
    {
        UIEventListener.Get(this.gameObject).onClick = (GameObject obj) =>
        {
            transform.parent.gameObject.SetActive(false);
            MonoSingleton<SiegeDataManage>.instance.SiegeBubbleNum = -1;
        };
        //动画播放完成后隐藏（动画播放完成回调）
       EventDelegate.Set(transform.parent.GetComponent<TweenAlpha>().onFinished, () =>
       {
           transform.parent.gameObject.SetActive(false);
       });
    }
}
