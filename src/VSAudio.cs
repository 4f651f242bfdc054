using UnityEngine;

/// <summary>
/// Plays the game's music, looped, and its sounds, once each. Volumes run from 0 to 100.
/// </summary>
public class VSAudio : MonoBehaviour
{
    private static VSAudio _instance;

    public AudioClip[] musics;
    // Indexed by the sound ids that the screens pass to NorriliaPlaySound.
    public AudioClip[] sounds;

    private AudioSource _music;
    private AudioSource _sounds;

    public static VSAudio instance
    {
        get { return _instance; }
    }

    void Awake()
    {
        if (_instance != null)
        {
            Destroy(this);
            return;
        }

        _instance = this;
        _music = gameObject.AddComponent<AudioSource>();
        _sounds = gameObject.AddComponent<AudioSource>();
    }

    public void NorriliaLoadMusic(string name)
    {
        foreach (AudioClip clip in musics)
        {
            if (clip.name == name)
            {
                _music.clip = clip;
            }
        }
    }

    public void NorriliaVolumeMusic(int volume)
    {
        _music.volume = volume / 100f;
    }

    public void NorriliaPlayMusic()
    {
        _music.loop = true;
        _music.Play();
    }

    /// <summary>
    /// Plays sound id once at volume, scaled by NorriliaVolumeSounds. Every caller passes 160 and
    /// 240 for x and y, which are not read.
    /// </summary>
    public void NorriliaPlaySound(int id, float x, float y, int volume)
    {
        _sounds.PlayOneShot(sounds[id], volume / 100f);
    }

    public void NorriliaVolumeSounds(int volume)
    {
        _sounds.volume = volume / 100f;
    }
}
