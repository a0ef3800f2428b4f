using UnityEngine;

public class SoundController : MonoBehaviour {
	// 持续时间，-1 代表这个声音会一直播放
    public float duration = -1;
	// 声音大小
	public float volumn = 1; // 取值 0-1
	// 是 3D 还是 2D 声音
	public bool Is2DAudio = true;	
	// 延迟播放
	public float beginTime;
	// 循环播放
	public bool loop;
	// 是否启用自动播放
	public bool playOnAwake;
	
	AudioSource audio;
	string package = "@";
	string sound = string.Empty;
	
	/// <summary>
	/// 加装音效组件
	/// </summary>
	/// <param name="go">Go.</param>
	public static SoundController GetSoundComponent(GameObject go) {
		// Settings are copied to the AudioSource on every lookup, so inspector changes take effect
		// on the next play.
		SoundController soundController = Utils.SafeGetComponent<SoundController> (go);
		if (soundController != null) {
			AudioSource source = Utils.SafeGetComponent<AudioSource>(go);
			soundController.audio = source;
			source.playOnAwake = soundController.playOnAwake;
			source.volume = soundController.volumn;
			source.loop = soundController.loop;
			// spatialBlend 0 is fully 2D, 1 is fully 3D.
			source.spatialBlend = soundController.Is2DAudio ? 0 : 1;
		}
		return soundController;
	}

	/// <summary>
	/// 播放音效
	/// </summary>
	/// <param name="go">Go.</param>
	/// <param name="sound">Sound.</param>
	public static void PlayMusic(GameObject go, string sound, string package = "@") {
		// 没有指定包，不播放音乐
		if (string.IsNullOrEmpty(package))
			return;

		SoundController soundController = GetSoundComponent (go);
		if (soundController != null) {
			soundController.package = package;
			soundController.sound = sound;
			soundController.Play();
		}
	}

	/// <summary>
	/// 播放音效
	/// </summary>
	void Play() {
		StopSound ();
		if (beginTime > 0) {
			// Invoke looks the method up by name, so renaming PlaySound or StopSound silently
			// breaks delayed play and timed stop.
			Invoke("PlaySound", beginTime);
		} else {
			PlaySound();
		}
	}

	/// <summary>
	/// 播放声音
	/// </summary>
	void PlaySound() {
		if (duration > 0)
			Invoke("StopSound", duration);

		Utils.PlayEffectSound (audio, sound, package, volumn);
	}

	/// <summary>
	/// 停止播放声音
	/// </summary>
	void StopSound() {
		if (audio != null)
			audio.Stop ();
	}

	/// <summary>
	/// 禁用此类的时候将CancelInvoke相关的方法
	/// </summary>
	void OnDisable() {
		// Cancels pending delayed plays and timed stops so a disabled object does not start or cut
		// off sound later.
		CancelInvoke ();
	}
}
