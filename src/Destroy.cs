/*
 * Destroys its GameObject the given number of seconds after Start.
 */
using UnityEngine;

public class Destroy : MonoBehaviour {
	public int time;
	void Start () {
		Destroy (gameObject, time);
	}
}
