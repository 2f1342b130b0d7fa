/*
 * Sets up the level map. It reads the highest unlocked level from PlayerPrefs, defaulting to 1,
 * and visits 100 child buttons named "1" to "100", giving each the shared animator controller.
 * Cleared levels show their saved stars. The current level gets the "now" trigger and the
 * NowSelect marker 30 units above it. Later levels are disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelButtonManager : MonoBehaviour {
    private RectTransform nowSelect;
    public RuntimeAnimatorController anim;
    private Transform[] child = new Transform[100];
  
	void Start () {

        nowSelect = transform.FindChild("NowSelect").GetComponent<RectTransform>();
        int maxLevel = PlayerPrefs.GetInt("maxlevel", 1);
        for (int i = 0; i < 100; i++)
        {
            // Child i is named i + 1, and a missing child makes the next line throw.
            child[i] = transform.FindChild((i + 1) + "");
            Animator animator = child[i].GetComponent<Animator>();
            animator.runtimeAnimatorController = anim;
            
            // With maxlevel 3, children "1" and "2" show stars, "3" is current, and "4" to "100"
            // are disabled.
            if (i < maxLevel - 1)
            {
                // Falls back to 1 star when none is saved for that level.
                animator.SetInteger("star", PlayerPrefs.GetInt("levelstar" + (i + 1), 1));
            }
            else if(i == maxLevel - 1)
            {
                animator.SetTrigger("now");
                nowSelect.anchoredPosition3D = child[i].GetComponent<RectTransform>().anchoredPosition3D+new Vector3(0,30,0);

            }
            else if(i > maxLevel - 1)
            {
                child[i].GetComponent<Button>().enabled = false;
                animator.SetTrigger("disable");
               
            }
            
        }


        
	}

	
}
