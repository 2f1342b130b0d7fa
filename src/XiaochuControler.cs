/*
 * Builds, tears down and rebuilds a 9x9 board of pooled sprites in three stacked layers (bottom,
 * middle, top), plus checkerboard cell tiles and the edge pieces held in the two lianxian arrays.
 * Start creates the resource loader, calls addPreObjectToPool, runs initialXiaochu, then sets the
 * board sprite. initialXiaochu resets counters, collections and helper managers, allocates every
 * grid and hands off to creatQipan. creatQipan turns the integer codes in the level arrays from
 * DataManager into spawned objects. replayGame despawns whatever is still active and runs
 * initialXiaochu again, so every grid and manager is replaced on replay.
 */
using System.Collections;
using System;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.Xiaochu;
using DG.Tweening;

public partial class XiaochuControler : MonoBehaviour
{

    /// <summary>
    /// Transform field exposed to the Unity inspector; the methods below use
    /// indexToLocalPositionXiaochu for placement rather than reading it.
    /// </summary>
    public Transform origion;
    /// <summary>
    /// Per-cell grids indexed [column, row], all allocated as maxColumn x maxRow in initialXiaochu
    /// and filled by creatQipan.
    /// </summary>
    private MiddleObject[,] middleObjects;
    private TopObject[,] topObjects;
    private ButtomObject[,] buttomObjects;
    private GameObject[,] cellObjects;       
    /// <summary>
    /// Board size used for every grid allocation and for the loops in creatQipan and replayGame;
    /// the 7-size layout in creatQipan also assumes index 8 is the last column.
    /// </summary>
    private int maxColumn = 9;
    private int maxRow = 9;
    /// <summary>
    /// Level code arrays copied in by reference from DataManager in initialXiaochu; creatQipan
    /// reads them as [column, row], with an offset when DataManager.qipanSize is 7.
    /// </summary>
    private int[,] middletype;
    private int[,] topObjectType;
    private int[,] buttomType;
    private int[,] lianxianTypeColumn;
    private int[,] lianxianTypeRow;
    /// <summary>
    /// Allocated one entry larger than the cell grids along one axis: the column array is 10x9 and
    /// the row array is 9x10.
    /// </summary>
    private LianxianZhangai[,] lianxianZhangaiColumn;
    private LianxianZhangai[,] lianxianZhangaiRow;
    /// <summary>
    /// Slot size in world units, 0.59 on both axes.
    /// </summary>
    private float slotWidth = 0.59f;
    private float slotHeight = 0.59f;
    private ExpCircle[,] expCircle;

    private RaycastHit2D hit;
    private int lianxuRemindCount = 8;
    private int demoFallCD = 1;
    private bool mouseonclick;
    private ArrayList choseIndex;
    private ArrayList pointLine;
    private bool tiggerExp;
    /// <summary>
    /// Set to 4, 4 and 3 by initialXiaochu on every start and replay.
    /// </summary>
    private int hengExpPower;
    private int shuExpPower;
    private int shiziExpPower;
    private ArrayList tiggerSkillObject;
    private ArrayList expTriggerExpSkillObject;
    private ArrayList kuosanObject;
    private ArrayList fallingIfmList;
    private MiddleType[,] middleType;
    private ArrayList beAffectXiaochuZhangai;
    private int[] preFillObjects;
    private AddNumToObject addNumToObject;
    private LoadXiaochuResouce loadXiaochuResouce;
    private bool havaXiaoChuGuoDong;
    [SerializeField]
    private UnityEngine.UI.Image daojuGuideMengban;

    private bool canPlay;
    private bool canCompose=true;
    private ArrayList remindList;
    private bool havaRemind;
    private ArrayList recreatRecordList;
    private Vector2 lastPointIndex;
    private ArrayList choseFlyObject;
    private ArrayList expFlyObject;  
    /// <summary>
    /// Both tables are keyed by DataManager.TiledType names converted to strings and start every
    /// entry at 0.
    /// </summary>
    private Hashtable trigerSkillNum;
    private Hashtable currentRoundXiaochuCount;
    private GameObject pointAni;
    private ScoleManager scoleManger;
    private DataManager.TiledType currentRoundXiaochuKind;
    private int skillCount;
    private bool havaPlayDropSkillSound;
    private int expFlyObjectCount;
    private DaojuManger daojuManager;
    private AccountManager accountManager;
    private GuideManager guideManger;
    [SerializeField]
    private UnityEngine.UI.Button guideWood;
    [SerializeField]
    private UnityEngine.UI.Button guideWood2;
    [SerializeField]
    private UnityEngine.UI.Image swapDemoMengban;
    [SerializeField]
    private UnityEngine.UI.Button zengsongGoldMask;
    [SerializeField]
    private UnityEngine.UI.Image recreatRemind;
    [SerializeField]
    private UnityEngine.Transform tastBg;
    /// <summary>
    /// Sprite colours read from the pooled prefabs by recordColor during each initialXiaochu call.
    /// </summary>
    private Color flower;
    private Color water;
    private Color leaf;
    private Color stawberry;
    private Color mush;
    private float remindXiaochuCD;
    private int remindCount;
    private bool demoEmpty;
    private GameCtr gameCtr;





    public bool HavaRemind
        {
        get { return havaRemind; }
        set { havaRemind = value; }
        }

    public UnityEngine.UI.Button GuideWood
        {
        get { return guideWood; }
        set { guideWood = value; }
        }

    public GuideManager GuideManger
    {
        get { return guideManger; }
        set { guideManger = value; }
    }

    public UnityEngine.UI.Button GuideWood2
        {
        get { return guideWood2; }
        set { guideWood2 = value; }
        }

    public UnityEngine.UI.Image RecreatRemind
        {
        get { return recreatRemind; }
        set { recreatRemind = value; }
        }

    public UnityEngine.UI.Image DaojuGuideMengban
        {
        get { return daojuGuideMengban; }
        set { daojuGuideMengban = value; }
        }

    public UnityEngine.UI.Image SwapDemoMengban
        {
        get { return swapDemoMengban; }
        set { swapDemoMengban = value; }
        }

    public UnityEngine.UI.Button ZengsongGoldMask
        {
        get { return zengsongGoldMask; }
        set { zengsongGoldMask = value; }
        }

    public bool DemoEmpty
        {
        get { return demoEmpty; }
        set { demoEmpty = value; }
        }


    // Use this for initialization
    void Start()
        {

        // Created before changeBg, which loads its sprite through this loader.
        loadXiaochuResouce = new LoadXiaochuResouce();
        // Called before initialXiaochu, the first call that spawns from "objectPool".
        this.addPreObjectToPool();
        this.initialXiaochu();
        
        changeBg();

        }

    private void changeBg()
    {
        // The sprite name is "chessBoard" followed by the value at index 8 of
        // DataManager.GetGameSetting.
        GetComponent<SpriteRenderer>().sprite = loadXiaochuResouce.getSprite("chessBoard" + DataManager.GetGameSetting[8]);       
    }

    /// <summary>
    /// Depends on the grids built by an earlier initialXiaochu: each cell's layers, tile and both
    /// edge pieces are despawned only when present and active, then everything is rebuilt from the
    /// level data.
    /// </summary>
    public void replayGame() {
        for (int i = 0; i < this.getMaxColumn(); i++){
            for (int j = 0; j < this.getMaxRow(); j++){
                if (buttomObjects[i, j].item != null && buttomObjects[i, j].item.activeSelf)
                {
                    this.DespawnButtomObject(buttomObjects[i, j]);
                }
                if (middleObjects[i, j].item != null && middleObjects[i, j].item.activeSelf)
                {
                    // The sprite is reset after despawning so that a reused pooled instance with a
                    // TouchItem comes back showing its unchosed sprite.
                    DespawnXiaochuObject(middleObjects[i, j]);
                    if (middleObjects[i, j].item.GetComponent<TouchItem>() != null)
                    {
                        middleObjects[i, j].item.GetComponent<SpriteRenderer>().sprite = (middleObjects[i, j] as
                            XiaochuObject).unchosed;
                    }

                }

                if (topObjects[i, j].item != null && topObjects[i, j].item.activeSelf){
                    this.DespawnTopObject(topObjects[i, j]);
                }
                // The activeSelf check skips tiles that creatQipan already returned to the pool
                // under middle code 5.
                if (cellObjects[i, j].activeSelf){
                    PathologicalGames.PoolManager.Pools["objectPool"].Despawn(cellObjects[i, j].transform);
                }
                // These loops only cover indices below maxColumn and maxRow, so they reach the
                // first 9 column and row entries of the edge arrays.
                if (lianxianZhangaiColumn[i, j].getItem() != null && lianxianZhangaiColumn[i, j].getItem().activeSelf){

                    PathologicalGames.PoolManager.Pools["objectPool"].Despawn(lianxianZhangaiColumn[i, j].
                        getItem().transform);
                }
                if (lianxianZhangaiRow[i, j].getItem() != null && lianxianZhangaiRow[i, j].getItem().activeSelf){
                    PathologicalGames.PoolManager.Pools["objectPool"].Despawn(lianxianZhangaiRow[i, j].
                        getItem().transform);
                }

            }
        }

        // Allocates fresh grids and managers, so no references from the previous board remain in
        // use.
        initialXiaochu();
    }

    /// <summary>
    /// Reads a prefab's colour by spawning an instance named after the enum value, copying its
    /// SpriteRenderer colour and despawning it straight away. Each call leaves the pool with the
    /// same number of active objects it had before.
    /// </summary>
    private Color recordColor(XiaochuType type) {
        GameObject g = PathologicalGames.PoolManager.Pools["objectPool"].Spawn(type.ToString()).gameObject;
        Color c = g.GetComponent<SpriteRenderer>().color;
        PathologicalGames.PoolManager.Pools["objectPool"].Despawn(g.transform);
        return c;
    }


    /// <summary>
    /// Order matters here: play is disabled first, the level arrays and managers are set up next,
    /// the grids are allocated after that, and creatQipan runs last because it writes into every
    /// grid allocated above.
    /// </summary>
    private void initialXiaochu()
        {

        playStart();
        leaf = recordColor(XiaochuType.leaf);
        flower = recordColor(XiaochuType.flower);
        water = recordColor(XiaochuType.waterDrop);
        mush = recordColor(XiaochuType.mush);
        stawberry = recordColor(XiaochuType.stawberry);
        skillCount = 0;
        expFlyObjectCount = 0;
        // A new Hashtable is made on every call, so the Add calls below cannot hit keys left over
        // from a replay; Hashtable.Add throws on a duplicate key.
        trigerSkillNum = new Hashtable();
        trigerSkillNum.Add(DataManager.TiledType.Flower.ToString(), 0);
        trigerSkillNum.Add(DataManager.TiledType.Water.ToString(), 0);
        trigerSkillNum.Add(DataManager.TiledType.Mush.ToString(), 0);
        trigerSkillNum.Add(DataManager.TiledType.Strawberry.ToString(), 0);
        trigerSkillNum.Add(DataManager.TiledType.Leave.ToString(), 0);
        this.currentRoundXiaochuCount = new Hashtable();
        // Must run on an empty table, because it uses Add rather than assignment; it is called
        // right after the table is created.
        this.resetRoundXiaochuCount();
        gameCtr = Camera.main.GetComponent<GameCtr>();
        this.middletype = DataManager.GetTitleArray;
        this.buttomType = DataManager.GetTitleSkill;
        this.topObjectType = DataManager.GetTitleTop;
        this.lianxianTypeColumn = DataManager.GetVTitleArray;
        this.lianxianTypeRow = DataManager.GetHTitleArray;
        this.daojuManager = new DaojuManger(this);
        this.accountManager = new AccountManager(this);
        // The guide manager gets the two inspector buttons, and InitialGuide runs as soon as it is
        // built.
        this.guideManger = new GuideManager(this, guideWood, guideWood2);
        guideManger.InitialGuide();
        this.getAccountManager().CanAccount = false;
        this.addNumToObject = new AddNumToObject();

        // Built after addNumToObject because it takes that instance as a constructor argument.
        this.scoleManger = new ScoleManager(addNumToObject, this);
        this.hengExpPower = 4;
        this.shuExpPower = 4;
        this.shiziExpPower = 3;       
        this.choseIndex = new ArrayList();
        this.pointLine = new ArrayList();
        tiggerSkillObject = new ArrayList();
        remindList = new ArrayList();
        this.expTriggerExpSkillObject = new ArrayList();
        this.kuosanObject = new ArrayList();
        this.beAffectXiaochuZhangai = new ArrayList();
        recreatRecordList = new ArrayList();
        this.choseFlyObject = new ArrayList();
        this.expFlyObject = new ArrayList();
        this.expCircle = new ExpCircle[maxColumn, maxRow];
        this.middleObjects = new MiddleObject[maxColumn, maxRow];
        this.topObjects = new TopObject[maxColumn, maxRow];
        this.buttomObjects = new ButtomObject[maxColumn, maxRow];
        this.cellObjects = new GameObject[maxColumn, maxRow];
        // With 9 cells per axis these arrays are 10x9 and 9x10; creatLianxianZhangaiColumn and
        // creatLianxianZhangaiRow fill them at the end of creatQipan.
        this.lianxianZhangaiColumn = new LianxianZhangai[maxColumn + 1, maxRow];
        this.lianxianZhangaiRow = new LianxianZhangai[maxColumn, maxRow + 1];
        this.fallingIfmList = new ArrayList();
        this.preFillObjects = new int[this.getMaxColumn()];
        this.creatQipan();
        

        }

    private void playStart()
    {
        setCanplay(false);
    }

    private void resetRoundXiaochuCount()
    {
        currentRoundXiaochuCount.Add(DataManager.TiledType.Flower.ToString(), 0);
        currentRoundXiaochuCount.Add(DataManager.TiledType.Water.ToString(), 0);
        currentRoundXiaochuCount.Add(DataManager.TiledType.Mush.ToString(), 0);
        currentRoundXiaochuCount.Add(DataManager.TiledType.Strawberry.ToString(), 0);
        currentRoundXiaochuCount.Add(DataManager.TiledType.Leave.ToString(), 0);
    }

    /// <summary>
    /// For each cell, in column-major order, this method picks the bottom, middle and top codes,
    /// spawns the matching objects, and applies the level-specific overrides. Frame and edge pieces
    /// are added only after every cell exists.
    /// </summary>
    private void creatQipan()
    {
        for (int i = 0; i < this.getMaxColumn(); i++)
        {
            for (int j = 0; j < this.getMaxRow(); j++)
            {
                int middleValue;
                int buttomValue;
                int topValue;
                int skillValue;
                // With a 7-size level, the border columns 0 and 8 and rows 0 and 1 become fixed
                // code-5 obstacles with no bottom or top layer. The inner 7x7 block reads the
                // level arrays shifted by one column and two rows: for example, cell (1,2) reads
                // [0,0] and cell (7,8) reads [6,6].
                if (DataManager.qipanSize == 7)
                {
                    if (i == 0 || i == 8 || j == 0 || j == 1)
                    {
                        middleValue = 5;
                        buttomValue = -1;
                        topValue = -1;
                        // Every cell draws a random skill value, including obstacle cells that
                        // never use it.
                        skillValue = this.ranSkillType();
                    }
                    else
                    {
                        middleValue = middletype[i - 1, j - 2];
                        buttomValue = buttomType[i - 1, j - 2];
                        topValue = topObjectType[i - 1, j - 2];
                        skillValue = this.ranSkillType();
                    }
                }
                else
                {

                    middleValue = middletype[i, j];
                    buttomValue = buttomType[i, j];
                    topValue = topObjectType[i, j];
                    skillValue = this.ranSkillType();
                }              
                // Bottom codes 0, 1 and 2 all spawn zaoze, with a strength one higher than the
                // code (1, 2 and 3); -1 stores an empty placeholder with no item.
                switch (buttomValue)
                {
                    case -1:
                        this.buttomObjects[i, j] = new ButtomObject(null, ButtomObjectType.none, this);
                        break;
                    case 0:
                        buttomObjects[i, j] = creatButtomObjectFromPool(ButtomObjectType.zaoze.ToString(), i, j,
                            ButtomObjectType.zaoze, 1);
                        break;
                    case 1:
                        buttomObjects[i, j] = creatButtomObjectFromPool(ButtomObjectType.zaoze.ToString(), i, j,
                            ButtomObjectType.zaoze, 2);
                        break;
                    case 2:
                        buttomObjects[i, j] = creatButtomObjectFromPool(ButtomObjectType.zaoze.ToString(), i, j,
                            ButtomObjectType.zaoze, 3);
                        break;
                }


                // Cell tiles alternate on (i + j) parity: (0,0) and (1,1) get cell1, while (0,1)
                // and (1,0) get cell2.
                if ((i + j) % 2 == 0)
                    {
                    cellObjects[i, j] = PathologicalGames.PoolManager.Pools["objectPool"].Spawn("cell1").gameObject;
                    cellObjects[i, j].transform.position = indexToLocalPositionXiaochu(i, j);
                }
                else
                {
                    cellObjects[i, j] = PathologicalGames.PoolManager.Pools["objectPool"].Spawn("cell2").gameObject;
                    cellObjects[i, j].transform.position = indexToLocalPositionXiaochu(i, j);
                }
                // Middle codes 0-4, 6, 8 and 9 spawn pieces named after their XiaochuType with the
                // random skill. Codes 5, 7 and 10-13 spawn obstacles with the strength given in
                // the last argument, and -1 creates an empty middle object.
                switch (middleValue)
                    {
                    case -1:
                        this.middleObjects[i, j] = creatEmptyMiddleObject(i, j);
                        break;
                    case 0:
                        middleObjects[i, j] = creatXiaochuObjectFromPool(XiaochuType.leaf.ToString(), i, j,
                            XiaochuType.leaf, (SkillType)skillValue,indexToLocalPositionXiaochu(i,j));
                        break;
                    case 1:
                        middleObjects[i, j] = creatXiaochuObjectFromPool(XiaochuType.waterDrop.ToString(),
                            i, j, XiaochuType.waterDrop, (SkillType)skillValue,indexToLocalPositionXiaochu(i,j));
                        break;
                    case 2:
                        middleObjects[i, j] = creatXiaochuObjectFromPool(XiaochuType.flower.ToString(), i, j,
                            XiaochuType.flower, (SkillType)skillValue,indexToLocalPositionXiaochu(i,j));
                        break;
                    case 3:
                        middleObjects[i, j] = creatXiaochuObjectFromPool(XiaochuType.stawberry.ToString(),
                            i, j, XiaochuType.stawberry, (SkillType)skillValue,indexToLocalPositionXiaochu(i,j));
                        break;
                    case 4:
                        middleObjects[i, j] = creatXiaochuObjectFromPool(XiaochuType.mush.ToString(), i, j,
                            XiaochuType.mush, (SkillType)skillValue,indexToLocalPositionXiaochu(i,j));
                        break;
                    case 5:
                        // Obstacle 5 covers the cell, so its background tile goes straight back to
                        // the pool.
                        PathologicalGames.PoolManager.Pools["objectPool"].Despawn(cellObjects[i, j].transform);
                        middleObjects[i, j] = creatXiaochuZhangaiFromPool(XiaochuZhangaiType.caodui.ToString(), i, j,
                            XiaochuZhangaiType.caodui,9999);
                        break;
                    // Codes 10, 11 and 12 all map to mutong, with strengths 1, 2 and 3.
                    case 6:
                        middleObjects[i, j] = creatXiaochuObjectFromPool(XiaochuType.demo.ToString(), i, j,
                            XiaochuType.demo, (SkillType)skillValue,indexToLocalPositionXiaochu(i,j));
                        break;
                    case 7:
                        middleObjects[i, j] = creatXiaochuZhangaiFromPool(XiaochuZhangaiType.muxiang.ToString(), i, j,
                            XiaochuZhangaiType.muxiang, 1);
                        break;
                    case 8:
                        middleObjects[i, j] = creatXiaochuObjectFromPool(XiaochuType.bomb.ToString(), i, j,
                            XiaochuType.bomb, (SkillType)skillValue,indexToLocalPositionXiaochu(i,j));
                        break;
                    case 9:
                        middleObjects[i, j] = creatXiaochuObjectFromPool(XiaochuType.present.ToString(), i,
                            j, XiaochuType.present, (SkillType)skillValue,indexToLocalPositionXiaochu(i,j));
                        break;
                    case 10:
                        middleObjects[i, j] = creatXiaochuZhangaiFromPool(XiaochuZhangaiType.mutong.ToString(),
                            i, j, XiaochuZhangaiType.mutong, 1);
                        break;
                    case 11:
                        middleObjects[i, j] = creatXiaochuZhangaiFromPool(XiaochuZhangaiType.mutong.ToString(),
                            i, j, XiaochuZhangaiType.mutong, 2);
                        break;
                    case 12:
                        middleObjects[i, j] = creatXiaochuZhangaiFromPool(XiaochuZhangaiType.mutong.ToString(),
                            i, j, XiaochuZhangaiType.mutong, 3);
                        break;
                    case 13:
                        middleObjects[i, j] = creatXiaochuZhangaiFromPool(XiaochuZhangaiType.guodongguai.ToString(),
                            i, j, XiaochuZhangaiType.guodongguai, 1);
                        break;
                    case 14:
                        // Code 14 lets ranJustXiaochuObject pick the piece, and casts the returned
                        // int straight to XiaochuType for both the prefab name and the type.
                        int randomXiaochu = this.ranJustXiaochuObject();
                        middleObjects[i, j] = creatXiaochuObjectFromPool(((XiaochuType)randomXiaochu).ToString(), i,
                            j, (XiaochuType)randomXiaochu, (SkillType)skillValue,indexToLocalPositionXiaochu(i,j));
                        break;
                    }

                // Top codes 1-3 and 5-7 map to strengths 1-3 of bingzhao and zhizhuwang, 0 is
                // maoqiu at strength 1, and -1 stores an empty placeholder. Code 4 has no case
                // here and is handled by the prefix check below.
                switch (topValue)
                    {
                    case -1:
                        this.topObjects[i, j] = new TopObject(TopObjectType.none, null, 0,this);
                        break;
                    case 0:
                        topObjects[i, j] = creatTopObjectFromPool(TopObjectType.maoqiu.ToString(), i, j,
                            TopObjectType.maoqiu, 1);
                        break;
                    case 1:
                        topObjects[i, j] = creatTopObjectFromPool(TopObjectType.bingzhao.ToString(), i, j,
                            TopObjectType.bingzhao, 1);
                        break;
                    case 2:
                        topObjects[i, j] = creatTopObjectFromPool(TopObjectType.bingzhao.ToString(), i, j,
                            TopObjectType.bingzhao, 2);
                        break;
                    case 3:
                        topObjects[i, j] = creatTopObjectFromPool(TopObjectType.bingzhao.ToString(), i, j,
                            TopObjectType.bingzhao, 3);
                        break;
                    case 5:
                        topObjects[i, j] = creatTopObjectFromPool(TopObjectType.zhizhuwang.ToString(), i, j,
                            TopObjectType.zhizhuwang, 1);
                        break;
                    case 6:
                        topObjects[i, j] = creatTopObjectFromPool(TopObjectType.zhizhuwang.ToString(), i, j,
                            TopObjectType.zhizhuwang, 2);
                        break;
                    case 7:
                        topObjects[i, j] = creatTopObjectFromPool(TopObjectType.zhizhuwang.ToString(), i, j,
                            TopObjectType.zhizhuwang, 3);
                        break;

                    }
                // Any top code whose decimal text starts with "4" spawns a fruitBsket, whose count
                // is the digits after the leading 4: code 412 gives a count of 12. This runs after
                // the switch, so it overwrites anything the switch assigned.
                if (topValue.ToString().Substring(0, 1).Equals("4"))
                    {
                    int num = int.Parse(topValue.ToString().Substring(1, topValue.ToString().Length - 1));

                    topObjects[i, j] = creatTopObjectFromPool(TopObjectType.fruitBsket.ToString(), i, j,
                        TopObjectType.fruitBsket, num);
                    }
                // Level "4" replaces whatever middle object creatQipan placed at (4,7) with a leaf
                // that carries hengxiao. Its prefab name joins the type and skill names.
                if (DataManager.level == "4")
                    {
                    if (i == 4 && j == 7)
                        {
                        this.DespawnXiaochuObject(middleObjects[i, j]);
                        middleObjects[i, j] = creatXiaochuObjectFromPool(XiaochuType.leaf.ToString() + SkillType.hengxiao.ToString(),
                           i, j, XiaochuType.leaf, SkillType.hengxiao,indexToLocalPositionXiaochu(i,j));
                        }
                    }

                // Level "6" likewise replaces the piece at (4,5) with a flower whose prefab name
                // carries the kuoshan skill.
                if (DataManager.level == "6")
                    {
                    if (i == 4 && j == 5)
                        {
                        this.DespawnXiaochuObject(middleObjects[i, j]);
                        middleObjects[i, j] = creatXiaochuObjectFromPool(XiaochuType.flower.ToString() + SkillType.kuoshan.ToString(),
                            i, j, XiaochuType.flower, SkillType.kuoshan,indexToLocalPositionXiaochu(i,j));
                        }
                    }

               
                }
            }

        // Runs only after both loops finish, once every cell grid entry has been assigned.
        creatQipanFrame();
        creatLianxianZhangaiColumn();
        creatLianxianZhangaiRow();
    }
}
