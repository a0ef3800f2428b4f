/*
 * Start shows the first texture from TextureArray on the UITexture under TextureShow. Each click
 * on this object then shows the next texture, and the click after the last one closes the guide
 * prefab with GPCC_SHOW.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuideTextureEffect : MonoBehaviour {
	
	public Transform TextureShow;
	public List<Texture> TextureArray = new List<Texture>();
	int m_iIndex = 0;
	UITexture m_kTexture;
	public void Start()
	{
		if(TextureShow == null)
		{
			GuideEnd();
		}
		m_kTexture = TextureShow.GetComponent<UITexture>();
		if(m_kTexture == null)
		{
			GuideEnd();
		}
		if(TextureArray.Count <= 0)
		{
			GuideEnd();
		}

		Texture tex = TextureArray[m_iIndex];
		m_kTexture.mainTexture = tex;
		m_iIndex ++;
        UIEventListener.Get(gameObject).onClick = OnClick;
	}

	/// <summary>
	/// m_iIndex already points past the texture on screen. With two textures, the first click shows
	/// the second one and the next click closes the guide.
	/// </summary>
	public void OnClick(GameObject go)
	{
		if(m_iIndex < TextureArray.Count)
		{
			Texture tex = TextureArray[m_iIndex];
			m_kTexture.mainTexture = tex;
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
}
