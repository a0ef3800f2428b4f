/*
 * Shows guide lines from StringArray in a UILabel, one whole entry at a time. Where AudioClipList
 * has a clip at the same index, that clip plays on this object's AudioSource. With AutoShow the
 * entries advance every AutoShowTime seconds. Otherwise each click on a generated full-screen
 * catcher advances them. Start, OnClick and AuToShowText share m_iIndex, which always points at
 * the next entry to show. After the last entry, the next step asks NewGuideManager to close the
 * guide prefab with GPCC_SHOW. The mute state follows HelperDataManager.SoundOn at start and on
 * every GuideMusic event.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GuideTextEffect : MonoBehaviour {

	AudioSource m_AudioSource;
	public Transform TextShow;
	public List<string> StringArray = new List<string>();
	public List<AudioClip> AudioClipList = new List<AudioClip>();

	public bool AutoShow = true;
	public float AutoShowTime = 1.0f;
	
	UILabel m_kLabel;
	int m_iIndex = 0;

	void Start () {
        // The listener is removed in OnDestroy, so it never outlives this object.
        CSystemEventManager.AddEventListener(ESystemEventType.GuideMusic, GuideMusic);

		m_AudioSource = transform.GetComponent<AudioSource>();
		if(m_AudioSource != null)
		{
			m_AudioSource.mute = !MonoSingleton<HelperDataManager>.instance.SoundOn;
		}
		if(TextShow == null)
		{
			GuideEnd();
		}
		m_kLabel = TextShow.GetComponent<UILabel>();
		if( m_kLabel == null)
		{
			GuideEnd();
		}
		if( StringArray.Count <= 0)
		{
			GuideEnd();
		}

		// The first clip plays only when there are at least two strings, so a single-line guide
		// stays silent.
		if(StringArray.Count > 1 && m_AudioSource != null && m_iIndex < AudioClipList.Count && AudioClipList[m_iIndex] != null)
		{
			m_AudioSource.clip = AudioClipList[m_iIndex];
			m_AudioSource.Play();
		}
		string str = StringArray[m_iIndex];
		m_kLabel.text = str;
		m_iIndex ++;

		if(AutoShow)
		{
			StartCoroutine(AuToShowText());
		}
		else
		{
			// In manual mode any BoxCollider on this object is removed. A child with a depth-50
			// UISprite and a 3000x2000 collider is created so that a click anywhere on screen
			// reaches OnClick.
			BoxCollider collider = GetComponent<BoxCollider>();
			if(collider != null)
				Destroy(collider);

			GameObject clickObj = new GameObject("onClick_Obj");
			clickObj.transform.SetParent(transform);
			UISprite clickSprite = clickObj.AddComponent<UISprite>();
			clickSprite.depth = 50;
			collider = clickObj.AddComponent<BoxCollider>();
			collider.size = new Vector3(3000,2000,0);
			clickObj.transform.localScale = Vector3.one;
			clickObj.transform.localPosition = Vector3.zero;
			
			UIEventListener.Get(clickObj).onClick = OnClick;
		}
	}

	void OnDestroy()
	{
		CSystemEventManager.RemoveEventListener(ESystemEventType.GuideMusic, GuideMusic);
	}

	void GuideMusic()
	{
		if(m_AudioSource != null)
		{
			m_AudioSource.mute = !MonoSingleton<HelperDataManager>.instance.SoundOn;
		}
	}

	/// <summary>
	/// Clicks are ignored in auto mode. With three strings, Start shows entry 0, two clicks show
	/// entries 1 and 2, and the third click closes the guide.
	/// </summary>
	public void OnClick(GameObject go)
	{
		if(AutoShow)
		{
			return;
		}
		if(m_iIndex < StringArray.Count)
		{
			if(m_AudioSource != null && m_iIndex < AudioClipList.Count && AudioClipList[m_iIndex] != null)
			{
				m_AudioSource.clip = AudioClipList[m_iIndex];
				m_AudioSource.Play();
			}
			string str = StringArray[m_iIndex];
			m_kLabel.text = str;
			m_iIndex ++;
		}
		else
		{
			GuideEnd();
		}
	}

	void GuideEnd()
	{
		MonoSingleton<NewGuideManager>.Instance().ClosePrefab(GuidePrefabCloseCondition.GPCC_SHOW);
	}

	IEnumerator AuToShowText()
	{
		yield return new WaitForSeconds(AutoShowTime);
		if(m_iIndex < StringArray.Count)
		{
			if(m_AudioSource != null && m_iIndex < AudioClipList.Count)
			{
				m_AudioSource.clip = AudioClipList[m_iIndex];
				m_AudioSource.Play();
			}
			string str = StringArray[m_iIndex];
			m_kLabel.text = str;
			m_iIndex ++;
			// The coroutine re-arms itself for the next entry, the same way GuideOneWords does.
			StartCoroutine(AuToShowText());
		}
		else
		{
			GuideEnd();
		}
	}
}
