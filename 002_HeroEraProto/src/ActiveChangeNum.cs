/*
 * Scrolls a UITexture's UV rectangle vertically to animate a rolling digit strip, stepping only
 * when UpdateData is called while IsStop is false, and SetValue snaps the strip to a given offset.
 */
using UnityEngine;

/// <summary>
/// （拉霸沙漏）数字变化UI贴图的转动变化控制脚本
/// </summary>
public class ActiveChangeNum : MonoBehaviour
{
    public UITexture uiTexture;
    public float speedY = 0.1f;
    private float offset_y;
    private float uv_w;
    private float uv_h;

    public bool IsStop  { set; get; }
    void Start()
    {
        IsStop = true;
        if (uiTexture == null)
        {
            uiTexture = this.gameObject.GetComponent<UITexture>();
        }
        uv_w = uiTexture.uvRect.width;
        uv_h = uiTexture.uvRect.height;
    }
    public void UpdateData()
    {       
        if (IsStop||uiTexture==null)
        {
            return;
        }         
        // The modulo keeps the offset in [0,1), so the texture wraps around; for example, 0.98
        // plus a step of 0.05 gives 0.03.
        offset_y = (offset_y + Time.deltaTime * speedY) % 1;
        uiTexture.uvRect = new Rect(0f, offset_y, uv_w, uv_h);      
    }
    public void SetValue(float value)
    {
        uiTexture.uvRect = new Rect(0f, value, uv_w, uv_h);
    }
}
