/*
 * Plays a named audio clip once per run of a sequence. FireEvent sets a played flag, which
 * StopEvent clears, and then asks ResourceMgr for the clip through a callback. The callback builds
 * a child GameObject with a 2D AudioSource, sets the event Duration to the clip length and starts
 * playback through Utils.PlayAudio. It also destroys that object once the clip's length has
 * passed.
 */
using UnityEngine;

[USequencerEvent("Audio/PlayAudioEx")]
[USequencerFriendlyName("PlayAudio")]
public class SeqPlayAudioEvent : USEventBase
{
    public string package;
    public string audioName;
    AudioClip audioClip;
    bool played = false;

    void PlayAudio()
    {
        if (string.IsNullOrEmpty(audioName))
            return;
        if (ResourceMgr.Instance)
        {
            ResourceMgr.Instance.GetResource(package, audioName, (ret) =>
            {
                audioClip = ret as AudioClip;                
                // The callback returns without sound if the clip did not load, or if the event's
                // transform or the camera control is absent when it runs.
                if (!audioClip)
                {
                    Logger.LogError("Can't find resouce:{0}.{1}", package, audioName);
                    return;
                }

                if (transform == null)
                    return;

                CameraControl camCtrl = Main.instance.CameraCtrl;
                if (camCtrl == null || camCtrl.transform == null)
                    return;

                var go = new GameObject("Audio:" + audioClip.name);

                // 设置父亲
                go.transform.parent = this.transform;

                // The controlled camera's local position is copied as this object's local
                // position, but spatialBlend 0 below makes the sound fully 2D.
                go.transform.localPosition = camCtrl.ControledCamera.transform.localPosition;
                go.transform.localEulerAngles = Vector3.zero;
                go.transform.localScale = Vector3.one;

                // 增加 AudioSorce
                AudioSource audio = go.AddComponent<AudioSource>() as AudioSource;

                // 设置 AudioClip
                audio.clip = audioClip;

                // 可调值大小
                audio.volume = 1f;

                // 播放不循环
                audio.loop = false;

                // Level of 2D/3D sound
                audio.spatialBlend = 0;

                // Stretches the event to the clip, so a 2.5 s clip gives a Duration of 2.5.
                Duration = audioClip.length;

                PlayAudio(audio);

                // 播放结束后,删除Object
                GameObject.Destroy(go, audioClip.length);
            });
        }
    }

    public override void FireEvent()
    {
        if (played)
            return;
        // The flag is set before the null check, so a failed fire is not retried until StopEvent
        // resets it.
        played = true;

        if (AffectedObject == null)
        {
            Logger.LogError("AffectedObject is null!!!");
            return;
        }

        PlayAudio();
    }

    public override void ProcessEvent(float deltaTime)
    {
    }

    public override void StopEvent()
    {
        played = false;
    }

    void PlayAudio(AudioSource audio)
    {
        Utils.PlayAudio(audio);
    }
}
