using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class adds no behaviour to the object it is on.
/// </summary>
public class ChangeColorDlg : MonoBehaviour
{
   
	// Use this for initialization
	void Start ()
    {
	
	}

	// Update is called once per frame
	void Update ()
    {

	}
}
