/*
 * Removes the whole object when its child "Dlg" button is clicked; Update is empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetInGuid : MonoBehaviour {

	void Start () {
        this.transform.FindChild("Dlg").GetComponent<Button>().onClick.AddListener(BtnDlgClick);
	}

    private void BtnDlgClick()
    {
        Destroy(gameObject);
    }
	
	private void Update () {
        
	}

}
