/*
 * Each click of this button shows or hides the setting panel, and the separate exit button quits
 * the application.
 */
using UnityEngine;
using UnityEngine.UI;

public class BtnMenu : MonoBehaviour {

    public GameObject settingPanel;
    public Button btnExit;

    void Start () {
        gameObject.GetComponent<Button>().onClick.AddListener(BtnMenuClick);
        btnExit.onClick.AddListener(ExitGame);
	}

    private void ExitGame()
    {
        Application.Quit();
    }

    private void BtnMenuClick()
    {
        // Flips the panel's active state, so two clicks return it to where it started.
        if (settingPanel.activeSelf)
        {
            settingPanel.SetActive(false);
        }
        else
        {
            settingPanel.SetActive(true);
        }
    }
}
