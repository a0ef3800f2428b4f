/*
 * Sound settings window with one toggle button each for music and sound. Each button shows an ON
 * or an OFF child. A click flips the matching HelperDataManager property, which stores and applies
 * the setting, then shows the child for the new state. Opening the window re-reads both settings
 * so the buttons match values that may have changed while it was closed.
 */
using UnityEngine;

public class UISound : UIWin
{
    private GameObject musicOff, soundOff, musicOn, soundOn;

    /// <summary>
    /// Exactly one of the two children is active: true shows ON and hides OFF.
    /// </summary>
    private void TurnOnOffMusic(bool isTurnOn)
    {
        musicOn.SetActive(isTurnOn);
        musicOff.SetActive(!isTurnOn);
    }

    private void TurnOnOffSound(bool isTurnOn)
    {
        soundOn.SetActive(isTurnOn);
        soundOff.SetActive(!isTurnOn);
    }
    
    protected override void OnInit()
    {
		
        base.OnInit();
        
		Transform tranMusic = transform.FindChild("btnMusic");
		Transform tranSound = transform.FindChild("btnSound");
		
        musicOff = tranMusic.FindChild("OFF").gameObject;
        soundOff = tranSound.FindChild("OFF").gameObject;
        musicOn = tranMusic.FindChild("ON").gameObject;
        soundOn = tranSound.FindChild("ON").gameObject;

        GameObject btnClose = transform.FindChild("Close").gameObject;
        

        UIEventListener.Get(btnClose).onClick = (go) =>
        {
            UIManager.Instance().CloseWindow(this.ID);
        };
        UIEventListener.Get(tranMusic.gameObject).onClick = (obj) =>
        {
            // The current value is read before flipping, so the display is driven by the negated
            // old value and not by a second read.
            bool status = MonoSingleton<HelperDataManager>.Instance().MusicOn;
            MonoSingleton<HelperDataManager>.Instance().MusicOn = !status;
            TurnOnOffMusic(!status);
        };
        UIEventListener.Get(tranSound.gameObject).onClick = (obj) =>
        {
            bool status = MonoSingleton<HelperDataManager>.Instance().SoundOn;
            MonoSingleton<HelperDataManager>.Instance().SoundOn = !status;
            TurnOnOffSound(!status);
        };
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);

        // Runs on every open, unlike OnInit, so the shown state follows settings changed
        // elsewhere, for example by LoadSoundSet.
        bool isMusicOn = MonoSingleton<HelperDataManager>.Instance().MusicOn;
        bool isSoundOn = MonoSingleton<HelperDataManager>.Instance().SoundOn;
        TurnOnOffMusic(isMusicOn);
        TurnOnOffSound(isSoundOn);
    }

   

   
}
