/*
 * Runs the loading screen. It moves itself to the end of its siblings and shows one tip, rotating
 * through the list by a saved index. It then starts loading DataManager.scenename asynchronously
 * and animates the "Loading" dots every 0.3 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour {
    private string[] aboutText;
    public Text labAbout;
    public Text loadingText;
    private float loadingTime;
    private int dotStep;

	void Start () {
        // As the last sibling it draws above the other UI under the same parent.
        this.transform.SetAsLastSibling();
        aboutText = new string[9] {
            "click add gold button get more gold",
            "click add gold button get more gold",
            "try different pet skills",
            "click add gold button get more gold",
            "click add gold button get more gold",
            "use of props to sucess",
            "share to get more rewards",
            "the spread skill can change bricks color",
            "select pet skill before start"
        };

        // The saved index advances by one on each load, even without a label, and wraps to 0 after
        // the ninth tip, e.g. 8 becomes 0.
        int index = PlayerPrefs.GetInt("tipindex", 0);
        if(null != labAbout)
        {
            labAbout.text = aboutText[index];
        }

        index++;
        if(index == aboutText.Length)
        {
            index = 0;
        }
        PlayerPrefs.SetInt("tipindex", index);

        SceneManager.LoadSceneAsync(DataManager.scenename);
	}
    private void FixedUpdate()
    {
        loadingTime += Time.fixedDeltaTime;

        // Each 0.3-second tick resets the timer and advances dotStep by one.
        if (loadingTime > 0.3f)
        {
            loadingTime = 0;
            
            // dotStep / 3 gives phase 0 for steps 0–2, 1 for 3–5 and 2 for 6–8. From step 9 on no
            // branch matches, so the text stays "Loading...".
            int phase = dotStep / 3;
            
            if(phase == 0)
            {
                loadingText.text = "Loading." ;
            }
            else if(phase == 1)
            {
                loadingText.text = "Loading..";
            }
            else if(phase == 2)
            {
                loadingText.text = "Loading...";
            }
            dotStep++;
        }
    }

}
