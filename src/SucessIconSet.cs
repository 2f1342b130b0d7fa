using UnityEngine;

/// <summary>
/// This class adds no behaviour to the object it is on.
/// </summary>
public class SucessIconSet : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
	
	}
}
