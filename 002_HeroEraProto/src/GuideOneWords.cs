/*
 * Types the strings in StringArray into the UILabel on TextShow one character at a time. Awake
 * shows the empty prefix of the first string. The TextShowText coroutine then adds one character
 * every WordTime seconds, using m_iIndexText and m_iSubIndex to track its place. After the last
 * string is complete it waits ResidueTime, destroys this object and raises StroyTextShowEnd.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GuideOneWords : MonoBehaviour
{
	public Transform TextShow;
	public List<string> StringArray = new List<string>();

	public float WordTime = 1.0f;
	public float ResidueTime = 3.0f;

	int m_iIndexText = 0;
	private string m_kShowText;
	private int m_iSubIndex = 0;
	UILabel m_kLabel;
	/// <summary>
	/// m_iSubIndex starts at 0, so the label is cleared to an empty prefix before the first timed
	/// step.
	/// </summary>
	void Awake ()
	{
		if(TextShow == null)
		{
			EndShow();
		}

		m_kLabel = TextShow.GetComponent<UILabel>();
		if(m_kLabel == null)
		{
			EndShow();
		}

		if(StringArray.Count <= 0)
		{
			EndShow();
		}

		string str = StringArray[m_iIndexText];
		if(string.IsNullOrEmpty(str))
		{
			EndShow();
		}
		int iLen = str.Length;
		string subStr = str.Substring(0 , m_iSubIndex);
		m_kLabel.text = subStr;
		m_iSubIndex += 1;
		StartCoroutine(TextShowText());
	}

	void EndShow()
	{
		// The object is destroyed after a 0.1 second delay, and the event is raised with a value
		// of 0.5.
		Destroy(gameObject,0.1f);
		CSystemEventManager.Trigger<float>(ESystemEventType.StroyTextShowEnd,0.5f);
	}

	IEnumerator TextShowText()
	{
		yield return new WaitForSeconds(WordTime);
		// The index runs up to the length, so the final character is typed too; "abc" shows "",
		// "a", "ab", "abc".
		if(m_iSubIndex <= StringArray[m_iIndexText].Length)
		{
			string str = StringArray[m_iIndexText];
			int iLen = str.Length;
			string subStr = str.Substring(0 , m_iSubIndex);
			m_kLabel.text = subStr;
			m_iSubIndex += 1;
			// Each step starts a new coroutine instead of looping, so one chained coroutine runs
			// at a time.
			StartCoroutine(TextShowText());
		}
		else
		{
			m_iIndexText ++;
			if( m_iIndexText < StringArray.Count)
			{
				// The next string starts again from an empty prefix.
				m_iSubIndex = 0;
				string str = StringArray[m_iIndexText];
				int iLen = str.Length;
				string subStr = str.Substring(0 , m_iSubIndex);
				m_kLabel.text = subStr;
				m_iSubIndex += 1;
				StartCoroutine(TextShowText());
			}
			else
			{
				yield return new WaitForSeconds(ResidueTime);
				EndShow();
			}
		}
	}
}
