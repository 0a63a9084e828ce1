using UnityEngine;

/// <summary>
/// Plays the game's sounds, one clip a MusicName, unless the player muted them.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;
    public AudioSource source;
    public AudioClip[] clips = new AudioClip[1];

    void Awake()
    {
        Instance = this;
    }

    public void PlayAudio(MusicName music)
    {
        if (!SetManager.Instance.SoundMute)
        {
            source.PlayOneShot(clips[(int) music]);
        }
    }
}
