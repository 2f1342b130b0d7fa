/*
 * Resolves the clearing of tiles on the board: it turns the chosen chain and blast cells into
 * removals and score, runs bomb chains batch by batch, wears down covers, swamp tiles, gift tiles
 * and adjacent obstacles, and drops demo tiles across gaps before the refill. The board is held in
 * the parallel grids middleObjects, topObjects and buttomObjects, indexed [column, row]. The
 * removals in this file put an empty middle object or a none top or bottom object in the cell
 * rather than null, so later checks can still read its type. Cleared amounts go to gameCtr through
 * recordXiaochuCount, and tiles that fly away head for the task-bar slot of a matching task.
 * fallingObject locks input, then runs the demo jump pass, the general fall and the refill in that
 * order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using PathologicalGames;
using Assets.Scripts;
using Assets.Scripts.Xiaochu;


public partial class XiaochuControler : MonoBehaviour
{
    /// <summary>
    /// 爆炸技能触发的小触逐次爆炸的协程
    /// </summary>
    /// <returns></returns>
    IEnumerator expObjectInorder(ArrayList eachSkillArray,int count)
    {
        // count arrives as this chain's index k in expFlyObject, so after the increment it is k +
        // 1. Only the run whose value reaches skillCount starts expObjectCompletMove at the end.
        // For example, with skillCount 3 the run started for index 2 is that one.
        count++;
        // Entry 0 of a skill array is the Vector3 origin cell that the lookups below match
        // against, so only entries from 1 on are batches of Vector2 cells. Each batch is one ring
        // of the blast.
        for (int i = 1; i < eachSkillArray.Count; i++)
        {
            // The wait comes before every batch, the first one included, so rings go off 0.2 s
            // apart and the first one starts 0.2 s after the call.
            yield return new WaitForSeconds(0.2f);
            ArrayList batch = eachSkillArray[i] as ArrayList;
            // Resets for each batch, so the follow-up bomb sound plays once per ring rather than
            // once per cell.
            bool havaPlaySound = false;

            for (int j = 0; j < batch.Count; j++)
            {
                Vector2 vect = (Vector2)batch[j];
                int x = (int)vect.x;
                int y = (int)vect.y;
                GameObject bombEffect = playEffect("zhadanbaozha", indexToLocalPositionXiaochu(x, y));
                if (!havaPlaySound)
                {
                    havaPlaySound = true;
                    playSoundWithVolumn("Sound_bombfollow", middleObjects[x, y].item, 1.0f);
                }
                // Only one of these branches applies to a cell. A top cover takes the hit and
                // protects what lies under it; an obstacle is hit together with its swamp tile; a
                // plain tile is removed and may start a chain. Any other middle type only wears
                // down the swamp tile.
                if (topObjects[x, y].getTopObjectType() != TopObjectType.none)
                {
                    // A changeCount of 0 makes destoryBasketAndZhizhuwang reset a basket to its
                    // TextNum count instead of subtracting from it. fruitFlyUp true sends the
                    // freed tile flying to the task bar.
                    destoryMaoqiuAndBingzhao(x, y);
                    destoryBasketAndZhizhuwang(x, y, 0, true);
                }
                else if (middleObjects[x, y].getMiddleType() == MiddleType.zhangai)
                {
                    destoryXiaochuZhangai(x, y);

                    destoryZaoze(x, y);
                }
                else if (middleObjects[x, y].getMiddleType() == MiddleType.xiaochuObject)
                {
                    if (middleObjects[x, y].getXiaochuType() == XiaochuType.flower || middleObjects[x, y].getXiaochuType() == XiaochuType.leaf
                    || middleObjects[x, y].getXiaochuType() == XiaochuType.stawberry || middleObjects[x, y].getXiaochuType() == XiaochuType.waterDrop
                    || middleObjects[x, y].getXiaochuType() == XiaochuType.mush)
                    {
                        //如果有爆炸技能的话，爆炸技能触发
                        if (middleObjects[x, y].getSkillType() != SkillType.normal && middleObjects[x, y].getSkillType() != SkillType.kuoshan)
                        {                            
                            //爆炸技能触发
                            for (int k = 0; k < expFlyObject.Count; k++)    //找到对应爆炸技能
                            {
                                ArrayList hitSkillArray = expFlyObject[k] as ArrayList;
                                if (hitSkillArray.Count > 0)
                                {
                                    if (((Vector3)hitSkillArray[0]).x == x && ((Vector3)hitSkillArray[0]).y == y)
                                    {
                                        if (middleObjects[x, y].getSkillType() == SkillType.shizi)   //播放爆炸音效
                                        {
                                            playSoundWithVolumn("Sound_bombshizi", middleObjects[x, y].item);
                                        }
                                        else
                                        {
                                            playSoundWithVolumn("Sound_bombhs", middleObjects[x, y].item);
                                        }
                                        // The nested run gets k, so its own increment gives k + 1
                                        // when it is compared with skillCount.
                                        StartCoroutine(expObjectInorder(hitSkillArray, k));//爆炸动画效果                                     
                                    }
                                }
                            }                        
                        }
                        // The loop does not break, so if several tasks match the tile type, the
                        // last matching task decides the slot.
                        bool belongTar = false;
                        int index = 0;
                        for (int k = 0; k < gameCtr.taskManager.task.Count; k++)
                        {
                            if (middleObjects[x, y].getTileType() == gameCtr.taskManager.task[k].TaskType)
                            {
                                belongTar = true;
                                index = k;
                            }
                        }
                        // Matching tiles fly to slot x = -1.6 + index at height 4.7, so index 2
                        // lands at x = -0.4. Non-matching tiles fly to (-2.5, 4.5).
                        Vector3 targePos;
                        if (!belongTar)
                        {
                            targePos = new Vector3(-2.5f, 4.5f, 0);
                        }
                        else
                        {
                            targePos = new Vector3(-1.6f + index, 4.7f, 0);
                        }
                        playPiaozi(middleObjects[x, y] as XiaochuObject, false);
                        flyUp((middleObjects[x, y] as XiaochuObject), targePos, 0.6f, true,true);
                        // The grid cell is emptied right away, while the flying tile keeps its own
                        // reference until flyUp despawns it when the tween ends.
                        middleObjects[x, y] = creatEmptyMiddleObject(x, y);
                    }
                    else if (middleObjects[x, y].getXiaochuType() == XiaochuType.bomb)
                    {
                        // A bomb tile does not fly away. It is despawned on the spot, and its own
                        // chain is then looked up by origin cell in the same way as for skill
                        // tiles.
                        DespawnXiaochuObject(middleObjects[x, y]);
                        middleObjects[x, y] = creatEmptyMiddleObject(x, y);
                        for (int k = 0; k < expFlyObject.Count; k++)    //找到对应爆炸技能
                        {
                            ArrayList hitSkillArray = expFlyObject[k] as ArrayList;
                            if (hitSkillArray.Count > 0)
                            {
                                if (((Vector3)hitSkillArray[0]).x == x && ((Vector3)hitSkillArray[0]).y == y)
                                {
                                    StartCoroutine(expObjectInorder(hitSkillArray, k));//爆炸动画效果
                                    playSoundWithVolumn("Sound_bombshizi", bombEffect);
                                }
                            }
                        }
                    }
                    // Runs for every middle tile that reaches here. A gift tile (present) hits
                    // neither branch above, so this line is what damages it; for the cells already
                    // emptied above it finds no gift and does nothing.
                    destoryPresent(x, y);
                    destoryZaoze(x, y);
                }
                else
                {
                    destoryZaoze(x, y);
                }
                // Runs for every blasted cell, whatever branch was taken, so the link obstacles
                // around the cell are always hit.
                destoryRoundLianxianZhangai(x, y);
            }
        }
        if (count == skillCount)
        {
            StartCoroutine(expObjectCompletMove());
        }
    }

    /// <summary>
    /// trigerSkillNum is keyed by the tile type's name. When the counter has reached
    /// DataManager.PetSkillMaxNum, it is reset to 0 and animation 2 plays for that pet, with the
    /// flag true only if this pet is the attacker. Below the limit, animation 1 plays only for the
    /// attacking pet.
    /// </summary>
    private void decideAtackMethod(DataManager.TiledType tiledType, string attackPet)
    {
        if ((int)trigerSkillNum[tiledType.ToString()] >= DataManager.PetSkillMaxNum)
        {
            trigerSkillNum[tiledType.ToString()] = 0;
            if (attackPet == tiledType.ToString())
            {
                gameCtr.PlayPetAnim(tiledType, 2, true);
            }
            else
            {
                gameCtr.PlayPetAnim(tiledType, 2, false);
            }
        }
        else
        {
            if (attackPet == tiledType.ToString())
            {
                gameCtr.PlayPetAnim(tiledType, 1, true);
            }
        }
    }


    /// <summary>
    /// Stops input on the board by clearing the can-play flag; resumeQipan sets it again.
    /// </summary>
    public void pauseQipan()
    {
        setCanplay(false);
    }

    public void resumeQipan()
    {
        setCanplay(true);
    }



    /// <summary>
    /// 决定本回合那些小触方块要飞天堂
    /// </summary>
    private void decideFlyObject()
    {
        // count is the score total: chain tiles that are really cleared plus blast cells that hold
        // a plain tile.
        int count = 0;
        int chainCount = 0;
        // Reads choseIndex[0], so choseIndex must hold at least one tile when this runs.
        currentRoundXiaochuKind = (choseIndex[0] as XiaochuObject).getTileType();

        for (int i = 0; i < choseIndex.Count; i++)
        {                    
            XiaochuObject eachEl = choseIndex[i] as XiaochuObject;
            int x = eachEl.getX();
            int y = eachEl.getY();
            // A chosen tile that is free or under a cover other than a basket or spider web is
            // cleared and counted. A basket is counted but kept in place only if its destroy count
            // is at most the chain length. A tile under a spider web, or under a basket with a
            // larger count, stays and is not counted.
            if (topObjects[x, y].getTopObjectType() != TopObjectType.fruitBsket && topObjects[x, y].getTopObjectType() != TopObjectType.zhizhuwang)
            {
                chainCount++;
                middleObjects[x, y] = creatEmptyMiddleObject(x, y);
            }
            else if (topObjects[x, y].getTopObjectType() == TopObjectType.fruitBsket && topObjects[x, y].getDestoryCount() <= choseIndex.Count)
            {
                chainCount++;
            }
            // Runs for every chosen tile, the covered ones included, so obstacles next to any part
            // of the chain are noted.
            recordZhangaiXiaochu(x, y);
        }
        // Example: a chain of 5 with one tile under a basket of count 7 gives chainCount 4.
        recordXiaochuCount((choseIndex[0] as XiaochuObject).getTileType(), chainCount);
        count += chainCount;
        // Every chosen tile moves to choseFlyObject, the kept covered ones included, and
        // choseIndex is cleared for the next round.
        for (int i = 0; i < choseIndex.Count; i++)
        {
            choseFlyObject.Add(choseIndex[i]);
        }
        choseIndex.Clear();
        //触发爆炸和天空技能了的小触
        for (int i = 0; i < expCircle.GetLength(0); i++)
        {
            for (int j = 0; j < expCircle.GetLength(1); j++)
            {
                if (expCircle[i, j] != null)
                {
                    // A cover on top takes the blast in place of the tile beneath it, so that tile is not counted.
                    if (middleObjects[i, j].getMiddleType() == MiddleType.xiaochuObject && topObjects[i, j].getTopObjectType() == TopObjectType.none &&
                        (middleObjects[i, j].getXiaochuType() == XiaochuType.flower ||
                         middleObjects[i, j].getXiaochuType() == XiaochuType.leaf ||
                         middleObjects[i, j].getXiaochuType() == XiaochuType.stawberry ||
                         middleObjects[i, j].getXiaochuType() == XiaochuType.waterDrop ||
                         middleObjects[i, j].getXiaochuType() == XiaochuType.mush))
                    {
                        //触发爆炸和天空技能了
                        recordXiaochuCount(middleObjects[i, j].getTileType(), 1);
                        // Continuing the example, 3 qualifying blast cells raise count from 4 to
                        // 7, and that total is passed to XiaochuAddScole with the sizes of the two
                        // skill lists.
                        count++;
                    }
                }
            }
        }
        recordTriggerSkillNum();
        scoleManger.XiaochuAddScole(count, tiggerSkillObject.Count, expTriggerExpSkillObject.Count);
    }


    /// <summary>
    /// 每次消除时记录小触方块
    /// </summary>
    /// <param name="tiledType">记录的小触方块类型</param>
    public void recordXiaochuCount(DataManager.TiledType tiledType, int count)
    {
        // Each cleared item is reported here with its type and amount; the game controller keeps
        // the tally.
        gameCtr.GetEliminate(tiledType, count);
    }

    /// <summary>
    /// 演示目标任务
    /// </summary>
    /// <param name="tiledType"></param>
    private void demoTargetCompleteEffect(DataManager.TiledType tiledType)
    {

    }

    /// <summary>
    /// 得到宠物的状态
    /// </summary>
    /// <param name="tiledType"></param>
    /// <returns></returns>
    private int getPetState(DataManager.TiledType tiledType)
    {
        // Maps the five basic tile types to slots 0 to 4 of DataManager.pet. Any other type
        // returns -1.
        if (tiledType == DataManager.TiledType.Mush)
        {
            return DataManager.pet[0];
        }
        else if (tiledType == DataManager.TiledType.Strawberry)
        {
            return DataManager.pet[1];
        }
        else if (tiledType == DataManager.TiledType.Leave)
        {
            return DataManager.pet[2];
        }
        else if (tiledType == DataManager.TiledType.Water)
        {
            return DataManager.pet[3];
        }
        else if (tiledType == DataManager.TiledType.Flower)
        {
            return DataManager.pet[4];
        }
        else
        {
            return -1;
        }
    }

    #region 出现小触时脱落的小触下落上升动画移除偷菜的
    /// <summary>
    /// 小触下落和上升动画
    /// </summary>
    /// <param name="flyObject">动画执行对象</param>
    /// <param name="time">动画执行时间</param>
    /// <param name="targetPos">目标位置</param>
    private DG.Tweening.Tweener flyUp(XiaochuObject flyObject, Vector3 targetPos, float time, bool scaleChange, bool endDestory)
    {        
        // expFlyObjectCount counts tiles still in flight. It goes up here and down in OnComplete,
        // so it stays above zero while any flight is running.
        expFlyObjectCount++;
        // A tile still held by a basket or spider web keeps its normal sorting layer. Other tiles
        // are raised to the UIPlayer layer so they draw above the board as they fly.
        if (topObjects[flyObject.getX(), flyObject.getY()].getTopObjectType() != TopObjectType.fruitBsket && topObjects[flyObject.getX(), flyObject.getY()].getTopObjectType() != TopObjectType.zhizhuwang)
        {
            flyObject.item.GetComponent<SpriteRenderer>().sortingLayerName = "UIPlayer";
            flyObject.item.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        // Ease.InBack pulls the tile back a little before it moves off. The optional scale to 0.5
        // runs over the same time, with its own ease.
        DG.Tweening.Tweener tween = flyObject.item.transform.DOMove(targetPos, time).SetEase(DG.Tweening.Ease.InBack);
        if (scaleChange)
        {
            flyObject.item.transform.DOScale(new Vector3(0.5f, 0.5f, 0), time).SetEase(DG.Tweening.Ease.InSine);
        }
        tween.OnComplete(() =>
        {
            // Once the flight ends, sprite, scale and layer are restored, so a pooled object comes
            // back clean when it is spawned again.
            expFlyObjectCount--;
            flyObject.item.gameObject.GetComponent<SpriteRenderer>().sprite = flyObject.unchosed;
            flyObject.item.transform.localScale = new Vector3(1, 1, 1);
            flyObject.item.GetComponent<SpriteRenderer>().sortingLayerName = "MiddleObject";
            // The cell's top cover is read again when the tween ends, not when it starts. The tile
            // is despawned only if endDestory is set and no basket or spider web covers that cell
            // at that moment.
            if (topObjects[flyObject.getX(), flyObject.getY()].getTopObjectType() != TopObjectType.fruitBsket && topObjects[flyObject.getX(), flyObject.getY()].getTopObjectType() != TopObjectType.zhizhuwang && endDestory)
            {
                DespawnXiaochuObject(flyObject);
            }
        });
        return tween;
    }

    /// <summary>
    /// 演示小触方块飞起来
    /// </summary>
    /// <param name="flyObject">动画的小触方块</param>
    /// <param name="time">动画执行时间</param>
    /// <param name="getFallingLoad">路径集合</param>
    /// <param name="path">路径集合</param>
    public void demoFlyUp(XiaochuObject flyObject, float time, ArrayList getFallingLoad, Vector3[] path, bool scaleChange)
    {
        // The drop sound is timed to the end of the fall, which lasts time seconds.
        StartCoroutine(playDemoDropSound(flyObject.item, time));
        // demoEmpty is recomputed each time a demo tile is collected, from the board as it is at
        // that moment.
        demoEmpty = checkDemoEmpty();
        Sequence fallSequnce = DOTween.Sequence();
        var fallTweener = flyObject.fallingAction(time, getFallingLoad, path);
        Sequence flySequnce = DOTween.Sequence();
        flyObject.item.GetComponent<SpriteRenderer>().sortingLayerName = "UIPlayer";
        // The flight to (-3, 5.5) lasts 1 s. The optional scale sequence is inserted at 0, so its
        // 0.6 s grow to 1.3 and 0.37 s shrink to 0.4 run alongside the flight and end 0.03 s
        // before it.
        var flyUpTweener = flyObject.item.transform.DOMove(new Vector3(-3, 5.5f, 0), 1).SetEase(Ease.InBack);         
        flySequnce.Append(flyUpTweener);        
        if(scaleChange)
        {
            Sequence sequnceScale = DOTween.Sequence();
            sequnceScale.Append(flyObject.item.transform.DOScale(new Vector3(1.3f, 1.3f, 0), 0.6f));
            sequnceScale.Append(flyObject.item.transform.DOScale(new Vector3(0.4f, 0.4f, 0), 0.37f));
            flySequnce.Insert(0, sequnceScale);
        }        
        fallSequnce.Append(fallTweener);
        // The fall plays first and the flight only after it, so the tile reaches its collection
        // cell before it rises.
        fallSequnce.Append(flySequnce);
        fallSequnce.OnComplete(() =>
            {
                flyObject.item.transform.localScale = new Vector3(1, 1, 1);
                flyObject.item.GetComponent<SpriteRenderer>().sortingLayerName = "MiddleObject";
                // The sequence despawns the tile itself, because collectDemo has already emptied
                // its grid cell.
                DespawnXiaochuObject(flyObject);
            });
    }

    IEnumerator playDemoDropSound(GameObject player, float time)
    {
        yield return new WaitForSeconds(time);
        playSound("Sound_demoDrop", player);
    }

    /// <summary>
    /// 检测是否有demo需要下落
    /// </summary>
    public bool checkDemoEmpty()
    {
        // Returns false as soon as any demo tile is found that can still fall. It returns true
        // only when none is left to drop.
        for (int i = 0; i < getMaxColumn(); i++)
        {
            for (int j = 0; j < getMaxRow(); j++)
            {
                if (middleObjects[i, j].getMiddleType() == MiddleType.xiaochuObject&&
                    middleObjects[i, j].getXiaochuType() == XiaochuType.demo&&
                    ifCanFall(middleObjects[i,j]))
                {
                    return false;
                }
            }
        }
        return true;
    }


    /// <summary>
    /// 销毁顶部的小触
    /// </summary>
    /// <param name="x">要销毁顶部的小触的坐标x</param>
    /// <param name="y">要销毁顶部的小触的坐标y</param>
    public void destoryBasketAndZhizhuwang(int x, int y, int changeCount, bool fruitFlyUp)
    {
        // Tops of any other type are left alone.
        if (topObjects[x, y].getTopObjectType() == TopObjectType.fruitBsket || topObjects[x, y].getTopObjectType() == TopObjectType.zhizhuwang)
        {          
            if (topObjects[x, y].getTopObjectType() == TopObjectType.fruitBsket)
            {
                // changeCount 0, as sent by the bomb chains, sets the basket's count to its
                // TextNum value. Any other amount is subtracted, and TextNum takes the new count.
                // For example, a count of 5 with changeCount 3 leaves 2.
                if (changeCount == 0)
                {
                    (topObjects[x, y] as FruitBasket).setDestoryCount((topObjects[x, y] as FruitBasket).TextNum);
                    (topObjects[x, y] as FruitBasket).setPreDestoryCount(topObjects[x, y].getDestoryCount());
                    addNumToObject.setNum(topObjects[x, y].item.transform, topObjects[x, y].getDestoryCount(), 0);
                }
                else
                {
                    (topObjects[x, y] as FruitBasket).setDestoryCount((topObjects[x, y] as FruitBasket).getDestoryCount() - changeCount);
                    (topObjects[x, y] as FruitBasket).setPreDestoryCount(topObjects[x, y].getDestoryCount());
                    addNumToObject.setNum(topObjects[x, y].item.transform, topObjects[x, y].getDestoryCount(), 0);
                    (topObjects[x, y] as FruitBasket).TextNum = (topObjects[x, y] as FruitBasket).getDestoryCount();
                }
            }
            else if (topObjects[x, y].getTopObjectType() == TopObjectType.zhizhuwang)
            {
                // A spider web loses one point per hit, and its image shows how much is left.
                GameObject bombEffect = playEffect("zhadanbaozha", indexToLocalPositionXiaochu(x, y));
                playSound("Sound_zhizhuwangexp", bombEffect);
                topObjects[x, y].setDestoryCount(topObjects[x, y].getDestoryCount() - 1);
                topObjects[x, y].changeImage(topObjects[x, y].getDestoryCount(), topObjects[x, y].getTopObjectType());
            }
            if (topObjects[x, y].getDestoryCount() <= 0)
            {                
                if (topObjects[x, y].getTopObjectType() == TopObjectType.fruitBsket)
                {
                    // Once a basket reaches zero, the tile it held is freed. It either flies to
                    // its task slot, using the same slot rule as in expObjectInorder, or is
                    // despawned on the spot, and the cell is emptied.
                    XiaochuObject coveredObject = middleObjects[x, y] as XiaochuObject;//收集
                    Vector3 targePos;
                    bool belongTar = false;
                    int index = 0;
                    for (int i = 0; i < gameCtr.taskManager.task.Count; i++)
                    {
                        if (coveredObject.getTileType() == gameCtr.taskManager.task[i].TaskType)
                        {
                            belongTar = true;
                            index = i;
                        }
                    }
                    if (!belongTar)
                    {
                        targePos = new Vector3(-2.5f, 4.5f, 0);
                    }
                    else
                    {
                        targePos = new Vector3(-1.6f + index, 4.7f, 0);
                    }
                    if (fruitFlyUp)
                    {
                        flyUp((middleObjects[x, y] as XiaochuObject), targePos, 0.6f, true, true);
                    }
                    else
                    {
                        DespawnXiaochuObject(middleObjects[x, y]);
                    }
                    middleObjects[x, y] = creatEmptyMiddleObject(x, y);
                }
                // The cover itself is counted as one cleared item before it is despawned and
                // replaced by a none top object.
                recordXiaochuCount(topObjects[x, y].getTileType(), 1);
                DespawnTopObject(topObjects[x, y]);
                topObjects[x, y] = new TopObject(TopObjectType.none, null, 0, this);
            }
            else
            {
                // A cover that is still standing keeps its tile, which goes back to its unselected
                // sprite.
                middleObjects[x, y].item.GetComponent<SpriteRenderer>().sprite = (middleObjects[x, y] as XiaochuObject).unchosed;
            }
        }
    }

    public void destoryZaoze(int x, int y)
    {
        // Only swamp bottoms react. The hit effect and sound play even when the swamp survives.
        if (buttomObjects[x, y].getButtomType() == ButtomObjectType.zaoze)
        {
            (buttomObjects[x, y] as Zaoze).destorByXiaochu();
            Transform spawn = PoolManager.Pools["objectPool"].Spawn("dizhuanExp");
            playSound("Sound_zaozeexp", spawn.gameObject);
            spawn.position = indexToLocalPositionXiaochu(x, y);
            // At zero, the swamp is recorded as one Swamp item and the bottom cell becomes a none
            // object.
            if (buttomObjects[x, y].getDestoryCount() <= 0)
            {
                recordXiaochuCount(DataManager.TiledType.Swamp, 1);
                DespawnButtomObject(buttomObjects[x, y]);
                buttomObjects[x, y] = new ButtomObject(null, ButtomObjectType.none, this);
            }
        }
    }
    /// <summary>
    /// 销毁上下左右相邻的障碍物
    /// </summary>
    /// <param name="x">中心位置的坐标值x</param>
    /// <param name="y">中心位置的坐标值y</param>
    public void destoryRoundZhangai(int x, int y)
    {
        // The list is walked from its end, so RemoveAt on a matching entry does not shift the
        // entries still to be visited.
        int count = beAffectXiaochuZhangai.Count;
        for (int i = 0; i < count; i++)
        {
            int xt = (beAffectXiaochuZhangai[count - 1 - i] as MiddleObject).getX();
            int yt = (beAffectXiaochuZhangai[count - 1 - i] as MiddleObject).getY();
            // Only the four cells that share an edge with (x, y) count. The centre cell and
            // diagonal cells do not.
            if (ifAdjacent(new Vector2(xt, yt), new Vector2(x, y)))
            {
                destoryXiaochuZhangai(xt, yt);
                destoryPresent(xt, yt);
                destoryMaoqiuAndBingzhao(xt, yt);
                beAffectXiaochuZhangai.RemoveAt(count - 1 - i);
            }
        }
    }

    /// <summary>
    /// 销毁小触中的大米
    /// </summary>
    /// <param name="x">要销毁对象的x坐标</param>
    /// <param name="y">要销毁对象的y坐标</param>
    public void destoryPresent(int x, int y)
    {
        // A gift tile under ice or a hairball cover is not damaged.
        if (middleObjects[x, y].getMiddleType() == MiddleType.xiaochuObject && middleObjects[x, y].getXiaochuType() == XiaochuType.present && 
            topObjects[x, y].getTopObjectType() != TopObjectType.bingzhao && topObjects[x, y].getTopObjectType() != TopObjectType.maoqiu)
        {
            XiaochuObject obj = middleObjects[x, y] as XiaochuObject;
            obj.setPresentDestoryCount(obj.getPresentDestoryCount() - 1);
            playEffect("xiaochubaozha", indexToLocalPositionXiaochu(x, y));
            if (obj.getPresentDestoryCount() <= 0)
            {
                recordXiaochuCount(middleObjects[x, y].getTileType(), 1);
                //随机产生一样道具                
                int ran = UnityEngine.Random.Range(1, 5);
                if (guideManger.GuideInformation.DaojuGuideType == DaojuGuideType.magic)
                {
                    ran = 3;
                }
                else if (guideManger.GuideInformation.DaojuGuideType == DaojuGuideType.brush)
                {
                    ran = 2;
                }
                else if (guideManger.GuideInformation.DaojuGuideType == DaojuGuideType.forceSwap)
                {
                    ran = 4;
                }
                else if (guideManger.GuideInformation.DaojuGuideType == DaojuGuideType.hammer)
                {
                    ran = 1;
                }
                GameObject skill = PoolManager.Pools["objectPool"].Spawn("skill" + ran).gameObject;
                skill.transform.position = indexToLocalPositionXiaochu(x, y);
                // Each prop flies to its own slot at x = -1.5 + (ran - 1), for example x = 0.5 for
                // ran 3, at height -4.5.
                Vector3 targetPos = new Vector3(-1.5f + (ran - 1) * 1, -4.5f);
                var move = skill.transform.DOMove(targetPos, 0.7f).SetEase(Ease.Linear);
                // The prop is only granted when the flight ends: 1 adds a hammer, 2 a brush, 3 a
                // wand, 4 a swap.
                move.OnComplete(() =>
                    {
                        PoolManager.Pools["objectPool"].Despawn(skill.transform);
                        switch (ran)
                        {
                            case 1:
                                gameCtr.propsManager.AddHammerNum(1);
                                break;
                            case 2:
                                gameCtr.propsManager.AddBrushNum(1);
                                break;
                            case 3:
                                gameCtr.propsManager.AddWandNum(1);
                                break;
                            case 4:
                                gameCtr.propsManager.AddChangeNum(1);
                                break;
                        }
                    });                
                // The gift tile is despawned at once, while the prop icon is still flying.
                DespawnXiaochuObject(obj);
                middleObjects[x, y] = creatEmptyMiddleObject(x, y);
            }
        }
    }

    /// <summary>
    /// 销毁毛球和冰罩
    /// </summary>
    /// <param name="x">毛球或冰罩的坐标x</param>
    /// <param name="y">毛球或冰罩的坐标y</param>
    public void destoryMaoqiuAndBingzhao(int x, int y)
    {
        if (topObjects[x, y].getTopObjectType() == TopObjectType.maoqiu || topObjects[x, y].getTopObjectType() == TopObjectType.bingzhao)
        {
            // Each hit removes one point from either cover. Only ice changes its image to show the
            // points left.
            topObjects[x, y].setDestoryCount(topObjects[x, y].getDestoryCount() - 1);
            if (topObjects[x, y].getTopObjectType() == TopObjectType.bingzhao)
            {
                GameObject bombEffect = playEffect("icebaozha", indexToLocalPositionXiaochu(x, y));
                topObjects[x, y].changeImage(topObjects[x, y].getDestoryCount(), topObjects[x, y].getTopObjectType());
                playSound("Sound_iceExp", bombEffect);
            }
            else
            {
                GameObject obj = playEffect("maoqiuExp", indexToLocalPositionXiaochu(x, y));
                playSound("Soung_maoqiudie", obj);
            }
            // At zero, the cover is counted as one item and replaced by a none top object, which
            // frees the tile under it.
            if (topObjects[x, y].getDestoryCount() <= 0)
            {
                recordXiaochuCount(topObjects[x, y].getTileType(), 1);
                DespawnTopObject(topObjects[x, y]);
                topObjects[x, y] = new TopObject(TopObjectType.none, null, 0, this);
            }
        }
    }

    /// <summary>
    /// 检验两个位置是否上下左右相邻
    /// </summary>
    /// <param name="vect1">障碍物的坐标</param>
    /// <param name="vect2">中心位置的坐标</param>
    /// <returns>是否相邻</returns>
    bool ifAdjacent(Vector2 vect1, Vector2 vect2)
    {
        bool adjacent = false;
        // Grid coordinates are whole numbers stored as floats, so exact comparison works. The
        // cells match only when they differ by exactly one step in x or in y.
        if (vect1.x == vect2.x && vect1.y == vect2.y + 1)
        {
            adjacent = true;
        }
        else if (vect1.x == vect2.x && vect1.y == vect2.y - 1)
        {
            adjacent = true;
        }
        else if (vect1.x == vect2.x + 1 && vect1.y == vect2.y)
        {
            adjacent = true;
        }
        else if (vect1.x == vect2.x - 1 && vect1.y == vect2.y)
        {
            adjacent = true;
        }
        return adjacent;
    }
    #endregion
    #region 按从左到右的顺序的连锁脱落及脱落和上升动画方法

    /// <summary>
    /// 按从左到右的顺序脱小触及下落动画方法
    /// </summary>
    /// <param name="ifJumpMaoqiuGuodong">下落后是否让果冻果扩散、毛球跳动</param>
    public void fallingObject(bool ifJumpMaoqiuGuodong, bool havaDemoFallCD)
    {
        // Input stays locked while the coroutine runs; the refill at its end takes over from
        // there.
        setCanplay(false);
        StartCoroutine(jumpQueueDemo(ifJumpMaoqiuGuodong, havaDemoFallCD));
    }

    /// <summary>
    /// 重置下落数据结构
    /// </summary>
    private void resetFalling()
    {
        // Zeroes the per-column fill counters and clears the hint flag before a new fall pass.
        for (int i = 0; i < preFillObjects.Length; i++)
        {
            preFillObjects[i] = 0;
        }
        havaRemind = false;
    }

    /// <summary>
    /// 上层往下层跳的协程
    /// </summary>
    /// <returns></returns>
    IEnumerator jumpQueueDemo(bool ifJumpMaoqiuGuodong,bool havaDemoFallCD)
    {
        int jumpQueueObjectCount = 0;
        // Row 0 is skipped because each tile looks at the cell below it, j - 1.
        for (int j = 1; j < maxRow; j++)
        {
            for (int i = 0; i < maxColumn; i++)
            {
                // This pass moves only demo tiles that can fall. Everything else drops later in
                // objectFalling.
                if (ifCanFall(middleObjects[i, j])&&middleObjects[i,j].getXiaochuType()==XiaochuType.demo)
                {
                    // Cleared first, so a path left over from an earlier tile is never reused.
                    getFallingLoad().Clear();
                    Vector2 preFallingToPos = new Vector2(i, j);
                    // A jump is planned only when a caodui obstacle lies directly below, or a
                    // tietiao link runs under the cell. decideJumpQueue then picks the landing
                    // cell and writes the path.
                    if ((middleObjects[i, j - 1].getMiddleType() == MiddleType.zhangai && middleObjects[i, j - 1].getZhangaiType() == XiaochuZhangaiType.caodui)
                        || lianxianZhangaiRow[i, j].getType() == LianxianZhangaiType.tietiao)
                    {
                        preFallingToPos = decideJumpQueue(i, j);
                    }   //决定是否插入跳过草堆或跳过条条或跳过插座或跳过空cell
                    int preFallingX = (int)preFallingToPos.x;
                    int preFallingY = (int)preFallingToPos.y;
                    // A path of one cell means the tile does not move, so it counts as no move.
                    if (getFallingLoad().Count <= 1)
                    {
                        getFallingLoad().Clear();
                    }//如果下落的小触就一格则清除路径数据
                    if (getFallingLoad().Count != 0)
                    {
                        // Whatever occupies the landing cell is despawned before the demo tile and
                        // its top cover move into it, and the cells they leave get empty or none
                        // placeholders.
                        DespawnXiaochuObject(middleObjects[preFallingX, preFallingY]);//把需要被覆盖的小触方块销毁
                        middleObjects[preFallingX, preFallingY] = middleObjects[i, j] as XiaochuObject;
                        middleObjects[i, j] = creatEmptyMiddleObject(i, j);
                        middleObjects[preFallingX, preFallingY].setIndex(preFallingX, preFallingY);

                        topObjects[preFallingX, preFallingY] = topObjects[i, j];
                        topObjects[i, j] = new TopObject(TopObjectType.none, null, 0, this);
                        topObjects[preFallingX, preFallingY].setIndex(preFallingX, preFallingY);

                        Vector3[] path = new Vector3[getFallingLoad().Count];//小触方块下落路径
                        Vector3[] pathMaoqiu = new Vector3[getFallingLoad().Count];//移动的毛球下落路径
                        for (int t = 0; t < getFallingLoad().Count; t++)
                        {
                            int x = (int)((Vector2)getFallingLoad()[t]).x;
                            int y = (int)((Vector2)getFallingLoad()[t]).y;
                            path[t] = indexToLocalPositionXiaochu(x, y);
                            // Hairball points sit 0.055 lower than the tile's own points so the
                            // cover lines up with the tile while both fall.
                            pathMaoqiu[t] = indexToLocalPositionXiaochu(x, y) + new UnityEngine.Vector3(0, -0.055f, 0);
                        }
                        // Fall time grows with the square root of the distance: a path of 5 points
                        // gives 0.3 * 2 - 0.1 = 0.5 s, and a path of 2 gives 0.2 s.
                        float time = 0.3f * Mathf.Sqrt(getFallingLoad().Count - 1) - 0.1f;
                        
                        Sequence fallingSeuence = DOTween.Sequence();                        
                        // A demo tile that lands on the collection row is taken off the board here
                        // and flies away. Any other moved tile falls and then gives a scale punch.
                        MiddleObject demo = collectDemo(preFallingX, preFallingY);
                        if (demo != null)
                        {
                            demoFlyUp(demo as XiaochuObject, time, getFallingLoad(), path, true);
                        }else
                        {
                            var fallingTweener=(middleObjects[preFallingX, preFallingY] as XiaochuObject).fallingAction(time, getFallingLoad(), path);
                            var punchTweener=(middleObjects[preFallingX, preFallingY] as XiaochuObject).punchScale(true);
                            fallingSeuence.Append(fallingTweener);
                            fallingSeuence.Append(punchTweener);
                        }                        
                        if (topObjects[preFallingX, preFallingY].getTopObjectType() == TopObjectType.maoqiu)
                        {
                            (topObjects[preFallingX, preFallingY] as Maoqiu).fallingAction(time, getFallingLoad(), pathMaoqiu);
                        }//如果是毛球则调相应方法下落动画
                        jumpQueueObjectCount++;
                        // Jumping tiles start 0.15 s apart, one after another.
                        yield return new WaitForSeconds(0.15f);
                    }
                }
            }
        }
        // The general fall is run twice, 0.15 s apart, before the empty cells are filled.
        objectFalling(true);
        yield return new WaitForSeconds(0.15f);
        objectFalling(false);
        creatObjectFillEmpty(ifJumpMaoqiuGuodong, havaDemoFallCD);
    }


    private MiddleObject collectDemo(int x,int y)
    {
        MiddleObject result = null;
        // On a board of size 7 demo tiles are collected on row 2; on any other size they are
        // collected on row 0.
        if (DataManager.qipanSize == 7)
        {
            if (y == 2 && middleObjects[x, y].getXiaochuType() == XiaochuType.demo)
            {
                result = middleObjects[x, y];
                middleObjects[x, y] = creatEmptyMiddleObject(x, y);
                recordXiaochuCount(DataManager.TiledType.Diamond,1);
            }
        }
        else
        {
            if (y == 0 && middleObjects[x, y].getXiaochuType() == XiaochuType.demo)
            {
                result = middleObjects[x, y];
                middleObjects[x, y] = creatEmptyMiddleObject(x, y);
                recordXiaochuCount(DataManager.TiledType.Diamond, 1);
            }
        }
        // Returns the removed demo tile so the caller can animate it, or null when nothing was
        // collected.
        return result;
    }

    #endregion
}
