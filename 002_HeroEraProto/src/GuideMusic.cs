/*
 * Mutes this object's AudioSource once at Start when HelperDataManager's SoundOn setting is off.
 */
using UnityEngine;

public class GuideMusic : MonoBehaviour
{
	private AudioSource m_AudioSource;

	private void Start()
	{
		this.m_AudioSource = base.transform.GetComponent<AudioSource>();
		if (this.m_AudioSource != null)
		{
			this.m_AudioSource.mute = !MonoSingleton<HelperDataManager>.instance.SoundOn;
		}
	}
}
