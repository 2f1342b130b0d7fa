/*
 * Shows the level-complete panel. On start it plays its PlaySound, shows the level name and wires
 * the continue button. That button forces a garbage collection and asks the main camera's GameCtr
 * to load the "main" scene. SetSucessType stores a star count that Set maps to an animator
 * trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class SucessPanel : MonoBehaviour {
    public Button btnContinue;
    [SerializeField]
    private Animator sucessAnim;
    public Text level;
    public Image continueText;
    private int star;

    private void Start()
    {
        GetComponent<PlaySound>().Play();
        btnContinue.onClick.AddListener(BtnContinueClick);
        level.text = "Level " + DataManager.level;
        
    }

    private void BtnContinueClick()
    {
        System.GC.Collect();
        Camera.main.GetComponent<GameCtr>().LoadScene("main");
    }

    public void SetSucessType(int starNum)
    {
        star = starNum;

        
    }

    /// <summary>
    /// 1, 2 and 3 stars fire "one", "two" and "three"; any other value fires nothing.
    /// </summary>
    private void Set()
    {
        if (star == 1)
        {
            sucessAnim.SetTrigger("one");
            
        }
        else if (star == 2)
        {
            sucessAnim.SetTrigger("two");        
        }
        else if (star == 3)
        {
            sucessAnim.SetTrigger("three");        
        }
    }
}
