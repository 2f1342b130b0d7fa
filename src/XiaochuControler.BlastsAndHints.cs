/*
 * Spreads line and cross blasts over the board, chains blasts into skill pieces they hit, clears
 * the blast markers, checks whether any connectable group is left, and reshuffles the board. The
 * three add methods mark cells in expCircle through getExpBatch and record ring-by-ring groups in
 * expFlyObject. They then call the two trigger methods, which call back into the add methods for
 * skill pieces caught in the blast. expTriggerExpSkillObject, tiggerSkillObject and choseIndex
 * keep a piece from firing through these triggers twice. recreatQipan turns input off, gathers,
 * shuffles and re-places pieces, then turns input back on.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using PathologicalGames;
using UnityEngine;
using DG.Tweening;
using Assets.Scripts.Xiaochu;
using UnityEngine.UI;
public partial class XiaochuControler : MonoBehaviour
{
    /// <summary>
    /// Marks one cell with a pooled blast marker and returns its coordinates, or returns (-1,-1)
    /// when the cell is off the board, already marked, or holds a caodui obstacle.
    /// </summary>
    Vector2 getExpBatch(int x, int y)
    {
        // The bounds tests come first so that && short-circuits before any array is indexed with
        // an out-of-range coordinate.
        if (x < getMaxColumn() && x >= 0 && y >= 0 && y < getMaxRow() && expCircle[x, y] == null && !(middleObjects[x, y].getMiddleType() == MiddleType.zhangai
                && middleObjects[x, y].getZhangaiType() == XiaochuZhangaiType.caodui))
        {
            expCircle[x, y] = creatExpCircleFromPool("expCircle", x, y);
            return new Vector2(x, y);
        }
        return new Vector2(-1, -1);
    }
    /// <summary>
    /// Horizontal blast: marks the origin, then marks cells outward to the left and right, one ring
    /// per distance. For example, x=3 and length=2 on a wide board gives the groups [(4,y),(2,y)]
    /// and [(5,y),(1,y)].
    /// </summary>
    public void addHengExpCircle(int x, int y, int length, bool isSuperSkill)
    {
        // Holds a header Vector3 whose z is 1 here (2 for vertical, 4 for cross), followed by one
        // ArrayList of newly marked cells for each distance 1..length.
        ArrayList currentFlyObject = new ArrayList();
        // A super-skill blast still marks cells and runs the triggers, but it writes no header and
        // no record to expFlyObject.
        if (!isSuperSkill)
            currentFlyObject.Add(new Vector3(x, y, 1));
        // The origin is indexed without a bounds check, so x and y must already lie on the board.
        if (expCircle[x, y] == null)
        {
            if (!(middleObjects[x, y].getMiddleType() == MiddleType.zhangai && middleObjects[x, y].getZhangaiType() == XiaochuZhangaiType.caodui))
            {
                expCircle[x, y] = creatExpCircleFromPool("expCircle", x, y);
            }
        }
        for (int i = 1; i <= length; i++)
        {
            ArrayList stepCells = new ArrayList();
            Vector2 vect = getExpBatch(x + i, y);
            if (vect != new Vector2(-1, -1))
                stepCells.Add(vect);
            vect = getExpBatch(x - i, y);
            if (vect != new Vector2(-1, -1))
                stepCells.Add(vect);
            // Empty groups, where both sides were off the board or already marked, are still
            // added, so list position i+1 always matches distance i.
            currentFlyObject.Add(stepCells);

        }
        if (!isSuperSkill)
            expFlyObject.Add(currentFlyObject);
       
        // Runs from -length to length, which includes the origin. hengXiaoTrigerExp checks x
        // against the board itself and needs a marked cell, so indexes that fall off the board are
        // skipped.
        for (int i = -length; i <= length; i++)
        {
            hengXiaoTrigerExp(x + i,y);
        }
    }
    /// <summary>
    /// Vertical counterpart of addHengExpCircle: rings run along y, the header z is 2, and each
    /// cell in range goes through zhongxiaoTriggerExp.
    /// </summary>
    public void addZhongExpCircle(int x, int y, int length, bool isSuperSkill)
    {
        ArrayList currentFlyObject = new ArrayList();
        if (!isSuperSkill)
            currentFlyObject.Add(new Vector3(x, y, 2));
        if (expCircle[x, y] == null)
        {
            if (!(middleObjects[x, y].getMiddleType() == MiddleType.zhangai && middleObjects[x, y].getZhangaiType() == XiaochuZhangaiType.caodui))
            {
                expCircle[x, y] = creatExpCircleFromPool("expCircle", x, y);
            }
        }
        for (int i = 1; i <= length; i++)
        {
            ArrayList stepCells = new ArrayList();
            Vector2 vect = getExpBatch(x, y + i);
            if (vect != new Vector2(-1, -1))
                stepCells.Add(vect);
            vect = getExpBatch(x, y - i);
            if (vect != new Vector2(-1, -1))
                stepCells.Add(vect);
            currentFlyObject.Add(stepCells);
        }
        if (!isSuperSkill)
            expFlyObject.Add(currentFlyObject);
        for (int i = -length; i <= length; i++)
        {
            zhongxiaoTriggerExp(x, y + i);
        }
    }
    /// <summary>
    /// Handles a cell reached by a horizontal blast. Only x is bounds-checked, because y is the row
    /// of a blast whose origin is already on the board. The cell must be marked, must hold a normal
    /// piece, and must not be already chosen, already chained, or already fired as a skill.
    /// </summary>
    void hengXiaoTrigerExp(int x, int y)
    {
        if (x >= 0 && x < expCircle.GetLength(0) && expCircle[x, y] != null && middleObjects[x, y].getMiddleType() == MiddleType.xiaochuObject && !(choseIndex.Contains(middleObjects[x, y])) && !(expTriggerExpSkillObject.Contains(middleObjects[x, y]))
            && !(tiggerSkillObject.Contains(middleObjects[x, y])))
        {
            if (middleObjects[x, y].getXiaochuType() == XiaochuType.bomb)
            {
                // A bomb is used here, and the skill checks below still run for the same cell.
                useBomb(x, y);
            }
            // A horizontal or vertical piece hit by a horizontal blast fires a vertical blast,
            // using the vertical power. A hengxiao piece is rotated 90 degrees, and clearExpCircle
            // later resets that rotation.
            if ((middleObjects[x, y].getSkillType() == SkillType.hengxiao || middleObjects[x, y].getSkillType() == SkillType.zhongxiao))
            {
                if (middleObjects[x, y].getSkillType() == SkillType.hengxiao)
                    middleObjects[x, y].item.transform.rotation = Quaternion.Euler(0, 0, 90);
                // The piece is recorded before the recursive call. The new blast's trigger loop
                // reaches this same cell at i=0, and without the record the two methods would call
                // each other without end.
                expTriggerExpSkillObject.Add(middleObjects[x, y]);
                addZhongExpCircle(x, y, getShuExpPower(), false);
            }
            else if (middleObjects[x, y].getSkillType() == SkillType.shizi)
            {
                expTriggerExpSkillObject.Add(middleObjects[x, y]);
                // A cross piece caught in the blast fires a full cross blast of its own.
                addShiziExpCircle(x, y, getShiziExpPower(), false);
            }
        }
    }
    /// <summary>
    /// Mirror of hengXiaoTrigerExp for a vertical blast. Only y is bounds-checked, and a line piece
    /// caught here fires a horizontal blast instead.
    /// </summary>
    void zhongxiaoTriggerExp(int x, int y)
    {
        if (y >= 0 && y < expCircle.GetLength(1) && expCircle[x, y] != null && middleObjects[x, y].getMiddleType() == MiddleType.xiaochuObject && !(choseIndex.Contains(middleObjects[x, y])) && !(expTriggerExpSkillObject.Contains(middleObjects[x, y]))
            && !(tiggerSkillObject.Contains(middleObjects[x, y])))
        {
            if (middleObjects[x, y].getXiaochuType() == XiaochuType.bomb)
            {
                useBomb(x, y);
            }
            if ((middleObjects[x, y].getSkillType() == SkillType.hengxiao || middleObjects[x, y].getSkillType() == SkillType.zhongxiao))
            {
                // Here it is the zhongxiao piece that is rotated 90 degrees.
                if (middleObjects[x, y].getSkillType() == SkillType.zhongxiao)
                    middleObjects[x, y].item.transform.rotation = Quaternion.Euler(0, 0, 90);
                expTriggerExpSkillObject.Add(middleObjects[x, y]);
                addHengExpCircle(x, y, getHengExpPower(), false);
            }
            else if (middleObjects[x, y].getSkillType() == SkillType.shizi)
            {
                expTriggerExpSkillObject.Add(middleObjects[x, y]);
                addShiziExpCircle(x, y, getShiziExpPower(), false);
            }
        }
    }
    /// <summary>
    /// Cross blast: each ring holds up to four cells (right, left, down, up). For example, length=1
    /// at an interior cell with nothing marked yet gives one group of four cells.
    /// </summary>
    public void addShiziExpCircle(int x, int y, int length, bool isSuperSkill)
    {
        ArrayList currentFlyObject = new ArrayList();
        if (!isSuperSkill)
            currentFlyObject.Add(new Vector3(x, y, 4));
        if (expCircle[x, y] == null)
        {
            if (!(middleObjects[x, y].getMiddleType() == MiddleType.zhangai && middleObjects[x, y].getZhangaiType() == XiaochuZhangaiType.caodui))
            {
                expCircle[x, y] = creatExpCircleFromPool("expCircle", x, y);
            }
        }
        for (int i = 1; i <= length; i++)
        {
            ArrayList stepCells = new ArrayList();
            Vector2 vect = getExpBatch(x + i, y);
            if (vect != new Vector2(-1, -1))
                stepCells.Add(vect);
            vect = getExpBatch(x - i, y);
            if (vect != new Vector2(-1, -1))
                stepCells.Add(vect);
            vect = getExpBatch(x, y + i);
            if (vect != new Vector2(-1, -1))
                stepCells.Add(vect);
            vect = getExpBatch(x, y - i);
            if (vect != new Vector2(-1, -1))
                stepCells.Add(vect);
            currentFlyObject.Add(stepCells);
        }
        if (!isSuperSkill)
            expFlyObject.Add(currentFlyObject);
        // Each step checks one row cell and one column cell. At i=0 the origin goes through both
        // trigger kinds, and the chained-piece record keeps it from firing twice.
        for (int i = -length; i <= length; i++)
        {
            hengXiaoTrigerExp(x + i,y);
            zhongxiaoTriggerExp(x, y + i);
        }
    }

    /// <summary>
    /// Returns every blast marker to "objectPool" and empties its slot. It also resets the rotation
    /// of the piece under each marker, which undoes the 90-degree turn set by the triggers.
    /// </summary>
    public void clearExpCircle(bool changeFruitCount)
    {
        // j runs over dimension 0 (columns) and i over dimension 1 (rows), matching expCircle[x,
        // y].
        for (int j = 0; j < expCircle.GetLength(0); j++)
        {
            for (int i = 0; i < expCircle.GetLength(1); i++)
            {
                if (expCircle[j, i] != null)
                {
                    PathologicalGames.PoolManager.Pools["objectPool"].Despawn(expCircle[j, i].getItem().transform);
                    expCircle[j, i] = null;
                    middleObjects[j, i].item.transform.rotation = Quaternion.Euler(0, 0, 0);
                    // Only when asked does each cleared cell also pass through
                    // changeObjectNumBuExp with 0.
                    if (changeFruitCount)
                        changeObjectNumBuExp(j, i, 0);
                }
            }
        }
    }

    public bool getTriggerExp()
    {
        return tiggerExp;
    }

    public void setTriggerExp(bool tigger)
    {
        this.tiggerExp = tigger;
    }

    public int getHengExpPower()
    {
        return hengExpPower;
    }

    public int getShuExpPower()
    {
        return shuExpPower;
    }
    public int getShiziExpPower()
    {
        return shiziExpPower;
    }
    public ArrayList getSkillObject()
    {
        return tiggerSkillObject;
    }

    public ArrayList getExpSkillObject()
    {
        return expTriggerExpSkillObject;
    }

    /// <summary>
    /// Pieces recorded here are skipped by both trigger methods, so they are not chained again by a
    /// blast.
    /// </summary>
    public void addSkillObject(int x, int y)
    {
        tiggerSkillObject.Add(middleObjects[x, y]);
    }

    public int getMaxRow()
    {
        return maxRow;
    }

    public int getMaxColumn()
    {
        return maxColumn;
    }

    public ArrayList getKuosanObject()
    {
        return kuosanObject;
    }

    /// <summary>
    /// Turns the piece at (x,y) into a fresh normal piece of the given type. This happens only for
    /// a plain piece that is not demo, bomb or present, has no top object, is not chosen, and is
    /// not already of that type. Returns the replaced piece, or null when nothing changed.
    /// </summary>
    public XiaochuObject addXiaochuObjectToKuosanObject(int x, int y, XiaochuType type)
    {
        XiaochuObject replaced = null;
        if (middleObjects[x, y].getMiddleType() == MiddleType.xiaochuObject && middleObjects[x, y].getXiaochuType() != XiaochuType.demo && middleObjects[x, y].getXiaochuType() != XiaochuType.bomb && middleObjects[x, y].getXiaochuType() != XiaochuType.present && topObjects[x, y].getTopObjectType() == TopObjectType.none && middleObjects[x, y].getSkillType() == SkillType.normal && !choseIndex.Contains(middleObjects[x, y]) && middleObjects[x, y].getXiaochuType() != type)
        {
            replaced = middleObjects[x, y] as XiaochuObject;
            // The old piece's item goes back to the pool before the replacement is spawned, so the
            // returned object's item is no longer on the board.
            DespawnXiaochuObject(middleObjects[x, y]);
            middleObjects[x, y] = creatXiaochuObjectFromPool(type.ToString(), x, y, type, SkillType.normal, indexToLocalPositionXiaochu(x, y));
            // While the guide is not complete on level "6", the new sprite is drawn on the "Lawn"
            // sorting layer.
            if (DataManager.level == "6" && !guideManger.AllGuideComplete)
            {
                (middleObjects[x, y].item.GetComponent<SpriteRenderer>()).sortingLayerName = "Lawn";
            }
        }
        return replaced;
    }
    /// <summary>
    /// Walks the groups backwards so that RemoveAt(i) never shifts a group that has not been
    /// visited yet. Each group is an ArrayList of XiaochuObject, and each member is converted back
    /// using its own type.
    /// </summary>
    public void removeKuosan()
    {
        for (int i = getKuosanObject().Count - 1; i >= 0; i--)
        {
            ArrayList group = getKuosanObject()[i] as ArrayList;
            for (int j = 0; j < group.Count; j++)
            {
                XiaochuObject xiaochuObject = group[j] as XiaochuObject;
                changeKuosanObjectToNomal(xiaochuObject, xiaochuObject.getXiaochuType());
            }
            getKuosanObject().RemoveAt(i);
        }
    }
    /// <summary>
    /// Same conversion for a single group. index must be a valid position in the kuosan list.
    /// </summary>
    public void removeKuosan(int index)
    {
        ArrayList group = getKuosanObject()[index] as ArrayList;
        for (int j = 0; j < group.Count; j++)
        {
            XiaochuObject xiaochuObject = group[j] as XiaochuObject;
            changeKuosanObjectToNomal(xiaochuObject, xiaochuObject.getXiaochuType());
        }
        getKuosanObject().RemoveAt(index);
    }
    public ArrayList getFallingLoad()
    {
        return fallingIfmList;
    }

    public void addFallingLoad(Vector2 vect)
    {
        fallingIfmList.Add(vect);
    }

    /// <summary>
    /// A piece can fall only if it is a normal xiaochuObject whose cell has no bingzhao, fruitBsket
    /// or zhizhuwang on top. Every other middle type returns false.
    /// </summary>
    public bool ifCanFall(MiddleObject midObject)
    {
        if (midObject.getMiddleType() == MiddleType.xiaochuObject)
        {
            if (topObjects[midObject.getX(), midObject.getY()].getTopObjectType() == TopObjectType.bingzhao
                || topObjects[midObject.getX(), midObject.getY()].getTopObjectType() == TopObjectType.fruitBsket
                || topObjects[midObject.getX(), midObject.getY()].getTopObjectType() == TopObjectType.zhizhuwang)
            {
                return false;
            }
            return true;
        }
        return false;
    }
    public void DespawnXiaochuObject(MiddleObject middleObject)
    {
        // An inactive item is left alone, so the pool is not asked to despawn it.
        if (middleObject.item.activeSelf)
        {
            PoolManager.Pools["objectPool"].Despawn(middleObject.item.transform);
        }
    }
    public void DespawnTopObject(TopObject topObject)
    {
        if (topObject.item.activeSelf)
        {
            PoolManager.Pools["objectPool"].Despawn(topObject.item.transform);
        }
    }
    public void DespawnButtomObject(ButtomObject buttomObject)
    {
        if (buttomObject.item.activeSelf)
        {
            PoolManager.Pools["objectPool"].Despawn(buttomObject.item.transform);
        }
    }
    public TopObject[,] getTopObjects()
    {
        return topObjects;
    }
    public AddNumToObject getAddnumToObject()
    {
        return addNumToObject;
    }

    public LoadXiaochuResouce getXiaochuResouce()
    {
        return loadXiaochuResouce;
    }
    public GameObject playEffect(string name, Vector3 position)
    {
        // Spawns the named prefab from "objectPool" and moves it to the position. Nothing here
        // returns it to the pool.
        Transform effect = PoolManager.Pools["objectPool"].Spawn(name);
        effect.position = position;
        return effect.gameObject;
    }
    void setHavaXiaochuGuodong(bool havaxiaochu)
    {
        havaXiaoChuGuoDong = havaxiaochu;
    }

    bool getHavaXiaochuGuodong()
    {
        return havaXiaoChuGuoDong;
    }

    public bool getCanplay()
    {
        // Play is allowed only when both this controller's flag and gameCtr's flag are true.
        return canPlay && gameCtr.canPlay;
    }

    public void setCanplay(bool allow)
    {
        canPlay = allow;
    }

    /// <summary>
    /// Scans the board column by column and stops at the first cell that can form a group.
    /// remindList is cleared before each cell, so on return it holds only the group that was found.
    /// </summary>
    bool checkRemindXiaochu()
    {
        for (int x = 0; x < getMaxColumn(); x++)
        {
            for (int y = 0; y < getMaxRow(); y++)
            {
                remindList.Clear();
                if (ifCanbeLianxian(x, y) && havaTwoSameObjectsRound(x, y, middleObjects[x, y].getXiaochuType()))
                {
                    return true;
                }
            }
        }
        return false;
    }
   
    /// <summary>
    /// Puts the centre into remindList, then adds every one of the eight neighbours that has the
    /// same type, can be connected, and has no blocking obstacle in between. The centre is always
    /// entry 0.
    /// </summary>
    bool havaTwoSameObjectsRound(int x, int y, XiaochuType type)
    {
        remindList.Add(middleObjects[x, y]);
        recordRemindList(x - 1, y, x, y, type); recordRemindList(x + 1, y, x, y, type); recordRemindList(x, y + 1, x, y, type); recordRemindList(x, y - 1, x, y, type);
        recordRemindList(x - 1, y - 1, x, y, type); recordRemindList(x + 1, y - 1, x, y, type); recordRemindList(x - 1, y + 1, x, y, type); recordRemindList(x + 1, y + 1, x, y, type);
        // With three or more entries, a group is possible unless every entry is a kuoshan piece.
        if (remindList.Count >= 3)
        {
            bool havaNotKuoshan = false;
            for (int i = 0; i < remindList.Count; i++)
            {
                if ((remindList[i] as XiaochuObject).getSkillType() != SkillType.kuoshan)
                    havaNotKuoshan = true;
            }
            if (havaNotKuoshan)
                return true;
            else
                return false;
        }
        else if (remindList.Count == 2)
        {
            XiaochuObject o1 = remindList[0] as XiaochuObject;
            XiaochuObject o2 = remindList[1] as XiaochuObject;
            if ((o1.getSkillType() != SkillType.kuoshan && o2.getSkillType() == SkillType.kuoshan) || (o1.getSkillType() == SkillType.kuoshan && o2.getSkillType() != SkillType.kuoshan))
            {
                if (o1.getSkillType() == SkillType.kuoshan)
                {
                    Vector2 vect = new Vector2(o1.getX(), o1.getY());
                    if (kuosanCanxiaochu(vect))
                        return true;
                    else
                        return false;
                }
                else
                {
                    Vector2 vect = new Vector2(o2.getX(), o2.getY());
                    if (kuosanCanxiaochu(vect))
                        return true;
                    else
                        return false;
                }

            }
            else
                return false;
        }
        else
            return false;
    }
    /// <summary>
    /// Tests all eight neighbours of the kuoshan cell and returns true if any one can be changed.
    /// All eight tests run before the loop, so this is a plain OR of them.
    /// </summary>
    bool kuosanCanxiaochu(Vector2 vect)
    {
        bool[] ifCanChange = new bool[8];
        ifCanChange[0] = roundCanChange((int)vect.x - 1, (int)vect.y, (int)vect.x, (int)vect.y);
        ifCanChange[1] = roundCanChange((int)vect.x + 1, (int)vect.y, (int)vect.x, (int)vect.y);
        ifCanChange[2] = roundCanChange((int)vect.x, (int)vect.y - 1, (int)vect.x, (int)vect.y);
        ifCanChange[3] = roundCanChange((int)vect.x, (int)vect.y + 1, (int)vect.x, (int)vect.y);
        ifCanChange[4] = roundCanChange((int)vect.x - 1, (int)vect.y - 1, (int)vect.x, (int)vect.y);
        ifCanChange[5] = roundCanChange((int)vect.x - 1, (int)vect.y + 1, (int)vect.x, (int)vect.y);
        ifCanChange[6] = roundCanChange((int)vect.x + 1, (int)vect.y - 1, (int)vect.x, (int)vect.y);
        ifCanChange[7] = roundCanChange((int)vect.x + 1, (int)vect.y + 1, (int)vect.x, (int)vect.y);

        bool result = false;
        for (int i = 0; i < ifCanChange.Length; i++)
        {
            if (ifCanChange[i])
            {
                result = true;
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// A neighbour counts if it is on the board, not already in remindList, connectable, has normal
    /// skill type, and has no connection obstacle between it and the start cell.
    /// </summary>
    bool roundCanChange(int targetX, int targetY, int startX, int startY)
    {
        if (targetX >= 0 && targetX < getMaxColumn() && targetY >= 0 && targetY < getMaxRow() && !remindList.Contains(middleObjects[targetX, targetY])
           && ifCanbeLianxian(targetX, targetY) && middleObjects[targetX, targetY].getSkillType() == SkillType.normal &&
           !havaLianxianZhangai(new Vector2(targetX, targetY), new Vector2(startX, startY)))
        {
            return true;
        }
        else
            return false;
    }
    /// <summary>
    /// Bounds checks come before the array access. Duplicates cannot occur because the eight
    /// offsets used by havaTwoSameObjectsRound are all different.
    /// </summary>
    void recordRemindList(int targetX, int targetY, int startX, int startY, XiaochuType type)
    {
        if (targetX >= 0 && targetX < getMaxColumn() && targetY >= 0 && targetY < getMaxRow() && ifCanbeLianxian(targetX, targetY) && middleObjects[targetX, targetY].getXiaochuType() == type &&
          !havaLianxianZhangai(new Vector2(targetX, targetY), new Vector2(startX, startY)))
        {
            remindList.Add(middleObjects[targetX, targetY]);
        }
    }
    public void playSoundWithVolumn(string name, GameObject gameObject, float volumn = 1f)
    {
        // A GameObject without a SoumdPlayer component plays nothing. This holds for all three
        // sound methods.
        if (gameObject.GetComponent<SoumdPlayer>() != null)
        {
            gameObject.GetComponent<SoumdPlayer>().PlayWithVolumn(loadXiaochuResouce.getAudio(name), volumn);
        }
    }
    public void playSound(string name, GameObject gameObject,float pitch)
    {
        if (gameObject.GetComponent<SoumdPlayer>() != null)
        {
            gameObject.GetComponent<SoumdPlayer>().Play(loadXiaochuResouce.getAudio(name),pitch);
        }
    }
    public void playSound(string name, GameObject gameObject)
    {
        if (gameObject.GetComponent<SoumdPlayer>() != null)
        {
            gameObject.GetComponent<SoumdPlayer>().Play(loadXiaochuResouce.getAudio(name));
        }
    }
    public ArrayList getExpFlyObject()
    {
        return expFlyObject;
    }

    public MiddleObject[,] getMiddleObject()
    {
        return middleObjects;
    }

    public ButtomObject[,] getButtomObject()
    {
        return buttomObjects;
    }
   
    public DaojuManger getDaojuManager()
    {
        return daojuManager;
    }
    public void reSetQipan()
    {
        StartCoroutine(recreatQipan());
    }

    /// <summary>
    /// Shuffles the board over about 1.3 seconds with input disabled.
    /// </summary>
    IEnumerator recreatQipan()
    {
        setCanplay(false);
        // A zero-second wait still gives up control until a later frame before the shuffle begins.
        yield return new WaitForSeconds(0f);
        playSound("Sound_recreat", this.gameObject);
        for (int x = 0; x < getMaxColumn(); x++)
        {
            for (int y = 0; y < getMaxRow(); y++)
            {
                // Only connectable pieces with no top object take part, so covered pieces and
                // non-piece cells stay where they are.
                if (ifCanbeLianxian(x, y) && topObjects[x,y].getTopObjectType() == TopObjectType.none)
                {
                    recreatRecordList.Add(middleObjects[x, y]);
                }
            }
        }
        for (int i = 0; i < recreatRecordList.Count; i++)
        {
            int x = (recreatRecordList[i] as XiaochuObject).getX();
            int y = (recreatRecordList[i] as XiaochuObject).getY();
            // All collected pieces move to the screen position of cell (3,3) over 0.5 s.
            middleObjects[x, y].item.transform.DOMove(indexToLocalPositionXiaochu(3, 3), 0.5f).SetEase(Ease.OutCubic);
        }
        // The 0.6 s wait is longer than the 0.5 s tween, so the pieces have gathered before their
        // board slots are swapped.
        yield return new WaitForSeconds(0.6f);
        for (int i = 0; i < recreatRecordList.Count; i++)
        {
            // Random.Range with int bounds excludes the upper bound, so randomIndex lies in
            // 0..Count-1. When it equals i, no swap is made.
            int randomIndex = UnityEngine.Random.Range(0, recreatRecordList.Count);
            if (randomIndex != i)
            {
                int x1 = (recreatRecordList[i] as XiaochuObject).getX(); int y1 = (recreatRecordList[i] as XiaochuObject).getY();
                int x2 = (recreatRecordList[randomIndex] as XiaochuObject).getX(); int y2 = (recreatRecordList[randomIndex] as XiaochuObject).getY();
                XiaochuObject temporary = middleObjects[x1, y1] as XiaochuObject;
                middleObjects[x1, y1] = middleObjects[x2, y2];
                // setIndex keeps each piece's own coordinates in step with its new slot. Later
                // iterations read getX/getY from the objects, so they always see current
                // positions.
                middleObjects[x1, y1].setIndex(x1, y1);
                middleObjects[x2, y2] = temporary;
                middleObjects[x2, y2].setIndex(x2, y2);
            }
        }
        for (int i = 0; i < recreatRecordList.Count; i++)
        {
            int x = (recreatRecordList[i] as XiaochuObject).getX();
            int y = (recreatRecordList[i] as XiaochuObject).getY();
            // Each piece moves from the gathering point to its new cell over 0.5 s. The 0.7 s wait
            // below lets this finish before input returns.
            middleObjects[x, y].item.transform.DOMove(indexToLocalPositionXiaochu(x, y), 0.5f).SetEase(Ease.InCubic);
        }
        // recreatRecordList is a field and is emptied here, so the next shuffle starts from an
        // empty list.
        recreatRecordList.Clear();
        yield return new WaitForSeconds(0.7f);
        setCanplay(true);
        // Resets havaRemind once the new layout is in place.
        havaRemind = false;
    }
    public AccountManager getAccountManager()
    {
        return accountManager;
    }
    public ScoleManager ScoleManger
    {
        get
        {
            return scoleManger;
        }
        set
        {
            scoleManger = value;
        }
    }
    /// <summary>
    /// Fills a cell with a pooled "emptyObject" placed at the cell's position and wrapped as
    /// MiddleType.none.
    /// </summary>
    public MiddleObject creatEmptyMiddleObject(int i, int j)
    {
        UnityEngine.GameObject creatItem = PathologicalGames.PoolManager.Pools["objectPool"].Spawn("emptyObject").gameObject;
        creatItem.transform.position = indexToLocalPositionXiaochu(i, j);
        return new MiddleObject(MiddleType.none, creatItem, this, i, j);
    }
    public GameCtr getGameCtrl()
    {
        return gameCtr;
    }
    public void AccountFireSkill(float dely)
    {
        StartCoroutine(getAccountManager().accountFireSkill(dely));
    }

    public ExpCircle[,] getExpCircles()
    {
        return expCircle;
    }
    public void AccountExpSkill()
    {
        StartCoroutine(accountManager.AccountExpSkill());
    }

    /// <summary>
    /// Tints every flower, leaf, mush, stawberry and waterDrop piece whose type differs from the
    /// given type. Other types, and pieces of the given type, are not touched.
    /// </summary>
    public void lianxianChangeObjectAlpha(XiaochuType type, float gray, float alpha)
    {
        for (int x = 0; x < getMaxColumn(); x++)
        {
            for (int y = 0; y < getMaxRow(); y++)
            {
                if (middleObjects[x, y].getMiddleType() == MiddleType.xiaochuObject)
                {
                    if (middleObjects[x, y].getXiaochuType() == XiaochuType.flower || middleObjects[x, y].getXiaochuType() == XiaochuType.leaf || middleObjects[x, y].getXiaochuType() == XiaochuType.mush
                        || middleObjects[x, y].getXiaochuType() == XiaochuType.stawberry || middleObjects[x, y].getXiaochuType() == XiaochuType.waterDrop)
                    {
                        if (middleObjects[x, y].getXiaochuType() != type)
                        {
                            // RGB is multiplied by gray on top of the current colour, while alpha
                            // is set outright. So gray 0.5 applied twice leaves a channel at 0.25
                            // of its first value.
                            middleObjects[x, y].item.GetComponent<SpriteRenderer>().color = new Color(middleObjects[x, y].item.GetComponent<SpriteRenderer>().color.r * gray,
                                  middleObjects[x, y].item.GetComponent<SpriteRenderer>().color.g * gray, middleObjects[x, y].item.GetComponent<SpriteRenderer>().color.b * gray, alpha);

                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// The three hammer methods each run the matching DaojuManger coroutine on this MonoBehaviour,
    /// for a row, a column or a cross at (i,j).
    /// </summary>
    public void hammerHengExp(int i, int j)
    {
        StartCoroutine(daojuManager.hengXiaoUse(i, j));
    }
    public void hammerShuExp(int i, int j)
    {
        StartCoroutine(daojuManager.shuXiaoUse(i, j));
    }
    public void hammerShiziExp(int i, int j)
    {
        StartCoroutine(daojuManager.shiziXiaochuUse(i, j));
    }
    public void delyLoop()
    { 
        StartCoroutine(guideManger.delyLoop());
    }
}
