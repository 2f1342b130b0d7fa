/*
 * Button that destroys its own GameObject when clicked, so it vanishes after one tap.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveMapHand : MonoBehaviour {

    void Start () {
        gameObject.GetComponent<Button>().onClick.AddListener(BtnHandClick);
    }

    private void BtnHandClick()
    {
        Destroy(gameObject);
    }
}
