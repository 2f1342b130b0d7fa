/*
 * Each click adds 2 gold through DataManager and then calls its inner-ads display.
 */
using UnityEngine;
using UnityEngine.UI;

public class BtnAddGold : MonoBehaviour {
	void Start () {
        gameObject.GetComponent<Button>().onClick.AddListener(BtnAddGoldClick);
	}

    private void BtnAddGoldClick()
    {
        DataManager.AddGold(2);
        DataManager.ShowInnerAds();
    }
}
