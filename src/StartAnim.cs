/*
 * Plays the level-start banner that lists the level's targets. Start begins Comp, which waits 2.5
 * seconds and fires the "des" animator trigger. It then resumes the game through GameCtr on the
 * main camera, asks the guide manager for its delayed guide, and destroys the banner half a second
 * later. FadeComplete runs the same resume and destroy when the object is active. CreateTar lays
 * out the target icons.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;

public class StartAnim : MonoBehaviour
{
    public Transform brownBG;
    // Use this for initialization
    void Start ()
    {
        GetComponent<Button>().onClick.AddListener(BtnAnimClick);
        StartCoroutine(Comp());
    }

    IEnumerator Comp()
    {
        yield return new WaitForSeconds(2.5f);

        GetComponent<Animator>().SetTrigger("des");


        Camera.main.GetComponent<GameCtr>().ResumneGame();
        Camera.main.GetComponent<GameCtr>().xiaochuController.GuideManger.delyShowGuide();

        yield return new WaitForSeconds(0.5f);

        Destroy(gameObject);
       

    }
   

    public void Reset()
    {
        gameObject.SetActive(true);
    }

    void FadeComplete()
    {
        if (gameObject.activeSelf)
        {
            
            Camera.main.GetComponent<GameCtr>().ResumneGame();
            Camera.main.GetComponent<GameCtr>().xiaochuController.GuideManger.delyShowGuide();
            Destroy(gameObject);
        }
    }

    void BtnAnimClick()
    {
    }

    public void CreateTar(int type1, int num1, int type2, int num2, int type3, int num3, int type4, int num4)
    {
        // The icon count comes from the last nonzero num: a nonzero num4 gives four icons,
        // otherwise num3 gives three, and so on. Icons sit 86 units apart, starting at x 190, 230,
        // 276 or 315, which keeps the row centred near x 317. Three targets land at 230, 316 and
        // 402.
        if (num4 != 0)
        {
            createsigletar(type1, num1, 190, 0);
            createsigletar(type2, num2, 190, 1);
            createsigletar(type3, num3, 190, 2);
            createsigletar(type4, num4, 190, 3);
        }
        else if(num3 != 0)
        {
            createsigletar(type1, num1, 230, 0);
            createsigletar(type2, num2, 230, 1);
            createsigletar(type3, num3, 230, 2);
        }
        else if (num2 != 0)
        {
            createsigletar(type1, num1, 276, 0);
            createsigletar(type2, num2, 276, 1);
        }
        else if(num1 != 0)
        {
            createsigletar(type1, num1, 315, 0);
        }
    }

    void createsigletar(int type, int num, int orX, int index)
    {
        GameObject obj = Instantiate(Resources.Load("Prefabs/StartTar")) as GameObject;
        // Parents without keeping the world position, so the anchored position below is in
        // brownBG's space; y is fixed at -111.
        obj.GetComponent<RectTransform>().SetParent(brownBG, false);
        obj.name = "Tar"+ index;
        obj.GetComponent<RectTransform>().SetSiblingIndex(40);
        obj.GetComponent<RectTransform>().anchoredPosition = new Vector2(orX + 86 * index, -111);
        obj.GetComponent<TaskSet>().SetSprite(type);
        obj.GetComponent<TaskSet>().SetTaskNum(num);
    }

}
