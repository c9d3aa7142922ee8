/*
 * Keeps the effects and music switches as statics holding 1 (on) or 0 (off). On Start it loads
 * them from PlayerPrefs, or writes the default of 1 when a key is absent, then applies the music
 * setting through PlaySound. That step needs PlaySound.Awake to have set audioEffect first.
 */
using UnityEngine;


public class MyAudioSettings : MonoBehaviour
{

    public static int background = 1;
    public static int soundEffects = 1;

    void Start()
    {
        if (PlayerPrefs.HasKey("SFX"))
        {
            soundEffects = PlayerPrefs.GetInt("SFX");
        }
        else
        {
            PlayerPrefs.SetInt("SFX", soundEffects);
        }

        if (PlayerPrefs.HasKey("BackgroundSound"))
        {
            background = PlayerPrefs.GetInt("BackgroundSound");
        }
        else
        {
            PlayerPrefs.SetInt("BackgroundSound", background);
        }

        PlaySound.BgMusicCheck();
        PlaySound.audioEffect.mute = false;
    }

    /// <summary>
    /// Saves the flipped value, updates the static and returns the stored value. Example: from 1 it
    /// writes and returns 0.
    /// </summary>
    public static int ToggleSaveSoundEffectsSettings()
    {
        PlayerPrefs.SetInt("SFX", 1 - soundEffects);
        PlayerPrefs.Save();
        soundEffects = 1 - soundEffects;
        return PlayerPrefs.GetInt("SFX");
    }

    public static int ToggleSaveBackgroundSoundSettings()
    {
        PlayerPrefs.SetInt("BackgroundSound", 1 - background);
        PlayerPrefs.Save();
        background = 1 - background;
        return PlayerPrefs.GetInt("BackgroundSound");
    }


}
