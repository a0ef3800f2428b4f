/*
 * Plays a sound picked by ID from the sound config table on this object's AudioSource.
 * SetSoundTypeID reads pack, name and loop flag from the table and marks the settings valid.
 * PlaySound stops the source and starts a coroutine that waits 0.2 seconds, then plays the sound
 * as an effect or, when looping, as background music. Start makes sure an AudioSource exists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIDynamicSound : MonoBehaviour
{
	private string SoundPack = string.Empty;
	private string SoundName = string.Empty;
	private AudioSource m_AudioSrc;
	private bool isLoop = false;
	private bool isValide = false;

	void Start()
	{
		// Until Start runs, m_AudioSrc is null, so play and stop calls do nothing.
		m_AudioSrc = gameObject.GetComponent<AudioSource>();
		if (m_AudioSrc == null) {
			m_AudioSrc = gameObject.AddComponent<AudioSource>();
		}
	}

	public void SetSoundTypeID(int iTyeID)
	{
		// An unknown ID or missing table leaves the earlier settings and the valid flag unchanged.
		Dictionary<int,Property> soundTable = Config.Instance.GetTable (Config.Table.SoundTable);
		if (soundTable != null && soundTable.ContainsKey(iTyeID))
		{
			Property curSoundProp = soundTable [iTyeID];

			SoundPack = curSoundProp.GetProperty<string>(PID.Pack, string.Empty);
			SoundName = curSoundProp.GetProperty<string>(PID.SoundName, string.Empty);
			// Example: a Loop value of 1 selects the PlayBGM path; 0 selects PlayEffectSound.
			isLoop = curSoundProp.GetProperty<int>(PID.Loop, 0) > 0;
			isValide = true;
		}
	}


	private void PlaySound()
	{
		if (!isValide || string.IsNullOrEmpty(SoundPack) || string.IsNullOrEmpty(SoundName))
			return;
		
		if (m_AudioSrc != null)
		{
			m_AudioSrc.Stop ();
			StartCoroutine(PlaySoundProcess(SoundPack, SoundName));
		}
	}

	public void StopSound()
	{
		if (m_AudioSrc != null)
		{
			m_AudioSrc.Stop ();
		}
	}

	private IEnumerator PlaySoundProcess(string packName, string soundName)
	{
		// StopSound only stops the source and does not end a pending coroutine, which still plays
		// once its delay passes.
		yield return new WaitForSeconds( 0.2f );
		if(!isLoop)
		{
			Utils.PlayEffectSound(m_AudioSrc, packName,soundName, 1f);
		}
		else
		{
			Utils.PlayBGM(m_AudioSrc, packName,soundName, 1f);
		}
	}

}
