/*
 * Tracks the chain of tiles the player links on the board and the skill tiles and obstacle hits
 * that follow from it. Adding or removing a chained tile updates choseIndex, the pooled line
 * segments in pointLine and the per-type counts in currentRoundXiaochuCount, which feed every
 * pet's skill progress bar. Skill tiles are placed into middleObjects either by flying in from a
 * start position (monsterFireSkill) or by replacing a chosen cell (composeSkillObjcect), with the
 * tile and skill kinds taken from getPetSkillIfm. Bombs build distance-ordered rings of explosion
 * circles for expFlyObject, trails fly from pet buttons to the world origin, and the destroy
 * methods wear down or clear edge obstacles and middle-layer obstacles. All spawned visuals come
 * from and return to the "objectPool" pool.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG;
using DG.Tweening;
using Assets.Scripts;
using Assets.Scripts.Xiaochu;
using System;
using PathologicalGames;

public partial class XiaochuControler : MonoBehaviour
{

    /// <summary>
    /// Order matters: the Add comes first because changeObjectNumBuLianxian and
    /// changeAllPetsSkillPer both read the new choseIndex.Count. Once there are at least two picks,
    /// one line segment joins the last two, so pointLine keeps one fewer entry than choseIndex.
    /// </summary>
    void addObjectTochose(XiaochuObject xiaochuObject)
    {
        choseIndex.Add(xiaochuObject);
        decideLianxiaoSound(xiaochuObject, true);
        changeObjectNumBuLianxian(choseIndex.Count);
        xiaochuObject.punchScale(false);
        xiaochuObject.preSkill();
        changeAllPetsSkillPer(xiaochuObject.getTileType());
        decideAddPointAni(xiaochuObject);

        // For Count == 2 the indexes Count-2 and Count-1 are 0 and 1, so both branches join the
        // last two picks.
        if (choseIndex.Count == 2)
        {
            var lineInstance = PoolManager.Pools["objectPool"].Spawn("line").gameObject;
            var firstObject = choseIndex[0] as XiaochuObject;
            var secondObject = choseIndex[1] as XiaochuObject;

            // The angle comes from grid indexes, while the position is the midpoint of the two
            // items' world positions; items at (0,0,0) and (1,1,0) put the segment at (0.5,0.5,0).
            Vector3 pos1 = new Vector3(firstObject.getX(), firstObject.getY(), 0);
            Vector3 pos2 = new Vector3(secondObject.getX(), secondObject.getY(), 0);
            lineInstance.transform.position = new Vector3((firstObject.item.transform.position.x + secondObject.item.transform.position.x) / 2, (firstObject.item.transform.position.y + secondObject.item.transform.position.y) / 2, (firstObject.item.transform.position.z + secondObject.item.transform.position.z) / 2);
            lineInstance.transform.rotation = decideAngle(pos1, pos2);

            pointLine.Add(lineInstance);
        }
        else if (choseIndex.Count > 2)
        {
            var lineInstance = PoolManager.Pools["objectPool"].Spawn("line").gameObject;
            var firstObject = choseIndex[choseIndex.Count - 2] as XiaochuObject;
            var secondObject = choseIndex[choseIndex.Count - 1] as XiaochuObject;

            Vector3 pos1 = new Vector3(firstObject.getX(), firstObject.getY(), 0);
            Vector3 pos2 = new Vector3(secondObject.getX(), secondObject.getY(), 0);
            lineInstance.transform.position = new Vector3((firstObject.item.transform.position.x + secondObject.item.transform.position.x) / 2, (firstObject.item.transform.position.y + secondObject.item.transform.position.y) / 2, (firstObject.item.transform.position.z + secondObject.item.transform.position.z) / 2);

            lineInstance.transform.rotation = decideAngle(pos1, pos2);

            pointLine.Add(lineInstance);
        }

        // The swap to the chosen sprite is undone in removeObjectFromchose, which sets the
        // unchosed sprite.
        xiaochuObject.item.gameObject.GetComponent<SpriteRenderer>().sprite = xiaochuObject.chosed;
        comboManager();
    }

    /// <summary>
    /// Rewrites the counts for all five tile types, then adds the chain length to the chain's own
    /// type. Example: 3 flowers under explosion circles plus a chain of 4 flowers gives Flower = 7.
    /// The chain's type is expected to be one of the five keys written here.
    /// </summary>
    void decideCurrentRoundXiaochuNum(DataManager.TiledType tiledType, int choseIndexCount)
    {
        var flowerCount = decideExpObectNum(DataManager.TiledType.Flower);
        var waterCount = decideExpObectNum(DataManager.TiledType.Water);
        var strawberryCount = decideExpObectNum(DataManager.TiledType.Strawberry);
        var leaveCount = decideExpObectNum(DataManager.TiledType.Leave);
        var mushCount = decideExpObectNum(DataManager.TiledType.Mush);
        currentRoundXiaochuCount[DataManager.TiledType.Flower.ToString()] = flowerCount;
        currentRoundXiaochuCount[DataManager.TiledType.Water.ToString()] = waterCount;
        currentRoundXiaochuCount[DataManager.TiledType.Strawberry.ToString()] = strawberryCount;
        currentRoundXiaochuCount[DataManager.TiledType.Leave.ToString()] = leaveCount;
        currentRoundXiaochuCount[DataManager.TiledType.Mush.ToString()] = mushCount;

        // The chained tiles are left out of decideExpObectNum, so adding choseIndexCount here does
        // not count them twice.
        currentRoundXiaochuCount[tiledType.ToString()] = (int)currentRoundXiaochuCount[tiledType.ToString()] + choseIndexCount;

    }


    /// <summary>
    /// Picks one of eight fixed rotations by comparing the two grid positions axis by axis, so any
    /// diagonal, whatever its slope, maps to a multiple of 45. Example: first (2,3), second (3,4)
    /// has x smaller and y smaller, giving -135.
    /// </summary>
    Quaternion decideAngle(Vector3 firstPos, Vector3 secondPos)
    {
        // The all-zero quaternion is never returned, since every pair of points takes a branch
        // (equal points take the first one and give -90).
        var result = new Quaternion(0, 0, 0, 0);
        if (firstPos.x == secondPos.x)
        {
            if (firstPos.y > secondPos.y)
            {
                result = Quaternion.Euler(0, 0, 90);
            }
            else
            {
                result = Quaternion.Euler(0, 0, -90);
            }
        }
        else if (firstPos.y == secondPos.y)
        {
            if (firstPos.x > secondPos.x)
            {
                result = Quaternion.Euler(0, 0, 0);
            }
            else
            {
                result = Quaternion.Euler(0, 0, 180);
            }
        }
        else if (firstPos.x < secondPos.x)
        {
            if (firstPos.y < secondPos.y)
            {
                result = Quaternion.Euler(0, 0, -135);
            }
            else
            {
                result = Quaternion.Euler(0, 0, 135);
            }
        }
        else if (firstPos.x > secondPos.x)
        {
            if (firstPos.y > secondPos.y)
            {
                result = Quaternion.Euler(0, 0, 45);
            }
            else
            {
                result = Quaternion.Euler(0, 0, -45);
            }
        }
        return result;
    }

    /// <summary>
    /// Despawns the newest segment. An empty pointLine makes the index -1, which throws.
    /// </summary>
    void removePointLine()
    {
        var line = pointLine[pointLine.Count - 1] as GameObject;
        PathologicalGames.PoolManager.Pools["objectPool"].Despawn(line.transform);
        pointLine.Remove(line);
    }


    /// <summary>
    /// The counts must be refreshed before the bars are set, because setPetSkillPer reads
    /// currentRoundXiaochuCount. All five bars are updated since the circle counts can change for
    /// every type.
    /// </summary>
    void changeAllPetsSkillPer(DataManager.TiledType tiledType)
    {
        decideCurrentRoundXiaochuNum(tiledType, choseIndex.Count);
        setPetSkillPer(DataManager.TiledType.Flower);
        setPetSkillPer(DataManager.TiledType.Water);
        setPetSkillPer(DataManager.TiledType.Leave);
        setPetSkillPer(DataManager.TiledType.Mush);
        setPetSkillPer(DataManager.TiledType.Strawberry);
    }

    /// <summary>
    /// Undoes the visuals of addObjectTochose. The line segment is not despawned here;
    /// removePointLine does that.
    /// </summary>
    void removeObjectFromchose(XiaochuObject xiaochuObject, int removeNum)
    {
        xiaochuObject.item.gameObject.GetComponent<SpriteRenderer>().sprite = xiaochuObject.unchosed;
        xiaochuObject.punchScale(false);
        choseIndex.Remove(xiaochuObject);
        // Runs after the Remove, so the recomputed progress no longer counts this tile.
        changeAllPetsSkillPer(xiaochuObject.getTileType());

    }

    /// <summary>
    /// Scans every cell and counts those that have an explosion circle, are not in the chain, hold
    /// a plain tile of the given type and pass decideMiddleObjectCanBeExp with a threshold of 5.
    /// Every middleObjects and topObjects cell is expected to be non-null.
    /// </summary>
    int decideExpObectNum(DataManager.TiledType type)
    {
        var count = 0;
        for (int i = 0; i < getMaxColumn(); i++)
        {
            for (int j = 0; j < getMaxRow(); j++)
            {
                if (expCircle[i, j] != null && !choseIndex.Contains(middleObjects[i, j]) && middleObjects[i, j].getMiddleType() == MiddleType.xiaochuObject && middleObjects[i, j].getTileType() == type)
                {
                    if (decideMiddleObjectCanBeExp(i, j, 5))
                    {
                        count++;
                    }

                }
            }
        }

        return count;

    }
    /// <summary>
    /// True when nothing covers the cell, or when a fruit basket covers it and its destroy count is
    /// at most count. A basket with count 3 passes at threshold 5, and one with count 6 fails.
    /// </summary>
    bool decideMiddleObjectCanBeExp(int i, int j, int count)
    {
        if (topObjects[i, j].getTopObjectType() == TopObjectType.none || ((topObjects[i, j].getTopObjectType() == TopObjectType.fruitBsket) && (topObjects[i, j].getDestoryCount() <= count)))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Walks rows from 6 down to 0 and, in the first row that has any, returns a random cell that
    /// is linkable or empty, has no top object and has no skill yet. The fixed start row expects at
    /// least 7 rows. If no row qualifies, (0,0) is returned without being checked. Vectors hold
    /// (column, row).
    /// </summary>
    public Vector2 ranSkillPosition()
    {
        for (int i = 6; i >= 0; --i)
        {
            var freeCells = new ArrayList();
            for (int j = 0; j < getMaxColumn(); j++)
            {
                if (ifCanbeLianxian(j, i) || middleObjects[j, i].getMiddleType() == MiddleType.none)
                {
                    if (topObjects[j, i].getTopObjectType() == TopObjectType.none && middleObjects[j, i].getSkillType() == SkillType.normal)
                    {
                        freeCells.Add(new Vector2(j, i));
                    }

                }

            }
            if (freeCells.Count > 0)
            {
                // The int overload of Random.Range excludes its upper bound, so every index from 0
                // to Count-1 can be drawn.
                var randNum = UnityEngine.Random.Range(0, freeCells.Count);
                return (Vector2)freeCells[randNum];
            }
        }

        return new Vector2(0, 0);

    }
    /// <summary>
    /// Collects every linkable cell with no top object and no skill as a (column, row) Vector2. The
    /// list is empty if no cell qualifies.
    /// </summary>
    public  ArrayList ranAccountSkillPos()
    {
        ArrayList result = new ArrayList();
        for (int i = 0; i < getMaxColumn(); ++i)
        {
            for (int j = 0; j < getMaxRow(); ++j)
            {
                if (ifCanbeLianxian(i, j) && topObjects[i, j].getTopObjectType() == TopObjectType.none && middleObjects[i, j].getSkillType() == SkillType.normal)
                {
                    result.Add(new Vector2(i, j));
                }


            }
        }
        return result;
    }
    /// <summary>
    /// Drops a pet skill tile onto a random free cell, spawning it at startPos and tweening it into
    /// place.
    /// </summary>
    public void monsterFireSkill(DataManager.TiledType tiledtype, Vector3 startPos)
    {
        int x;
        int y;
        // Both branches pick the cell the same way. The only difference is that a tile type
        // matching currentRoundXiaochuKind returns without changing anything while canCompose is
        // set.
        if (tiledtype == currentRoundXiaochuKind)
        {
            var skillPos = ranSkillPosition();
            x = (int)skillPos.x;
            y = (int)skillPos.y;
            if (canCompose)
            {
                return;
            }
        }
        else
        {
            var skillPos = ranSkillPosition();
            x = (int)skillPos.x;
            y = (int)skillPos.y;
        }

        // Each getPetSkillIfm call rolls its own random number. The skill type depends on that
        // roll only when the pet entry is outside 0–3, so these two calls can then disagree.
        var type = getPetSkillIfm(tiledtype).getXiaochuType();
        var skillType = getPetSkillIfm(tiledtype).getSkillType();

        // A visible occupant is despawned before the cell reference is overwritten, so it is
        // returned to the pool.
        if (middleObjects[x, y].item != null && middleObjects[x, y].item.activeSelf)
        {
            DespawnXiaochuObject(middleObjects[x, y]);
        }
        var skillObject = creatXiaochuObjectFromPool(type.ToString() + skillType.ToString(), x, y, type, skillType, startPos);

        middleObjects[x, y] = skillObject;

        // The tile is drawn on the "Hero" layer while it flies for 0.5 s, and the completion
        // callback puts it back on "MiddleObject".
        skillObject.item.GetComponent<SpriteRenderer>().sortingLayerName = "Hero";
        var skillMoveTween = skillObject.item.transform.DOMove(indexToLocalPositionXiaochu(x, y), 0.5f).SetEase(Ease.Linear);
        // The flag lets only one drop sound start until some tween finishes. When several skills
        // fire together, the first completion clears it for all of them.
        if (!havaPlayDropSkillSound)
        {
            havaPlayDropSkillSound = true;
            playSound("Sound_skilldrop", skillObject.item);
        }

        skillMoveTween.OnComplete(() =>
        {
            havaPlayDropSkillSound = false;
            skillObject.item.GetComponent<SpriteRenderer>().sortingLayerName = "MiddleObject";
        });
    }

    /// <summary>
    /// Replaces the cell at (composeIndex.x, composeIndex.y), ignoring z, with a pet skill tile of
    /// composeObject's type. The tile stays hidden until pointAni has grown and shrunk, about 0.4
    /// s.
    /// </summary>
    public void composeSkillObjcect(XiaochuObject composeObject, Vector3 composeIndex)
    {
        int targetX = (int)composeIndex.x;
        int targetY = (int)composeIndex.y;
        DespawnXiaochuObject(middleObjects[targetX, targetY]);
        var type = getPetSkillIfm(composeObject.getTileType()).getXiaochuType();
        var skillType = getPetSkillIfm(composeObject.getTileType()).getSkillType();



        var skillObject = creatXiaochuObjectFromPool(type.ToString() + skillType.ToString(), targetX, targetY, type, skillType, indexToLocalPositionXiaochu(targetX, targetY));
        skillObject.item.SetActive(false);
        middleObjects[targetX, targetY] = skillObject;


        // Both tweens act on the same transform: the grow to 1.3 runs from 0 to 0.2 s, and the
        // shrink to 0 starts at 0.2 s.
        pointAni.transform.DOScale(new Vector3(1.3f, 1.3f, 0), 0.2f);
        var shrinkTween = pointAni.transform.DOScale(new Vector3(0, 0, 0), 0.2f).SetDelay(0.2f);
        shrinkTween.OnComplete(() =>
        {
            // Scale is reset before the despawn so the pooled pointAni comes back at normal size
            // the next time it is spawned.
            pointAni.transform.localScale = new Vector3(1f, 1f, 1f);
            if (pointAni.activeSelf)
            {
                PathologicalGames.PoolManager.Pools["objectPool"].Despawn(pointAni.transform);
            }
            skillObject.item.SetActive(true);
            var composeAni = playEffect("compose", indexToLocalPositionXiaochu(targetX, targetY));
            playSound("Sound_skilldrop", composeAni);
        });

    }
    /// <summary>
    /// Builds a template object, positioned at (0,0) with no item, that is only read for its tile
    /// kind and skill kind. The pet entry used depends on the type: Mush 0, Strawberry 1, Leave 2,
    /// Water or anything else 3, Flower 4. Entry values map 0 kuoshan, 1 zhongxiao, 2 hengxiao, 3
    /// shizi. Any other value keeps the random pick. Example: Strawberry with pet[1] = 2 gives
    /// stawberry with hengxiao.
    /// </summary>
    public XiaochuObject getPetSkillIfm(DataManager.TiledType tiledtype)
    {

        XiaochuType xiaochuType;
        // The random pick uses a different order from the pet mapping: 1 is hengxiao and 2 is
        // zhongxiao. Range(0, 4) yields only 0–3, so the hengxiao default is always replaced.
        var randNum = UnityEngine.Random.Range(0, 4);
        var skillType = SkillType.hengxiao;
        switch (randNum)
        {
            case 0:
                skillType = SkillType.kuoshan;
                break;
            case 1:
                skillType = SkillType.hengxiao;
                break;
            case 2:
                skillType = SkillType.zhongxiao;
                break;
            case 3:
                skillType = SkillType.shizi;
                break;
        }
        if (tiledtype == DataManager.TiledType.Flower)
        {
            xiaochuType = XiaochuType.flower;
            switch (DataManager.pet[4])
            {
                case 0:
                    Debug.Log("yello kuosan");
                    skillType = SkillType.kuoshan;
                    break;
                case 1:
                    skillType = SkillType.zhongxiao;
                    break;
                case 2:
                    skillType = SkillType.hengxiao;
                    break;
                case 3:
                    skillType = SkillType.shizi;
                    break;


            }
        }
        else if (tiledtype == DataManager.TiledType.Leave)
        {
            xiaochuType = XiaochuType.leaf;
            switch (DataManager.pet[2])
            {
                case 0:
                    Debug.Log("leave kuosan");
                    skillType = SkillType.kuoshan;
                    break;
                case 1:
                    skillType = SkillType.zhongxiao;
                    break;
                case 2:
                    skillType = SkillType.hengxiao;
                    break;
                case 3:
                    skillType = SkillType.shizi;
                    break;


            }
        }
        else if (tiledtype == DataManager.TiledType.Mush)
        {
            xiaochuType = XiaochuType.mush;
            switch (DataManager.pet[0])
            {
                case 0:
                    Debug.Log("mush kuosan");
                    skillType = SkillType.kuoshan;
                    break;
                case 1:
                    skillType = SkillType.zhongxiao;
                    break;
                case 2:
                    skillType = SkillType.hengxiao;
                    break;
                case 3:
                    skillType = SkillType.shizi;
                    break;


            }
        }
        else if (tiledtype == DataManager.TiledType.Strawberry)
        {
            xiaochuType = XiaochuType.stawberry;
            switch (DataManager.pet[1])
            {
                case 0:
                    Debug.Log("red kuosan");
                    skillType = SkillType.kuoshan;
                    break;
                case 1:
                    skillType = SkillType.zhongxiao;
                    break;
                case 2:
                    skillType = SkillType.hengxiao;
                    break;
                case 3:
                    skillType = SkillType.shizi;
                    break;


            }
        }
        else
        {
            xiaochuType = XiaochuType.waterDrop;
            switch (DataManager.pet[3])
            {
                case 0:
                    Debug.Log("blue kuosan");
                    skillType = SkillType.kuoshan;
                    break;
                case 1:
                    skillType = SkillType.zhongxiao;
                    break;
                case 2:
                    skillType = SkillType.hengxiao;
                    break;
                case 3:
                    skillType = SkillType.shizi;
                    break;


            }
        }
        return new XiaochuObject(0, 0, null, xiaochuType, skillType, this, MiddleType.xiaochuObject, tiledtype);
    }

    /// <summary>
    /// Builds one wave list and appends it to expFlyObject. The first entry is Vector3(origin, 4),
    /// and each later entry is the ring of cells at Manhattan distance n, for n from 1 to
    /// 2*maxColumn-2. Example: origin (0,0) gives ring 1 = (1,0),(0,1). Rings are added even when
    /// they are empty.
    /// </summary>
    public void useBomb(int origionX, int origionY)
    {
        ArrayList skillObjectList = new ArrayList();
        skillObjectList.Add(new Vector3(origionX, origionY, 4));
        if (expCircle[origionX, origionY] == null)
        {
            // By De Morgan this skips only cells whose middle object is a caodui obstacle; all
            // other cells get a circle.
            if (middleObjects[origionX, origionY].getMiddleType() != MiddleType.zhangai || middleObjects[origionX, origionY].getZhangaiType() != XiaochuZhangaiType.caodui)
            {
                expCircle[origionX, origionY] = creatExpCircleFromPool("expCircle", origionX, origionY);
            }
        }

        for (int n = 1; n < getMaxColumn() * 2 - 1; ++n)
        {
            ArrayList expIndex = new ArrayList();
            for (int i = 0; i < getMaxColumn(); ++i)
            {
                for (int j = 0; j < getMaxRow(); ++j)
                {
                    if ((Mathf.Abs(i - origionX) + Mathf.Abs(j - origionY)) == n)
                    {
                        // Cells that already have a circle are left out of the ring, so no cell is
                        // queued twice.
                        if (expCircle[i, j] == null)
                        {
                            if (middleObjects[i, j].getMiddleType() != MiddleType.zhangai || middleObjects[i, j].getZhangaiType() != XiaochuZhangaiType.caodui)
                            {
                                expIndex.Add(new Vector2(i, j));
                                expCircle[i, j] = creatExpCircleFromPool("expCircle", i, j);
                            }
                        }
                    }
                }
            }
            skillObjectList.Add(expIndex);
        }
        expFlyObject.Add(skillObjectList);
    }

    /// <summary>
    /// The coroutine runs on this component, so it stops if this object is disabled or destroyed.
    /// </summary>
    public void hammerBombExp(int i, int j)
    {
        StartCoroutine(daojuManager.bombUse(i, j));
    }

    /// <summary>
    /// Registers each prefab found under the two Resources folders with objectPool. Prefabs from
    /// xiaochu1 preload 5 instances each and those from xiaochu2 preload 1. CreatePrefabPool is
    /// given the entry that was just appended.
    /// </summary>
    void addPreObjectToPool()
    {
        var xiaochu1Prefabs = Resources.LoadAll<Transform>("Prefabs/xiaochu1");
        var xiaochu2Prefabs = Resources.LoadAll<Transform>("Prefabs/xiaochu2");
        SpawnPool pool = PoolManager.Pools["objectPool"];
        for (int i = 0; i < xiaochu1Prefabs.Length; ++i)
        {
            PrefabPool prefabPool = new PrefabPool(xiaochu1Prefabs[i]);
            prefabPool.preloadAmount = 5;
            if (pool._perPrefabPoolOptions.Contains(prefabPool) == false)
            {
                pool._perPrefabPoolOptions.Add(prefabPool);
                pool.CreatePrefabPool(pool._perPrefabPoolOptions[pool._perPrefabPoolOptions.Count - 1]);
            }

        }
        for (int i = 0; i < xiaochu2Prefabs.Length; ++i)
        {
            PrefabPool prefabPool = new PrefabPool(xiaochu2Prefabs[i]);
            prefabPool.preloadAmount = 1;
            if (pool._perPrefabPoolOptions.Contains(prefabPool) == false)
            {
                pool._perPrefabPoolOptions.Add(prefabPool);
                pool.CreatePrefabPool(pool._perPrefabPoolOptions[pool._perPrefabPoolOptions.Count - 1]);
            }

        }
    }
    /// <summary>
    /// Progress = (skills triggered + this round's count) / PetSkillMaxNum. The integers are summed
    /// before the float division, so 6 + 4 with a max of 20 gives 0.5. The value is not clamped
    /// here.
    /// </summary>
    void setPetSkillPer(DataManager.TiledType tiledType)
    {
        gameCtr.petManager.UpdateProgress(tiledType, ((int)trigerSkillNum[tiledType.ToString()] + (int)currentRoundXiaochuCount[tiledType.ToString()]) / (float)DataManager.PetSkillMaxNum);
    }

    /// <summary>
    /// Returns 9 points from startPos to targetPos: the straight segment split into eighths, with
    /// the interior points pushed along x by a symmetric bulge of side*height/20 times 0.4375,
    /// 0.625, 0.8125, 1, 0.8125, 0.625, 0.4375. height is 10–24, so the peak offset is 0.5–1.2
    /// units. Example: height 20 and side 1 puts the middle point 1.0 to the right.
    /// </summary>
    Vector3[] getCurclePath(Vector3 startPos, Vector3 targetPos)
    {
        var height = UnityEngine.Random.Range(10, 25);
        var sides = new int[] { -1, 1 };
        var side = sides[UnityEngine.Random.Range(0, 2)];
        Vector3 pianyiliang = targetPos - startPos;
        Vector3[] pathToGo = new Vector3[9];
        pathToGo[0] = startPos;
        // If bending toward side would push the midpoint past x = ±3, the bend is mirrored to
        // the other side so the trail stays on screen. The test uses height/100 while the real
        // offset uses height/20.
        if ((startPos.x + (pianyiliang.x / 2) + side * (height / 100f)) <= -3f || (startPos.x + (pianyiliang.x / 2) + side * (height / 100f)) >= 3f)
        {
            pathToGo[1] = startPos + pianyiliang / 8 + new Vector3(-side * (height / 20f) * 0.4375f, 0, 0);
            pathToGo[2] = startPos + (2 * pianyiliang) / 8 + new Vector3(-side * (height / 20f) * 0.625f, 0, 0);
            pathToGo[3] = startPos + (3 * pianyiliang) / 8 + new Vector3(-side * (height / 20f) * 0.8125f, 0, 0);
            pathToGo[4] = startPos + (4 * pianyiliang) / 8 + new Vector3(-side * (height / 20f), 0, 0);
            pathToGo[5] = startPos + (5 * pianyiliang) / 8 + new Vector3(-side * (height / 20f) * 0.8125f, 0, 0);
            pathToGo[6] = startPos + (6 * pianyiliang) / 8 + new Vector3(-side * (height / 20f) * 0.625f, 0, 0);
            pathToGo[7] = startPos + (7 * pianyiliang) / 8 + new Vector3(-side * (height / 20f) * 0.4375f, 0, 0);
        }
        else
        {
            pathToGo[1] = startPos + pianyiliang / 8 + new Vector3(side * (height / 20f) * 0.4375f, 0, 0);
            pathToGo[2] = startPos + (2 * pianyiliang) / 8 + new Vector3(side * (height / 20f) * 0.625f, 0, 0);
            pathToGo[3] = startPos + (3 * pianyiliang) / 8 + new Vector3(side * (height / 20f) * 0.8125f, 0, 0);
            pathToGo[4] = startPos + (4 * pianyiliang) / 8 + new Vector3(side * (height / 20f), 0, 0);
            pathToGo[5] = startPos + (5 * pianyiliang) / 8 + new Vector3(side * (height / 20f) * 0.8125f, 0, 0);
            pathToGo[6] = startPos + (6 * pianyiliang) / 8 + new Vector3(side * (height / 20f) * 0.625f, 0, 0);
            pathToGo[7] = startPos + (7 * pianyiliang) / 8 + new Vector3(side * (height / 20f) * 0.4375f, 0, 0);
        }
        pathToGo[8] = targetPos;
        return pathToGo;
    }

    /// <summary>
    /// Spawns the type's trail at its pet button and sends it to the world origin in 0.3 s. Mush,
    /// Strawberry and Leave go in a straight line, while the other types follow getCurclePath. The
    /// path is computed either way. On completion the trail is despawned and the type's impact
    /// effect is spawned at the origin.
    /// </summary>
    public void creatTuowei(DataManager.TiledType tiledType)
    {
        var startPos = getPetPos(tiledType);
        var tuowei = PoolManager.Pools["objectPool"].Spawn("trail" + tiledType.ToString()).gameObject;
        tuowei.transform.position = startPos;
        Vector3[] pathToGo = getCurclePath(tuowei.transform.position, Vector3.zero);
        Tweener tuoweiTween;
        if (tiledType == DataManager.TiledType.Mush || tiledType == DataManager.TiledType.Strawberry || tiledType == DataManager.TiledType.Leave)
        {
            tuoweiTween = tuowei.transform.DOMove(Vector3.zero,0.3f).SetEase(Ease.Linear);
        }
        else
        {
            tuoweiTween = tuowei.transform.DOPath(pathToGo, 0.3f, PathType.Linear, PathMode.Sidescroller2D, 5).SetEase(Ease.Linear);
        }

        tuoweiTween.OnComplete(() =>
        {
            PoolManager.Pools["objectPool"].Despawn(tuowei.transform);
            var exp = PoolManager.Pools["objectPool"].Spawn("tuoweiexp" + tiledType.ToString());
            exp.position = Vector3.zero;
        });
    }

    /// <summary>
    /// Maps a tile type to its pet button index, in the same order as the pet entries in
    /// getPetSkillIfm. Unmatched types use index 0. The result sits 0.1 above the button with z
    /// flattened to 0.
    /// </summary>
    Vector3 getPetPos(DataManager.TiledType tiledType)
    {
        Vector3 pos;
        int index = 0;
        switch (tiledType)
        {
            case DataManager.TiledType.Mush:
                index = 0;
                break;
            case DataManager.TiledType.Strawberry:
                index = 1;
                break;
            case DataManager.TiledType.Leave:
                index = 2;
                break;
            case DataManager.TiledType.Water:
                index = 3;
                break;
            case DataManager.TiledType.Flower:
                index = 4;
                break;
            default:
                break;
        }
        pos = gameCtr.petManager.petButtom[index].transform.position+new Vector3(0,0.1f,0);
        pos.z = 0;
        return pos;
    }

    /// <summary>
    /// Returns the live chain list, so callers that change it change the chain.
    /// </summary>
    public ArrayList getChosedObject()
    {
        return choseIndex;
    }

    /// <summary>
    /// Hits the four edge obstacles around cell (x, y). Going by recordZhangaiXiaochu, column edge
    /// x lies between cells x-1 and x, and row edge y lies between cells y-1 and y. The upper
    /// edges, x+1 and y+1, are hit only when in range.
    /// </summary>
    public void destoryRoundLianxianZhangai(int x, int y)
    {
        destoryLianxianZhangaiColumn(x, y);
        if (x + 1 < lianxianZhangaiColumn.GetLength(0))
        {
            destoryLianxianZhangaiColumn(x + 1, y);
        }
        destoryLianxianZhangaiRow(x, y);
        if (y + 1 < lianxianZhangaiColumn.GetLength(1))
        {
            destoryLianxianZhangaiRow(x, y + 1);
        }
    }
    /// <summary>
    /// Adds each neighbour of (x, y) to beAffectXiaochuZhangai when no edge obstacle lies between
    /// them and it is not already listed. The edge indexes follow the layout above: [x,y] on the
    /// low side and [x+1,y] or [x,y+1] on the high side.
    /// </summary>
    void recordZhangaiXiaochu(int x, int y)
    {
        if (x - 1 >= 0 && !beAffectXiaochuZhangai.Contains(middleObjects[x - 1, y]) && lianxianZhangaiColumn[x, y].getType() == LianxianZhangaiType.none)
        {
            beAffectXiaochuZhangai.Add(middleObjects[x - 1, y]);
        }
        if (x + 1 < maxColumn && !beAffectXiaochuZhangai.Contains(middleObjects[x + 1, y]) && lianxianZhangaiColumn[x + 1, y].getType() == LianxianZhangaiType.none)
        {
            beAffectXiaochuZhangai.Add(middleObjects[x + 1, y]);
        }
        if (y + 1 < maxRow && !beAffectXiaochuZhangai.Contains(middleObjects[x, y + 1]) && lianxianZhangaiRow[x, y + 1].getType() == LianxianZhangaiType.none)
        {
            beAffectXiaochuZhangai.Add(middleObjects[x, y + 1]);
        }
        if (y - 1 >= 0 && !beAffectXiaochuZhangai.Contains(middleObjects[x, y - 1]) && lianxianZhangaiRow[x, y].getType() == LianxianZhangaiType.none)
        {
            beAffectXiaochuZhangai.Add(middleObjects[x, y - 1]);
        }
    }

    /// <summary>
    /// Only mutiao edges play their effect and get destoryByXiaochu. Any non-none edge whose count
    /// is already 0 or less is then cleared: it is recorded, despawned and replaced by a none
    /// placeholder with a null item and count 9999.
    /// </summary>
    void destoryLianxianZhangaiColumn(int x, int y)
    {
        if (lianxianZhangaiColumn[x, y].getType() != LianxianZhangaiType.none)
        {
            if (lianxianZhangaiColumn[x, y].getType() == LianxianZhangaiType.mutiao)
            {

                var zhangaiBoom = playEffect("mutiaobaozha", indexToLocalPositionLianxianColumn(x, y));
                playSound("Sound_mashengexp", zhangaiBoom);
                lianxianZhangaiColumn[x, y].destoryByXiaochu();
            }
            if (lianxianZhangaiColumn[x, y].getDestoryCount() <= 0)
            {
                recordXiaochuCount(lianxianZhangaiColumn[x, y].getTiledType(), 1);
                PathologicalGames.PoolManager.Pools["objectPool"].Despawn(lianxianZhangaiColumn[x, y].getItem().transform);
                lianxianZhangaiColumn[x, y] = new LianxianZhangai(null, LianxianZhangaiType.none, Direction.none, 9999, x, y, this);
            }



        }
    }
    /// <summary>
    /// Row-edge counterpart of destoryLianxianZhangaiColumn, with the same rules.
    /// </summary>
    void destoryLianxianZhangaiRow(int x, int y)
    {
        if (lianxianZhangaiRow[x, y].getType() != LianxianZhangaiType.none)
        {
            if (lianxianZhangaiRow[x, y].getType() == LianxianZhangaiType.mutiao)
            {
                var zhangaiBoom = playEffect("mutiaobaozha", indexToLocalPositionLianxianRow(x, y));
                playSound("Sound_mashengexp", zhangaiBoom);

                lianxianZhangaiRow[x, y].destoryByXiaochu();
            }
            if (lianxianZhangaiRow[x, y].getDestoryCount() <= 0)
            {
                recordXiaochuCount(lianxianZhangaiRow[x, y].getTiledType(), 1);
                PathologicalGames.PoolManager.Pools["objectPool"].Despawn(lianxianZhangaiRow[x, y].getItem().transform);
                lianxianZhangaiRow[x, y] = new LianxianZhangai(null, LianxianZhangaiType.none, Direction.none, 9999, x, y, this);
            }

        }
    }

    /// <summary>
    /// Acts only on middle-layer obstacles that none of the four listed top covers sit on. mutong,
    /// muxiang and guodongguai take a hit, and guodongguai also sets setHavaXiaochuGuodong.
    /// Obstacle middle objects are expected to be XiaochuZhangai instances.
    /// </summary>
    public void destoryXiaochuZhangai(int x, int y)
    {
        if (middleObjects[x, y].getMiddleType() == MiddleType.zhangai && topObjects[x, y].getTopObjectType() != TopObjectType.bingzhao
            && topObjects[x, y].getTopObjectType() != TopObjectType.maoqiu && topObjects[x, y].getTopObjectType() != TopObjectType.zhizhuwang && topObjects[x, y].getTopObjectType() != TopObjectType.fruitBsket)
        {
            if (middleObjects[x, y].getZhangaiType() == XiaochuZhangaiType.mutong || middleObjects[x, y].getZhangaiType() == XiaochuZhangaiType.muxiang)
            {
                (middleObjects[x, y] as XiaochuZhangai).destoryByXiaochu();
                var zhangaiBoom = playEffect("mutongbaozha", indexToLocalPositionXiaochu(x, y));
                if (middleObjects[x, y].getZhangaiType() == XiaochuZhangaiType.mutong)
                {
                    playSound("Sound_mutongexp", zhangaiBoom);
                }
                else
                {
                    playSound("Sound_muxiangexp", zhangaiBoom);
                }


            }
            else if (middleObjects[x, y].getZhangaiType() == XiaochuZhangaiType.guodongguai)
            {
                setHavaXiaochuGuodong(true);
                (middleObjects[x, y] as XiaochuZhangai).destoryByXiaochu();
                var zhangaiBoom = playEffect("guodongexp", indexToLocalPositionXiaochu(x, y));
                playSound("Sound_guodongguaiexp", zhangaiBoom);
            }

            // Runs for any obstacle type, including types not hit above, which are cleared only if
            // their count is already 0 or less. A cleared cell is recorded, despawned and replaced
            // by an empty middle object.
            if ((middleObjects[x, y] as XiaochuZhangai).getDestoryCount() <= 0)
            {
                recordXiaochuCount(middleObjects[x, y].getTileType(), 1);
                DespawnXiaochuObject(middleObjects[x, y]);
                middleObjects[x, y] = creatEmptyMiddleObject(x, y);


            }

        }
    }
}
