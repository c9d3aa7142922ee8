/*
 * Keeps the music AudioSource in a static field and plays or pauses it according to
 * MyAudioSettings.background. Each one-shot effect here plays only when
 * MyAudioSettings.soundEffects is 1. Awake must assign audioEffect before calling BgMusicCheck, or
 * the static calls have no source. OnEnable reapplies the setting whenever the object is
 * re-enabled.
 */
using UnityEngine;

public class PlaySound : MonoBehaviour
{


    public static AudioSource audioEffect;

    public AudioClip CrowdSound;
    public AudioClip GameplaySound;

    static int deathSoundIndex = 1;

    public static PlaySound instance;
    void Awake()
    {
        audioEffect = transform.gameObject.audio;
        BgMusicCheck();
        instance = this;
    }

    void OnEnable()
    {
        BgMusicCheck();
    }


    public static void PlayEffect(AudioSource audioSrc, AudioClip clip, float volume = 1)
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            audioSrc.PlayOneShot(clip, volume);
        }

    }

    public void PlayCrowdSound()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            // Inside this check soundEffects equals 1, so passing it as the volume plays at full
            // volume.
            AudioSource.PlayClipAtPoint(CrowdSound, transform.position, MyAudioSettings.soundEffects);
        }
    }



    public void PlayCrashSound()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            AudioSource.PlayClipAtPoint(CrowdSound, transform.position, MyAudioSettings.soundEffects);
        }

    }
    public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1)
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            AudioSource.PlayClipAtPoint(clip, position, volume);
        }
    }

    public static void BgMusicCheck()
    {
        if (MyAudioSettings.background == 1)
        {
            audioEffect.Play();
        }
        else
        {
            audioEffect.Pause();
        }
    }

    /// <summary>
    /// Pauses whatever the setting is; a later BgMusicCheck resumes the music if background is 1.
    /// </summary>
    public static void PauseBgMusic()
    {
        audioEffect.Pause();
    }



}
