/*
 * Runs the failure panel. Start plays a sound, finds GameCtr on the main camera and wires the two
 * buttons, one to reload the level and one to load the "main" scene. ShowFail adds 2 gold, plays
 * the sound again and moves the panel to anchored position (0, 0) so it comes into view.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Failed : MonoBehaviour
{
    public Button btnFail;
    public Button rePlay;


    public GameObject gold;

    public Image replayText;
    GameCtr gameCtr;

    public Text tellText;
	// Use this for initialization
	void Start ()
    {
        GetComponent<PlaySound>().Play();
        gameCtr = Camera.main.GetComponent<GameCtr>();
        btnFail.onClick.AddListener(BtnFailClick);
        rePlay.onClick.AddListener(BtnReplayClick);
	}

    private void BtnReplayClick()
    {
        gameCtr.ReLoad();       
    }

    private void BtnFailClick()
    {
        gameCtr.LoadScene("main");
    }

    public void ShowFail()
    {
        int failnum = PlayerPrefs.GetInt("failnum", 0);
        failnum++;
        DataManager.AddGold(2);

        GetComponent<PlaySound>().Play();
        GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
    }
}
