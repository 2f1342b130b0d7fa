/*
 * Shows the panel MainCtr opens before a level. SetStart displays the level name and fills up to
 * four target slots from DataManager.GetGameSetting. The start button asks MainCtr to show the
 * loading overlay. Settings 0–7 are read as four type/count pairs, and setting 9 as the step
 * count.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartPanel : MonoBehaviour {
    [SerializeField]
    private Text levelName;
    [SerializeField]
    private Text stepNum;
    [SerializeField]
    private Button btnStart;
    /// <summary>
    /// Needs at least four TaskSet entries; the first branch touches all four.
    /// </summary>
    public TaskSet[] target;

    void Start()
    {
         btnStart.onClick.AddListener(BtnStartClick);
    }

    private void BtnStartClick()
    {
         GameObject.FindGameObjectWithTag("mainctr").GetComponent<MainCtr>().ShowLoading();
    }

    public void SetStart()
    {
        levelName.text = "Level " + DataManager.level;
       
        // The pairs are (0,1), (2,3), (4,5) and (6,7); setting 8 is not used here. Level1's
        // 0,6,0,0,0,0,0,0,1,15 shows one target of type 0 with count 6 and 15 steps.
        SetTarAndStep(DataManager.GetGameSetting[0], DataManager.GetGameSetting[1],
            DataManager.GetGameSetting[2], DataManager.GetGameSetting[3], 
            DataManager.GetGameSetting[4], DataManager.GetGameSetting[5],
            DataManager.GetGameSetting[6], DataManager.GetGameSetting[7]);

    }

    public void SetTarAndStep(int type1, int num1, int type2, int num2, int type3, int num3, int type4, int num4)
    {
        stepNum.text = DataManager.GetGameSetting[9].ToString();
        // The last non-zero count decides how many slots show, and all slots before it are shown
        // whatever their counts. Level100's 7,3,3,0,0,0,2,0,1,30 has only num1 non-zero, so one
        // target shows.
        if(num4 != 0) {
            target[0].gameObject.SetActive(true);
            target[0].SetSprite(type1);
            target[0].SetTaskNum(num1);

            target[1].gameObject.SetActive(true);
            target[1].SetSprite(type2);
            target[1].SetTaskNum(num2);

            target[2].gameObject.SetActive(true);
            target[2].SetSprite(type3);
            target[2].SetTaskNum(num3);

            target[3].gameObject.SetActive(true);
            target[3].SetSprite(type4);
            target[3].SetTaskNum(num4);
        }
        else if(num3 != 0)
        {
            target[0].gameObject.SetActive(true);
            target[0].SetSprite(type1);
            target[0].SetTaskNum(num1);

            target[1].gameObject.SetActive(true);
            target[1].SetSprite(type2);
            target[1].SetTaskNum(num2);

            target[2].gameObject.SetActive(true);
            target[2].SetSprite(type3);
            target[2].SetTaskNum(num3);

            target[3].gameObject.SetActive(false);
        }
        else if(num2 != 0)
        {
            target[0].gameObject.SetActive(true);
            target[0].SetSprite(type1);
            target[0].SetTaskNum(num1);

            target[1].gameObject.SetActive(true);
            target[1].SetSprite(type2);
            target[1].SetTaskNum(num2);

            target[2].gameObject.SetActive(false);

            target[3].gameObject.SetActive(false);
        }
        else if(num1 != 0)
        {
            target[0].gameObject.SetActive(true);
            target[0].SetSprite(type1);
            target[0].SetTaskNum(num1);

            target[1].gameObject.SetActive(false);

            target[2].gameObject.SetActive(false);

            target[3].gameObject.SetActive(false);
        }
    }
}
