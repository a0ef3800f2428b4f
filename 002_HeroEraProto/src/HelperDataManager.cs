/*
 * Keeps the music and sound on/off settings in PlayerPrefs, applies them to the camera audio
 * sources and background player, and exchanges them with the server. It also caches the Collect
 * config table, which it groups by zone into DicHeroMap, and keeps a sorted list of unlocked hero
 * ids taken from a server message. Reading MusicOn or SoundOn first reloads the stored preference
 * through the setter. Only a real change writes PlayerPrefs and fires the side effects.
 */
using UnityEngine;
using Sellelio.Unity.Net.Client;
using System.Collections.Generic;
using HeroEraProto;

public class HelperDataManager : MonoSingleton<HelperDataManager>{
    //游戏设置
	bool musicOn = true;
    public bool MusicOn
    {
        get
        {
			// Assigning through the setter syncs the field with the stored value; the setter only
			// writes and notifies when the stored value differs from the field.
			MusicOn = PlayerPrefs.GetInt("Music", 1) == 1;
            return this.musicOn;
        }
        set
        {
            if (this.musicOn != value)
            {
                this.musicOn = value;
                PlayerPrefs.SetInt("Music",value==true?1:0);
				MonoSingleton<JL_MainSceneDataManage>.instance.PlayerMusic();
            }
        }
    }

    bool soundOn = true;
    public bool SoundOn
    {
        get
        {
            // Same reload-through-setter pattern as MusicOn, so a changed stored value also
            // re-mutes the audio sources and raises the event.
            SoundOn = PlayerPrefs.GetInt("Sound", 1) == 1;
            return this.soundOn;
        }
        set
        {
            if (this.soundOn != value)
            {
                this.soundOn = value;
                PlayerPrefs.SetInt("Sound",value==true?1:0);
				// PlayerPrefs is already written at this point, so the SoundOn read inside
				// OnUpdateSound returns the new value.
				OnUpdateSound();
				CSystemEventManager.Trigger(ESystemEventType.GuideMusic);
            }
        }
    }
	void OnUpdateSound()
	{
		Main.instance.CameraCtrl.ControledCamera.GetComponent<AudioSource>().mute = !this.SoundOn;
		// The UI camera's AudioSource is optional and is only touched when present; the controlled
		// camera's source is used without a check.
		if(UICamera.mainCamera.GetComponent<AudioSource>())
		{
			UICamera.mainCamera.GetComponent<AudioSource>().mute = !this.SoundOn;
		}
	}
    
	public void SetLoginPlayer(AudioSource BgAudioSource = null)
	{
		if (BgAudioSource != null)
		{			
			// Muting is the inverse of the flag: MusicOn true leaves the source audible.
			BgAudioSource.mute = !this.MusicOn;
		}		
		OnUpdateSound();
	}
	
	public  void RequestExchangeCDK(string cdkId)
	{
		ChangeCDKCtoS msg = new ChangeCDKCtoS();
		msg.cdk = cdkId;
		MonoSingleton<NetworkManager>.Instance().SendMessage(msg, 23, 1);
	}
    
    private Dictionary<int, Property> collectConfig;

    public Dictionary<int, Property> CollectConfig
    {
        get
        {
            if (collectConfig == null)
            {
                // Loaded on first access and reused afterwards; InitDicHeroMap reloads it
                // unconditionally.
                collectConfig = Config.Instance.GetTable(Config.Table.Collect);
            }
            return collectConfig;
        }
    }

    public List<int> openHeroList = new List<int>();
    private Dictionary<int, List<int[]>> dicHeroMap = new Dictionary<int, List<int[]>>();
    public Dictionary<int, List<int[]>> DicHeroMap { get { return dicHeroMap; } }
    public void InitDicHeroMap()
    {
        collectConfig = Config.Instance.GetTable(Config.Table.Collect);
        foreach (Property pro in collectConfig.Values)
        {
            // Rows with no ZoneID fall under key -1.
            int zoneId = pro.GetProperty<int>(PID.ZoneID, -1);
            // Each entry is ordered [Id, Hero, Name].
            int[] heroData = new int[3] { pro.GetProperty<int>(PID.Id),pro.GetProperty<int>(PID.Hero),pro.GetProperty<int>(PID.Name)};
            List<int[]> datas;
            // Lists are appended to and never cleared, so every call adds its rows again to any
            // existing zone list.
            if (!dicHeroMap.TryGetValue(zoneId, out datas))
            {
                datas = new List<int[]>();
                dicHeroMap[zoneId] = datas;
            }
            datas.Add(heroData);
        }
    }
    //初始化图鉴地图解锁数据
    private void InitOpenHeroMapData(ProtobufCommand comm)
    {
        if (openHeroList != null) { openHeroList.Clear(); }
        SendAllHeroTempStoC sendAllHero = (SendAllHeroTempStoC)comm.Object;
        for (int i = 0; i < sendAllHero.hero_temp.Count; i++)
        {
            openHeroList.Add(sendAllHero.hero_temp[i]);
        }
        // Sorted ascending, e.g. server ids [7, 2, 5] end up as [2, 5, 7].
        openHeroList.Sort();
    }

    protected override void Init()
    {
        InitLocalSettings();
    }
	//优先使用本地设置
	void InitLocalSettings()
	{
		int bgmvals= PlayerPrefs.GetInt("Music", 1);
		int sndvals= PlayerPrefs.GetInt("Sound", 1);
       // Any stored value other than 1 counts as off.
       MusicOn = bgmvals==1;
       SoundOn =sndvals==1;
	}
    private void SaveSoundSet()
    {
        UpdateInstallCtoS send = new UpdateInstallCtoS();
        // soundOn maps to game_music and musicOn to beijing_music; LoadSoundSet reads them back
        // the same way.
        send.game_music = this.soundOn == true ? 1 : 0;
        send.beijing_music = this.musicOn == true ? 1 : 0;
        MonoSingleton<NetworkManager>.Instance().SendMessage(send, 23, 2);
       
    }
    public void SaveLocalSettings(int bgm,int sound)
    {
			PlayerPrefs.SetInt("Music", bgm);
			PlayerPrefs.SetInt("Sound", sound);
			PlayerPrefs.Save();
			// Re-reading through the properties applies the new values to the audio sources only
			// where they changed.
			InitLocalSettings();
    }
    private void LoadSoundSet(ProtobufCommand comm)
    {
        UpdateInstallStoC updateInstall;
        updateInstall = (UpdateInstallStoC)comm.Object;
       
        MusicOn = updateInstall.beijing_music == 1;
        SoundOn = updateInstall.game_music == 1;
    }
    
}
