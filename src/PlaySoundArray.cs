/*
 * Plays the clip at the given index once when DataManager.isSoundPlay is set.
 */
using UnityEngine;

public class PlaySoundArray : MonoBehaviour {
	public AudioClip[] clip;
	private AudioSource audioSource;
	// Use this for initialization
	void Awake () {
		this.audioSource = GetComponent<AudioSource> ();
	}
	
	public void Play(int index){
		if(DataManager.isSoundPlay)
			this.audioSource.PlayOneShot (clip[index]);
	}
}
