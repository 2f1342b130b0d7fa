/*
 * Binds two toggles, whose on state means sound or music off, to PlayerPrefs, the shared sound
 * flag and the tagged music player.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
public class SetSound : MonoBehaviour {
	
	public Toggle btnSoundOff;
	public Toggle btnMusicOff;
	private int music;
	private int sound;
	
	// Use this for initialization
	void Start ()
	{ 
		btnSoundOff.onValueChanged.AddListener (SoundChange);
		btnMusicOff.onValueChanged.AddListener (MusicChange);
		
		music = PlayerPrefs.GetInt ("music", 1);
		sound = PlayerPrefs.GetInt ("sound", 1);
		
		// Listeners are added first, so setting isOn from saved values fires them when the state
		// changes and reapplies the saved setting.
		btnMusicOff.isOn = !(music == 1);
		btnSoundOff.isOn = !(sound == 1);
	}
	
	void MusicChange (bool musicOff)
	{
		if (musicOff) {    
			// Needs an object tagged "music" with a MusicPlay component in the scene.
			GameObject.FindGameObjectWithTag("music").GetComponent<MusicPlay>().StopMusic();
			PlayerPrefs.SetInt("music",0);
		} else {
			GameObject.FindGameObjectWithTag("music").GetComponent<MusicPlay>().PlayMusic();
			PlayerPrefs.SetInt("music",1);
		}
	}    
	void SoundChange (bool soundOff)
	{  
		if (soundOff) {
			// PlaySound and PlaySoundArray read this flag on every play.
			DataManager.isSoundPlay = false;
			PlayerPrefs.SetInt("sound",0);
		} else {
			DataManager.isSoundPlay = true;
			PlayerPrefs.SetInt("sound",1);
		}
	}
}
