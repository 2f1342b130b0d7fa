/*
 * Shows and regenerates energy. Each fixed step it refreshes the "now/max" label. While energy is
 * below the maximum, it counts DataManager.leftSeconds down. When the count reaches zero, it adds
 * one energy, resets the timer to RECOVYTIME and shows the time left. At full energy the timer
 * label is hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnerySet : MonoBehaviour {
    public Text labRecovyTime;
    public Text labEneryNum;
    
    public void SetLabRecovyTime(string text)
    {
        labRecovyTime.text = text;
    }

    public void SetEneryNum(string text)
    {
        labEneryNum.text = text;
    }

    public void ShowRecovyTime()
    {
        // Only changes the active state when it differs, so repeated calls each frame are cheap.
        if(!labRecovyTime.gameObject.activeSelf)
        {
            labRecovyTime.gameObject.SetActive(true);
        }
    }

    public void HideRecovyTime()
    {
        if(labRecovyTime.gameObject.activeSelf)
        {
            labRecovyTime.gameObject.SetActive(false);
        }
    }

    private void FixedUpdate()
    {
         // Rewrites the label only when the text changes, e.g. from "3/5" to "4/5".
         if(labEneryNum.text != DataManager.nowEnery.ToString() + "/"+ DataManager.maxEnery.ToString())
         {
             labEneryNum.text = DataManager.nowEnery.ToString() + "/" +DataManager.maxEnery.ToString();
         }
         if(DataManager.nowEnery < DataManager.maxEnery)
         {
             // The countdown runs only while energy is below the maximum, so it pauses at full
             // energy.
             DataManager.leftSeconds -= Time.fixedDeltaTime;
             if(DataManager.leftSeconds <= 0)
             {
                 DataManager.AddEnery(1);
                 DataManager.leftSeconds = DataManager.RECOVYTIME;
             }
             // Ceil rounds up, so 4.2 seconds left is passed as 5 and the shown value never
             // reaches 0 before the refill.
             SetLabRecovyTime(DataManager.SecondsToString((int)Mathf.Ceil(DataManager.leftSeconds)));
             ShowRecovyTime();
         }
         else
         {
             HideRecovyTime();
         }
    }
}
