using UnityEngine;

public class MinGold : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
	
	}

    /// <summary>
    /// Hides this object; PropsManager shows it again each time gold is spent.
    /// </summary>
    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
