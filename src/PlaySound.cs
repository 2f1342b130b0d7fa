/*
 * Plays its clip once per Play call unless DataManager.isSoundPlay is off.
 */
using UnityEngine;
[RequireComponent(typeof(AudioSource))]
public class PlaySound : MonoBehaviour {

	public AudioClip clip;
	private AudioSource audioSource;
	// Use this for initialization
	void Start () {
		// Play depends on Start having run first to set this.
		this.audioSource = GetComponent<AudioSource> ();
	}

	public void Play(){
		if(DataManager.isSoundPlay)
			this.audioSource.PlayOneShot (clip);
	}
}
