/*
 * Plays one-shot sound clips through the AudioSource on the same GameObject, but only while
 * DataManager.isSoundPlay is true. Each overload sets both volume and pitch before playing, so
 * settings from an earlier call never carry over.
 */
using UnityEngine;

public class SoumdPlayer : MonoBehaviour
{

    AudioSource audioSource;
    // Use this for initialization
    void Start()
    {
        this.audioSource = GetComponent<AudioSource>();
    }

    public void Play(AudioClip clip)
    {
        if (DataManager.isSoundPlay)
        {
            // The component is fetched again here, so playback works even if Play runs before
            // Start.
            this.audioSource = GetComponent<AudioSource>();
            this.audioSource.volume = 1.0F;
            this.audioSource.pitch = 1.0F;
            // PlayOneShot lets several clips overlap on the single source.
            this.audioSource.PlayOneShot(clip);
        }
    }

    public void Play(AudioClip clip, float pitch)
    {
        if (DataManager.isSoundPlay)
        {
            this.audioSource = GetComponent<AudioSource>();
            this.audioSource.volume = 1.0F;
            this.audioSource.pitch = pitch;
            this.audioSource.PlayOneShot(clip);
        }
    }

    public void PlayWithVolumn(AudioClip clip, float volumn)
    {
        if (DataManager.isSoundPlay)
        {
            this.audioSource = GetComponent<AudioSource>();
            this.audioSource.volume = volumn;
            this.audioSource.pitch = 1.0F;
            this.audioSource.PlayOneShot(clip);
        }
    }
}
