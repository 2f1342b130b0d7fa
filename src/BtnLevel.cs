/*
 * Sets up a level-select button. Its child Text shows the GameObject's name. On click, that name
 * becomes the current level, and all the level's grids and settings are loaded into DataManager
 * through GetMapData. It then asks the tagged MainCtr to open the start panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class BtnLevel : MonoBehaviour {
	void Start () {
        gameObject.GetComponent<Button>().onClick.AddListener(BtnLevelClick);
        this.transform.FindChild("Text").GetComponent<Text>().text = gameObject.name;
	}

    private void BtnLevelClick()
    {
        // Loading later reads scenename to choose which scene to load asynchronously.
        DataManager.scenename = "game";
        DataManager.level = gameObject.name;
        // GetMapData builds the class named "Level" plus this name, so a button named "10" reads
        // Level10.
        GetMapData getData = new GetMapData(DataManager.level);
        DataManager.GetTitleArray = getData.GetTitleArray();
        DataManager.GetVTitleArray = getData.GetVTitleArray();
        DataManager.GetHTitleArray = getData.GetHTitleArray();
        DataManager.GetTitleSkill = getData.GetTitleSkill();
        DataManager.GetTitleTop = getData.GetTitleTop();
        DataManager.GetGameSetting = getData.GetGameSetting();
        DataManager.GetStarAndAttri = getData.GetStarAndAttri();

        GameObject.FindGameObjectWithTag("mainctr").GetComponent<MainCtr>().ShowStartPanel();
    }

}
