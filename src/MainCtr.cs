/*
 * Controls the main scene; other UI scripts find it through the "mainctr" tag. Awake initialises
 * ads once per run through DataManager's static flag and shows the banner. Start restores the map
 * scroll position and loads gold, energy and maximum energy. The Show methods open the start
 * panel, the energy panel, the loading overlay and a two-second not-enough-gold notice.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class MainCtr : MonoBehaviour
{
    [SerializeField]
    private GameObject selectPet;
    [SerializeField]
    private GameObject eneryPanel;
    [SerializeField]
    private Text notEnough;
    [SerializeField]
    private RectTransform bgContent;
    
    void Awake()
    {
        // The flag lives on DataManager, so reloading this scene skips the ad setup.
        if (!DataManager.hasInitAds)
        {
            DataManager.hasInitAds = true;
            DataManager.InitAds();
        }

        DataManager.ShowBanner();
    }
    
	void Start ()
    {
        StartCoroutine(HideBanner());
        // Restores the vertical scroll saved by ShowLoading; on the first run it is 0.
        bgContent.anchoredPosition3D = new Vector3(0, PlayerPrefs.GetFloat("bgcontent", 0), 0);
        // Adding 0 gold and 0 energy loads the saved values: the gold label and nowEnery.
        DataManager.AddGold(0);
        DataManager.AddEnery(0);
        // Uses 5 when no maximum has been saved.
        DataManager.maxEnery = PlayerPrefs.GetInt("maxenery", 5);
        transform.FindChild("Setting").gameObject.SetActive(false);
    }

    /// <summary>
    /// Only waits two seconds; nothing runs after the wait.
    /// </summary>
    IEnumerator HideBanner()
    {
      
        yield return new WaitForSeconds(2);
    }
	
    public void ShowLoading()
    {
        // Stores the scroll position so the next Start can put the map back.
        PlayerPrefs.SetFloat("bgcontent", bgContent.anchoredPosition.y);
        // Instantiates the Resources prefab and parents it here at the origin with unit scale.
        GameObject go = (GameObject)Instantiate(Resources.Load("Prefabs/Loading"));
        RectTransform rectTransform = go.GetComponent<RectTransform>();
        rectTransform.SetParent(this.transform);
        rectTransform.anchoredPosition3D = new Vector3(0, 0, 0);
        rectTransform.localScale = new Vector3(1, 1, 1);
    }

    public void ShowStartPanel()
    {
        selectPet.SetActive(true);
        // Activating first lets StartPanel fill its texts and targets on a visible object.
        selectPet.GetComponent<StartPanel>().SetStart();
        
    }

    public void ShowEneryPanel()
    {
        eneryPanel.SetActive(true);
    }

    public void ShowGoldNotEnough()
    {
        notEnough.gameObject.SetActive(true);
        // Repeated calls start overlapping coroutines, and the first to finish hides the notice.
        StartCoroutine(hideNotEnough());
    }

    IEnumerator hideNotEnough()
    {
        yield return new WaitForSeconds(2f);
        notEnough.gameObject.SetActive(false);
    }
}
