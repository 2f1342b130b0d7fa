/*
 * Runs the in-level prop bar: four prop buttons, a help button, a gold counter and a five-colour
 * picker. Awake looks up the child buttons by name and shows each prop's count. A prop click
 * checks that the player can pay, tells the elimination controller's prop manager which prop is
 * armed, sets checkIndex and highlights that button behind a full-screen mask. PropsEnd then
 * restores the buttons and charges the prop through MinProp, while tapping the mask cancels the
 * selection. Each charge takes a level-granted count first, then a stored count, then 50 gold.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;
using Assets.Scripts.Xiaochu;

public class PropsManager : MonoBehaviour
{
    /// <summary>
    /// Gold label; it is filled from the saved total in Awake and rolled down by NumUpdate when a
    /// prop is paid for with gold.
    /// </summary>
    [SerializeField]
    private Text goldNum;
    private Button btnAddGold;
	private Button btnWhat;
    private Button btnHammer;
    private Text hammerNum;
    private GameObject hammerGold;
    private Button btnBrush;
    private Text brushNum;
    private GameObject brushGold;
    private Button btnWand;//魔法棒
    private Text wandNum;
    private GameObject wandGold;
    private Button btnChange;
    private Text changeNum;
    private GameObject changeGold;

    public Button btnChangePurple;  //蘑菇
    public Button btnChangeRed;     //草莓
    public Button btnChangeGreen;   //树叶
    public Button btnChangeBlue;    //水滴
    public Button btnChangeYellow;    //花

    /// <summary>
    /// Arrow and panel of the colour picker. ShowChangeColor shows and places both, HideChangeColor
    /// hides both, and getchangeObjArrowActive reports the arrow's state.
    /// </summary>
    [SerializeField]
    private GameObject changeObjArrow;
    [SerializeField]
    private GameObject change;

    //这个东西不需要序列化，直接public
    [HideInInspector]
    public GameCtr gameCtr;

    /// <summary>
    /// Full-screen blocker shown while a prop is selected; a tap on it cancels through
    /// BtnEventMaskClick.
    /// </summary>
    private GameObject eventMask;

    public Sprite btnUp;
    public Sprite btnDown;

    /// <summary>
    /// Button objects indexed to match checkIndex: 0 help, 1 hammer, 2 brush, 3 wand, 4 colour
    /// change. PropsClick and RecovyButton rely on this order.
    /// </summary>
    private List<GameObject> btnProps;

    /// <summary>
    /// Counts granted for the current level. They are spent before stored props or gold, and
    /// SetNeed shows them in yellow.
    /// </summary>
    private int levelhammernum = 0;
    private int levelbrushnum = 0;
    private int levelwandnum = 0;
    private int levelchangenum = 0;

    [SerializeField]
    private GameObject propHelp;

    [SerializeField]
    private Button btnHelpClose;

    public GameObject minGold;

    /// <summary>
    /// Index into btnProps of the selected button. MinProp uses it to decide which prop to charge.
    /// </summary>
    private int checkIndex;

    /// <summary>
    /// Each button group is looked up before its SetNeed call, because SetNeed writes to that
    /// button's Num text and Bg object. A missing child name ends in a null reference here.
    /// </summary>
    private void Awake()
    { 
        goldNum.text = DataManager.GetGold().ToString();

        eventMask = transform.FindChild("EventMask").gameObject;
        btnWhat = transform.FindChild("BtnWhat").GetComponent<Button>();
        btnWhat.onClick.AddListener(BtnWhatClick);
        btnHammer = transform.FindChild("BtnHammer").GetComponent<Button>();
        hammerNum = btnHammer.transform.FindChild("Num").GetComponent<Text>();
        hammerGold = btnHammer.transform.FindChild("Bg").gameObject;
        btnHammer.onClick.AddListener(BtnHammerClick);
        SetNeed("hammer");

        btnBrush = transform.FindChild("BtnBrush").GetComponent<Button>();
        brushNum = btnBrush.transform.FindChild("Num").GetComponent<Text>();
        brushGold = btnBrush.transform.FindChild("Bg").gameObject;
        btnBrush.onClick.AddListener(BtnBrushClick);
        SetNeed("brush");

        btnWand = transform.FindChild("BtnWand").GetComponent<Button>();
        wandNum = btnWand.transform.FindChild("Num").GetComponent<Text>();
        wandGold = btnWand.transform.FindChild("Bg").gameObject;
        btnWand.onClick.AddListener(BtnWandClick);
        SetNeed("magic");

        btnChange = transform.FindChild("BtnChange").GetComponent<Button>();
        changeNum = btnChange.transform.FindChild("Num").GetComponent<Text>();
        changeGold = btnChange.transform.FindChild("Bg").gameObject;
        btnChange.onClick.AddListener(BtnChangeClick);
        SetNeed("forceSwap");

        btnAddGold = transform.FindChild("GoldIcon").GetComponent<Button>();         
        btnAddGold.onClick.AddListener(BtnAddGoldClick);

        btnChangePurple.onClick.AddListener(BtnChangePurpleClick);
        btnChangeRed.onClick.AddListener(BtnChangeRedClick);
        btnChangeGreen.onClick.AddListener(BtnChangeGreenClick);
        btnChangeBlue.onClick.AddListener(BtnChangeBlueClick);
        btnChangeYellow.onClick.AddListener(BtnChangeYellowClick);

        btnProps = new List<GameObject>();
        btnProps.Add(btnWhat.gameObject);
        btnProps.Add(btnHammer.gameObject);
        btnProps.Add(btnBrush.gameObject);
        btnProps.Add(btnWand.gameObject);
        btnProps.Add(btnChange.gameObject);

        // Closing the help panel runs the same teardown as tapping the mask.
        btnHelpClose.onClick.AddListener(BtnEventMaskClick);
    }

    private void BtnAddGoldClick()
    {
        ShowBuyGold();
    }
	// Use this for initialization
	void Start () {
        float width = Screen.width;
        float height = Screen.height;

        // Height-to-width ratio measured against 1.775, close to a 16:9 portrait screen. For
        // 1080x1920 it is about 1.0016, and the scale below is about 1.002. For 1536x2048 it is
        // 0.7512, and 0.7512 - 0.2488 / 2 gives about 0.627, so squarer screens shrink the bar by
        // one and a half times their shortfall from the reference.
        float scaleX = height / width / 1.775f;

        GetComponent<RectTransform>().localScale = new Vector3(scaleX - (1 - scaleX) / 2, scaleX - (1 - scaleX) / 2, 1);
        // The mask listener is attached and the mask hidden here, so it stays out of the way until
        // PropsClick shows it.
        eventMask.GetComponent<Button>().onClick.AddListener(BtnEventMaskClick);
        eventMask.SetActive(false);
        
    }

    /// <summary>
    /// Cancels any pending prop. It hides the picker, sets the prop type back to none, restores the
    /// buttons, and hides the help panel and the mask; it does not call MinProp.
    /// </summary>
    private void BtnEventMaskClick()
    {
        HideChangeColor();
        gameCtr.xiaochuController.getDaojuManager().setDaojuType(DaojuType.none);
        RecovyButton();
        propHelp.SetActive(false);
        eventMask.SetActive(false);
    }

    /// <summary>
    /// Called once a prop has taken effect. RecovyButton runs before MinProp, and both read
    /// checkIndex, which stays set until the next selection.
    /// </summary>
    public void PropsEnd()
    {
        RecovyButton();
        MinProp();
        eventMask.SetActive(false);
    }

    private void BtnChangeClick()
    {
        UseChange();
    }

    private void BtnWandClick()
    {
        UseWand();
    }

    private void BtnBrushClick()
    {
        UseBrush();
    }

    /// <summary>
    /// Applies the chosen colour, then runs the mask teardown, which hides the picker and resets
    /// the prop type to none.
    /// </summary>
    private void BtnChangeYellowClick()
    {
        gameCtr.xiaochuController.getDaojuManager().changeColor(DataManager.TiledType.Flower);
        BtnEventMaskClick();
    }

    private void BtnChangeBlueClick()
    {
        gameCtr.xiaochuController.getDaojuManager().changeColor(DataManager.TiledType.Water);
        BtnEventMaskClick();
    }

    private void BtnChangeGreenClick()
    {
        gameCtr.xiaochuController.getDaojuManager().changeColor(DataManager.TiledType.Leave);
        BtnEventMaskClick();
    }

    private void BtnChangeRedClick()
    {
        gameCtr.xiaochuController.getDaojuManager().changeColor(DataManager.TiledType.Strawberry);
        BtnEventMaskClick();
    }

    private void BtnChangePurpleClick()
    {
        gameCtr.xiaochuController.getDaojuManager().changeColor(DataManager.TiledType.Mush);
        BtnEventMaskClick();
    }

    /// <summary>
    /// Moves the arrow to the world position pos, then places the panel relative to the arrow's
    /// resulting anchored position. The panel goes 63 units up, and -455.3 * 0.17, about -77.4
    /// units, sideways per world unit of the arrow's x. An arrow at world x 2 puts the panel about
    /// 154.8 units to its left.
    /// </summary>
    public void ShowChangeColor(Vector3 pos)
    {
        changeObjArrow.SetActive(true);
        change.SetActive(true);
        changeObjArrow.transform.position = pos;
        Vector2 arrowPos = changeObjArrow.GetComponent<RectTransform>().anchoredPosition;
        RectTransform bgRect = change.GetComponent<RectTransform>();
        bgRect.anchoredPosition = arrowPos + new Vector2(-455.3f * changeObjArrow.transform.position.x * 0.17f, 63);
    }

    private void HideChangeColor()
    {
        changeObjArrow.SetActive(false);
        change.SetActive(false);
    } 

    private void BtnHammerClick()
    {
        UseHammer();
    }

	private void BtnWhatClick()
    {
        // BtnEventMaskClick runs first, so any earlier selection is cleared and its tween killed
        // before checkIndex moves to 0.
        BtnEventMaskClick();
        checkIndex = 0;
        PropsClick(btnWhat.gameObject);
        propHelp.SetActive(true);
    }

    /// <summary>
    /// The pulse tween goes on button, while the sprite and dimming follow checkIndex, so callers
    /// set checkIndex to the index of button first. The tween yoyos to scale 1.2 for 100 loops
    /// under the id "checked" so RecovyButton can stop it. Unselected buttons and their Image child
    /// are greyed to 0.75 and 0.85.
    /// </summary>
    private void PropsClick(GameObject button)
    {
        HideChangeColor();
        for(int i = 0; i < btnProps.Count; i++)
        {
            if(i == checkIndex)
            {
                button.GetComponent<RectTransform>().DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.8f).SetLoops(100, LoopType.Yoyo).SetId("checked");
                btnProps[i].GetComponent<Image>().sprite = btnDown;
            }
            else
            {
                    btnProps[i].GetComponent<Image>().color= new Color(0.75f, 0.75f, 0.75f);
                    btnProps[i].transform.FindChild("Image").GetComponentInChildren<Image>().color = new Color(0.85f, 0.85f, 0.85f);
            }
        }
        eventMask.SetActive(true);
    }

    /// <summary>
    /// Completes and kills every tween with the id "checked", then undoes PropsClick: the selected
    /// button gets the up sprite back and the rest return to white.
    /// </summary>
    private void RecovyButton()
    {
        DOTween.Kill("checked", true);
        for (int i = 0; i < btnProps.Count; i++)
        {
            if (i == checkIndex)
            {
                btnProps[i].GetComponent<Image>().sprite = btnUp;
            }
            else
            {
                    btnProps[i].GetComponent<Image>().color= new Color(1f, 1f, 1f);
                    btnProps[i].transform.FindChild("Image").GetComponentInChildren<Image>().color = new Color(1f, 1f, 1f);
            }
        }
    }

    public bool getchangeObjArrowActive()
    {
        return changeObjArrow.activeSelf;
    }

    /// <summary>
    /// A negative num lowers the level count. The label is redrawn either way.
    /// </summary>
    public void AddHammerNum(int num)
    {
        levelhammernum += num;
        SetNeed("hammer");
    }

    public void AddBrushNum(int num)
    {
        levelbrushnum += num;
        SetNeed("brush");
    }

    public void AddWandNum(int num)
    {
        levelwandnum += num;
        SetNeed("magic");
    }

    public void AddChangeNum(int num)
    {
        levelchangenum += num;
        SetNeed("forceSwap");
    }

    /// <summary>
    /// Picks what a prop button shows for key. A level count above zero shows in yellow; otherwise
    /// a stored count from DataManager above zero shows in white; otherwise the number is hidden
    /// and the gold badge appears. For example, a level count of 0 and a stored count of 3 show a
    /// white 3. Keys other than the four prop keys change nothing.
    /// </summary>
    private void SetNeed(string key)
    {
        int num = DataManager.GetPropNum(key);

        if (key == "hammer")
        {
            if (levelhammernum > 0)
            {
                hammerNum.gameObject.SetActive(true);
                hammerNum.text = levelhammernum.ToString();
                hammerNum.color = new Color(1, 1, 0);
                hammerGold.SetActive(false);
            }
            else if (num > 0)
            {
                hammerNum.gameObject.SetActive(true);
                hammerNum.color = new Color(1, 1, 1);
                hammerNum.text = num.ToString();
                hammerGold.SetActive(false);
            }
            else
            {
                hammerNum.gameObject.SetActive(false);
                hammerGold.SetActive(true);
            }
        }
        else if (key == "brush")
        {
            if (levelbrushnum > 0)
            {
                brushNum.gameObject.SetActive(true);
                brushNum.text = levelbrushnum.ToString();
                brushNum.color = new Color(1, 1, 0);
                brushGold.SetActive(false);
            }
            else if (num > 0)
            {
                brushNum.gameObject.SetActive(true);
                brushNum.color = new Color(1, 1, 1);
                brushNum.text = num.ToString();
                brushGold.SetActive(false);
            }
            else
            {
                brushNum.gameObject.SetActive(false);
                brushGold.SetActive(true);
            }
        }
        else if (key == "magic")
        {
            if (levelwandnum > 0)
            {
                wandNum.gameObject.SetActive(true);
                wandNum.text = levelwandnum.ToString();
                wandNum.color = new Color(1, 1, 0);
                wandGold.SetActive(false);
            }
            else if (num > 0)
            {
                wandNum.gameObject.SetActive(true);
                wandNum.color = new Color(1, 1, 1);
                wandNum.text = num.ToString();
                wandGold.SetActive(false);
            }
            else
            {
                wandNum.gameObject.SetActive(false);
                wandGold.SetActive(true);
            }
        }
        else if (key == "forceSwap")
        {
            if (levelchangenum > 0)
            {
                changeNum.gameObject.SetActive(true);
                changeNum.text = levelchangenum.ToString();
                changeNum.color = new Color(1, 1, 0);
                changeGold.SetActive(false);
            }
            else if (num > 0)
            {
                changeNum.gameObject.SetActive(true);
                changeNum.color = new Color(1, 1, 1);
                changeNum.text = num.ToString();
                changeGold.SetActive(false);
            }
            else
            {
                changeNum.gameObject.SetActive(false);
                changeGold.SetActive(true);
            }
        }
    }

    private void UseHammer()
    {
        // The prop can be armed when any payment source is available: a level count, a stored
        // count, or at least 50 gold. Otherwise the shop opens. Nothing is charged at this point.
        if (levelhammernum > 0 || DataManager.GetPropNum("hammer") > 0 || DataManager.GetGold() >= 50)
        {
            gameCtr.xiaochuController.getDaojuManager().setDaojuType(DaojuType.hammer);
            checkIndex = 1;
            PropsClick(btnHammer.gameObject);
        }
        else
        {
            ShowBuyGold();
            Debug.Log("请购买金币");
        }
    }

    private void UseBrush()
    {
        if (levelbrushnum > 0 || DataManager.GetPropNum("brush") > 0 || DataManager.GetGold() >= 50)
        {
            gameCtr.xiaochuController.getDaojuManager().setDaojuType(DaojuType.brush);
            checkIndex = 2;
            PropsClick(btnBrush.gameObject);
        }
        else
        {
            ShowBuyGold();
            Debug.Log("请购买金币");
        }
    }

    private void UseWand()
    {
        if (levelwandnum > 0 || DataManager.GetPropNum("magic") > 0 || DataManager.GetGold() >= 50)
        {
            gameCtr.xiaochuController.getDaojuManager().setDaojuType(DaojuType.magic);
            checkIndex = 3;
            PropsClick(btnWand.gameObject);
        }
        else
        {
            ShowBuyGold();
            Debug.Log("请购买金币");
        }
    }

    private void UseChange()
    {
        if (levelchangenum > 0 || DataManager.GetPropNum("forceSwap") > 0 || DataManager.GetGold() >= 50)
        {
            gameCtr.xiaochuController.getDaojuManager().setDaojuType(DaojuType.forceSwap);
            // 4 must match the colour-change button's place in btnProps.
            checkIndex = 4;
            PropsClick(btnChange.gameObject);
        }
        else
        {
            ShowBuyGold();
            Debug.Log("请购买金币");
        }
    }

    //打开商店
    private void ShowBuyGold()
    {
        // Reads GameCtr from the main camera rather than from the gameCtr field.
        Camera.main.GetComponent<GameCtr>().ShowShop();
    }

    //使用完毕减少道具或金币
    private void MinProp()
    {
        // checkIndex 0, the help button, matches no branch, so nothing is charged for it.
        if (checkIndex == 1)
        {
            MinHammer();
        }
        else if (checkIndex == 2)
        {
            MinBrush();
        }
        else if (checkIndex == 3)
        {
            MinWand();
        }
        else if (checkIndex == 4)
        {
            MinChange();
        }
    }

    /// <summary>
    /// Spends one hammer in SetNeed's priority: level count, then stored count, then 50 gold. The
    /// gold branch checks the balance again, so if it fell below 50 after UseHammer armed the prop,
    /// nothing is taken. With 120 gold the saved total becomes 70, the minGold object is shown, and
    /// the label counts down from 120 to 70 over half a second.
    /// </summary>
    private void MinHammer()
    {
        if (levelhammernum > 0)
        {
            levelhammernum -= 1;
        }
        else if (DataManager.GetPropNum("hammer") > 0)
        {
            DataManager.AddProp("hammer", -1);
        }
        else
        {
            int before = DataManager.GetGold();

            if (before >= 50)
            {
                DataManager.AddGold(-50);
                minGold.SetActive(true);
                DOVirtual.Float(before, before - 50, 0.5f, NumUpdate);
            }
        }
        SetNeed("hammer");
    }

    /// <summary>
    /// Tween callback; the float is truncated, so 69.6 shows as 69.
    /// </summary>
    private void NumUpdate(float value)
    {
        goldNum.text = ((int)value).ToString();
    }

    /// <summary>
    /// Same order and gold rule as MinHammer, using the brush key and level count.
    /// </summary>
    private void MinBrush()
    {
        if (levelbrushnum > 0)
        {
            levelbrushnum -= 1;
        }
        else if (DataManager.GetPropNum("brush") > 0)
        {
            DataManager.AddProp("brush", -1);
        }
        else
        {
            int before = DataManager.GetGold();

            if (before >= 50)
            {
                DataManager.AddGold(-50);
                minGold.SetActive(true);
                DOVirtual.Float(before, before - 50, 0.5f, NumUpdate);
            }
        }
        SetNeed("brush");
    }

    private void MinWand()
    {
        if (levelwandnum > 0)
        {
            levelwandnum -= 1;
        }
        else if (DataManager.GetPropNum("magic") > 0)
        {
            DataManager.AddProp("magic", -1);
        }
        else
        {
            int before = DataManager.GetGold();

            if (before >= 50)
            {
                DataManager.AddGold(-50);
                minGold.SetActive(true);
                DOVirtual.Float(before, before - 50, 0.5f, NumUpdate);
            }
        }
        SetNeed("magic");
    }

    private void MinChange()
    {
        if (levelchangenum > 0)
        {
            levelchangenum -= 1;
        }
        else if (DataManager.GetPropNum("forceSwap") > 0)
        {
            DataManager.AddProp("forceSwap", -1);
        }
        else
        {
            int before = DataManager.GetGold();

            if (before >= 50)
            {
                DataManager.AddGold(-50);
                minGold.SetActive(true);
                DOVirtual.Float(before, before - 50, 0.5f, NumUpdate);
            }
        }
        SetNeed("forceSwap");
    }

    /// <summary>
    /// Button getters that return the objects found in Awake.
    /// </summary>
    public Button getHammerBtn()
    {
        return btnHammer;
    }

    public Button getBrushBtn()
    {
        return btnBrush;
    }

    public Button getMagicBtn()
    {
        return btnWand;
    }

    public Button getForceSwapBtn()
    {
        return btnChange;
    }

    /// <summary>
    /// Arms a prop for the guide through the same gate as a click, so it can open the shop instead.
    /// </summary>
    public void guideUseDaoju(DaojuGuideType type)
    {
        if (type == DaojuGuideType.hammer)
        {
            UseHammer();
        }
        else if (type == DaojuGuideType.brush)
        {
            UseBrush();
        }
        else if (type == DaojuGuideType.magic)
        {
            UseWand();
        }
        else if (type == DaojuGuideType.forceSwap)
        {
            UseChange();
        }
    }

    public Button getChangeYellowBtn()
    {
        // Looks up the yellow button under the picker panel by name on each call, instead of using
        // btnChangeYellow.
        return change.transform.Find("BtnYellow").GetComponent<Button>();
    }

    /// <summary>
    /// Maps each elimination type to its colour button: flower to yellow, strawberry to red, mush
    /// to purple, leaf to green, water drop to blue. Other types do nothing.
    /// </summary>
    public void guideChangeColor(XiaochuType type)
    {
        if (type == XiaochuType.flower)
        {
            BtnChangeYellowClick();
        }
        else if (type == XiaochuType.stawberry)
        {
            BtnChangeRedClick();
        }
        else if (type == XiaochuType.mush)
        {
            BtnChangePurpleClick();
        }
        else if (type == XiaochuType.leaf)
        {
            BtnChangeGreenClick();
        }
        else if (type == XiaochuType.waterDrop)
        {
            BtnChangeBlueClick();
        }
    }
}
