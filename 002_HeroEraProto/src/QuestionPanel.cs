/*
 * Popup that shows one text block. OnOpen reads args[0] and, if its text parses as an int, shows
 * the text-table entry with that id; otherwise it shows the string itself. Tapping the mask closes
 * the window.
 */
using UnityEngine;

/// <summary>
/// 问号界面
/// </summary>
public class QuestionPanel : UIWin
{
	private UILabel m_Content;                      //内容
	private Transform m_BackButton;                 //背景按钮
	private Transform m_Close;						//关闭按钮

	protected override void OnInit()
	{
		m_Close = transform.Find("Mask");
		transform.Find("BG/BackButton").gameObject.SetActive(false);
		UIEventListener.Get(m_Close.gameObject).onClick = Click => UIManager.Instance().CloseWindow(WinID.QuestionPanel);
		base.OnInit();
	}

	protected override void OnOpen(object[] args)
	{
		int id = 0;
		// args must have at least one non-null element, or the ToString call throws.
		if (int.TryParse(args[0].ToString(), out id))
		{
			UptateQuestionpanel(id);
		}
		else
		{
			UptateQuestionpanel(args[0].ToString());
		}
		base.OnOpen(args);
	}

	protected override void OnClose()
	{
		base.OnClose();
	}

	private void UptateQuestionpanel(int TipsId)
	{
		transform.Find("BG/ScrollView/Content").GetComponent<UILabel>().text = Config.instance.GetTextById(TipsId);
	}

	private void UptateQuestionpanel(string Str)
	{
		transform.Find("BG/ScrollView/Content").GetComponent<UILabel>().text = Str;
	}
}
