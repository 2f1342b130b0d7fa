/*
 * Scales the background uniformly by the screen's aspect ratio relative to a fixed ratio.
 */
using UnityEngine;

public class GameBg : MonoBehaviour {

	// Use this for initialization
	void Start () {

		float width = Screen.width;
		float height = Screen.height;
		float scale = width / height / 0.5633803F;
		transform.localScale = new Vector3 (scale, scale, 1F);
	}

}
