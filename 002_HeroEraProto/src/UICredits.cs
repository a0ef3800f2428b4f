/*
 * Sets up the credits window: the Close button closes it, and the single credits label is filled
 * with text looked up by its id. The label is then renamed and placed, and its grid is
 * repositioned.
 */
using UnityEngine;

public class UICredits : UIWin
{
    protected override void OnInit()
    {
        base.OnInit();
        GameObject btn_Close = transform.FindChild("Close").gameObject;
        UIEventListener.Get(btn_Close).onClick = OnClickBackHandler;
        InitCreditsInfo();
    }
    // 初始化特别鸣谢列表
    void InitCreditsInfo()
    {
        UILabel lblCredits = transform.FindChild("drag_panel").FindChild("grid").FindChild("lbl_Credits").GetComponent<UILabel>();
        // With index 0 the D2 format gives "item00".
        lblCredits.transform.name = string.Format("item{0:D2}", 0);                
        lblCredits.transform.localPosition = new Vector3(-190, 100, -1);
        lblCredits.text = Config.Instance.GetTextById(29301);
        // Repositioning runs after the text and name are set, so the grid lays out the final
        // label.
        lblCredits.transform.parent.GetComponent<UIGrid>().Reposition();
    }


    void OnClickBackHandler(GameObject obj)
    {
        UIManager.Instance().CloseWindow(ID);
    }
}
