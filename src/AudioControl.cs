/*
 * Holds one shared audio controller that plays randomly pitched sound effects and toggles muting
 * of both effects and music, restoring the saved mute state at start and saving it on each toggle.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioControl : MonoBehaviour
{
    public static AudioControl instance;
    /// <summary>
    /// Music volume as first set, which unmute restores.
    /// </summary>
    private float start_music_vol;
    public AudioClip pop;
    public AudioSource source;
    public AudioSource source_music;
    /// <summary>
    /// 0 means sound on and 1 means muted; any other saved value makes press_muter leave the sound
    /// unchanged.
    /// </summary>
    private int muted;
    public Image muter;
    public Sprite muter_unmuted;
    public Sprite muter_muted;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        // Read before mute() zeroes the volume, otherwise unmute would restore 0.
        start_music_vol = source_music.volume;
        muted = PlayerPrefs.GetInt("mute");
        if(muted == 1)
        {
            mute();
        }
        source_music.Play();
    }

    public void PlayRand(AudioClip clip, float low, float high, float vol = 1)
    {
        // A zero effects volume marks the muted state, so no clip plays.
        if (source.volume == 0) return;
        source.pitch = (Random.Range(low, high));
        source.PlayOneShot(clip, vol);
    }

    public void press_muter()
    {
        if(muted == 0)
        {
            muted = 1;
            mute();
        }
        else if(muted == 1)
        {
            muted = 0;
            unmute();
        }
        PlayerPrefs.SetInt("mute", muted);
    }

    void mute()
    {
        source_music.volume = 0;
        source.volume = 0;
        muter.sprite = muter_muted;
    }

    void unmute()
    {
        source_music.volume = start_music_vol;
        source.volume = 1;
        muter.sprite = muter_unmuted;
    }
}
