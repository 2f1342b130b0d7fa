/*
 * Plays one music clip on a required AudioSource at start when the "music" setting is 1, which is
 * the default.
 */
using UnityEngine;
using UnityEngine.UI;
[RequireComponent(typeof(AudioSource))]
public class MusicPlay : MonoBehaviour
{

	public AudioClip clip;
	private AudioSource audioSource;

	void Awake ()
	{
		// Cached in Awake so that Start and the public methods can use it.
		this.audioSource = GetComponent<AudioSource> ();
	}
			
	void Start ()
	{
		audioSource.clip = clip;
		if (PlayerPrefs.GetInt ("music", 1) == 1) {
			audioSource.Play ();
		}
	}
	public void StopMusic(){
		audioSource.Pause ();
	}
	public void PlayMusic(){
		audioSource.Play ();
	}
}
