/*
 * Confirm dialog that trades 50 gold for 5 energy when at least 50 gold is held. Otherwise it
 * shows MainCtr's not-enough-gold notice. The panel closes in both cases.
 */
using UnityEngine;
using UnityEngine.UI;

public class EneryPanel : MonoBehaviour {
    public Button btnConfirm;
	void Start () {
        btnConfirm.onClick.AddListener(BtnConfirmClick);
	}

    private void BtnConfirmClick()
    {
        // Exactly 50 gold is enough, leaving 0 after the purchase.
        if (DataManager.GetGold() >= 50)
        {
            DataManager.AddGold(-50);
            DataManager.AddEnery(5);
            gameObject.SetActive(false);
        }
        else
        {
            GameObject.FindGameObjectWithTag("mainctr").GetComponent<MainCtr>().ShowGoldNotEnough();
            gameObject.SetActive(false);
        }
    }
}
