/*
 * Runs the board's falling phase: existing pieces drop into empty cells, new pieces are spawned
 * above the top row to refill columns, and once the last spawn lands the turn is closed.
 * decideFallingIndex walks a piece straight down, or diagonally when blocked, and records each
 * visited cell in the shared falling load. objectFalling and creatObjectFillEmpty update
 * middleObjects and topObjects at once, then turn that load into tween paths for the piece and any
 * maoqiu riding on it. creatObjectFillEmpty tallies spawns per column in preFillObjects and
 * recurses until no open top cell is empty, and tween callbacks compare against that tally before
 * fallingEnd runs. fallingEnd either returns control to the player, optionally spreading one
 * guodongguai and moving maoqiu pieces, or locks play for the account manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PathologicalGames;
using DG.Tweening;
using System.Linq;
using UnityEngine.UI;
using Assets.Scripts.Xiaochu;

public partial class XiaochuControler : MonoBehaviour
{
    /// <summary>
    /// Moves each piece that ifCanFall allows (only demo pieces when justFallDemo is true) to the
    /// cell decideFallingIndex reaches, rewriting the board arrays first and animating afterwards.
    /// Rows run upward from j = 1 so a lower piece vacates its cell before the piece above it is
    /// examined; row 0 is skipped because nothing lies below it.
    /// </summary>
    void objectFalling(bool justFallDemo)
    {
        for (int j = 1; j < getMaxRow(); j++)
        {//Ignoring the first row for
            for (int i = 0; i < getMaxColumn(); i++)
            {
                bool canFall = false;
                if (justFallDemo && ifCanFall(middleObjects[i, j]) && middleObjects[i, j].getXiaochuType() == XiaochuType.demo)
                {
                    canFall = true;
                }
                else if (!justFallDemo && ifCanFall(middleObjects[i, j]))
                {
                    canFall = true;
                }

                if (canFall)
                {
                    // decideFallingIndex appends to the shared load, so it must be emptied before
                    // each piece; it also stays empty for a demo piece that is not routed.
                    getFallingLoad().Clear();
                    Vector2 finnalFallingIndex = new Vector2(i, j);
                    if (justFallDemo)
                    {
                        // A bonus piece is only routed when the cell directly below it is empty;
                        // otherwise it keeps its own cell and an empty load.
                        if (middleObjects[i, j - 1].getMiddleType() == MiddleType.none)
                        {
                            finnalFallingIndex = decideFallingIndex(i, j);
                        }
                    }
                    else
                    {
                        finnalFallingIndex = decideFallingIndex(i, j);
                    }
                    int index_x = (int)finnalFallingIndex.x;
                    int index_y = (int)finnalFallingIndex.y;
                    // The load always begins with the piece's own cell, so a count of 1 means it
                    // found nowhere to go; clearing it turns that case into no move at all below.
                    if (getFallingLoad().Count > 1)
                    { }
                    else
                    {
                        getFallingLoad().Clear();
                    }

                    if (getFallingLoad().Count != 0)
                    {
                        // The target holds an empty placeholder that goes back to the pool before
                        // the piece takes its place, and the source gets a fresh empty object so
                        // no cell is left without an entry.
                        DespawnXiaochuObject(middleObjects[index_x, index_y]);
                        XiaochuObject Item = middleObjects[i, j] as XiaochuObject;
                        middleObjects[i, j] = creatEmptyMiddleObject(i, j);
                        middleObjects[index_x, index_y] = Item;
                        middleObjects[index_x, index_y].setIndex(index_x, index_y);

                        // The top object travels with the piece, and the source cell receives a
                        // none TopObject.
                        TopObject temp = topObjects[i, j];
                        topObjects[i, j] = new TopObject(TopObjectType.none, null, 0, this);
                        topObjects[index_x, index_y] = temp;
                        topObjects[index_x, index_y].setIndex(index_x, index_y);

                        Vector3[] path_normal = new Vector3[getFallingLoad().Count];
                        Vector3[] path_top = new Vector3[getFallingLoad().Count];
                        for (int count = 0; count < getFallingLoad().Count; count++)
                        {
                            int temp_x = (int)((Vector2)getFallingLoad()[count]).x;
                            int temp_y = (int)((Vector2)getFallingLoad()[count]).y;

                            path_normal[count] = indexToLocalPositionXiaochu(temp_x, temp_y);
                            // Top objects are drawn 0.055 units below their piece, so their path
                            // carries the same offset.
                            path_top[count] = indexToLocalPositionXiaochu(temp_x, temp_y) - new Vector3(0, 0.055f, 0);
                        }
                        // Duration grows with the square root of the cells passed: a load of 2
                        // gives 0.3*1-0.1 = 0.2 s, a load of 5 gives 0.3*2-0.1 = 0.5 s.
                        float time_normal = 0.3f * Mathf.Sqrt(getFallingLoad().Count - 1) - 0.1f;
                        float time_top = 0.3f * Mathf.Sqrt(getFallingLoad().Count - 1) - 0.1f;

                        Sequence sequ = DOTween.Sequence();

                        // collectDemo is checked at the landing cell; when it returns a piece,
                        // demoFlyUp animates it along the path instead of the normal fall and
                        // punch.
                        MiddleObject demoItem = collectDemo(index_x, index_y);
                        if (demoItem != null)
                        {
                            demoFlyUp(demoItem as XiaochuObject, time_normal, getFallingLoad(), path_normal, true);
                        }
                        else
                        {
                            // Fall and punch scale are chained in one sequence so the bounce plays
                            // only after landing.
                            Tweener sequ1 = (middleObjects[index_x, index_y] as XiaochuObject).fallingAction(time_normal, getFallingLoad(), path_normal);
                            Tweener sequ2 = (middleObjects[index_x, index_y] as XiaochuObject).punchScale(true);

                            sequ.Append(sequ1);
                            sequ.Append(sequ2);
                        }
                        // Only a maoqiu gets its own falling tween; other top objects just take
                        // the new index.
                        if (topObjects[index_x, index_y].getTopObjectType() == TopObjectType.maoqiu)
                        {
                            (topObjects[index_x, index_y] as Maoqiu).fallingAction(time_top, getFallingLoad(), path_top);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Spawns one new piece above each column whose top cell is empty and has no row barrier above
    /// it, lets it fall via decideFallingIndex, and recurses until no such top cell remains.
    /// preFillObjects[i] counts spawns in column i across the recursion and sets how high above the
    /// board each new piece starts.
    /// </summary>
    void creatObjectFillEmpty(bool ifJumpMaoqiuGuodong, bool havaDemoFallCD)
    {
        if (!havaDemoFallCD)
        {
            // Without havaDemoFallCD the countdown restarts at 0, so the first decrement below
            // makes it -1 and a demo may spawn on the first eligible fill; each recursive call
            // repeats this reset.
            demoFallCD = 0;
        }
        for (int i = 0; i < getMaxColumn(); i++)
        {
            int j = getMaxRow() - 1;
            // lianxianZhangaiRow is read at index maxRow here, the barrier above the top row; a
            // barrier there stops refilling that column.
            if (middleObjects[i, j].getMiddleType() == MiddleType.none && lianxianZhangaiRow[i, j + 1].getType() == LianxianZhangaiType.none)
            {
                int temp_random_Xiaochu = ranJustXiaochuObject();
                // While demoEmpty is set, each spawn counts the cooldown down; once it goes
                // negative and the task is unfinished, a demo replaces the random piece, demoEmpty
                // is cleared and the cooldown becomes 1.
                if (demoEmpty)
                {
                    demoFallCD--;

                    if (!gameCtr.getTaskManager().TaskFinished() && demoFallCD < 0)
                    {
                        temp_random_Xiaochu = (int)XiaochuType.demo;
                        demoEmpty = false;
                        demoFallCD = 1;
                    }
                }
                // Each spawn in a column starts one row higher than the last: the first at row
                // maxRow, the second at maxRow + 1, so pending pieces queue above the board.
                preFillObjects[i]++;

                DespawnXiaochuObject(middleObjects[i, j]);
                middleObjects[i, j] = creatXiaochuObjectFromPool(((XiaochuType)temp_random_Xiaochu).ToString(), i, j,
                                                                (XiaochuType)temp_random_Xiaochu, SkillType.normal,
                                                                indexToLocalPositionXiaochu(i, j + preFillObjects[i]));

                getFallingLoad().Clear();
                // The load is never empty here because decideFallingIndex always records its start
                // cell, so even a piece that stays in the top row is animated in from above.
                Vector2 f_Index = decideFallingIndex(i, j);
                int f_index_x = (int)f_Index.x;
                int f_index_y = (int)f_Index.y;

                if (getFallingLoad().Count != 0)
                {
                    // Board arrays are only rewritten when the piece actually moved; a piece
                    // staying in the top row already occupies its cell.
                    if (f_index_x != i || f_index_y != j)
                    {
                        DespawnXiaochuObject(middleObjects[f_index_x, f_index_y]);
                        XiaochuObject Item = middleObjects[i, j] as XiaochuObject;
                        middleObjects[i, j] = creatEmptyMiddleObject(i, j);
                        middleObjects[f_index_x, f_index_y] = Item;
                        middleObjects[f_index_x, f_index_y].setIndex(f_index_x, f_index_y);

                        TopObject temp = topObjects[i, j];
                        topObjects[i, j] = new TopObject(TopObjectType.none, null, 0, this);
                        topObjects[f_index_x, f_index_y] = temp;
                        topObjects[f_index_x, f_index_y].setIndex(f_index_x, f_index_y);
                    }

                    Vector3[] path_normal = new Vector3[getFallingLoad().Count + preFillObjects[i]];
                    Vector3[] path_top = new Vector3[getFallingLoad().Count + preFillObjects[i]];
                    // The first preFillObjects[i] path points lead down from the spawn height
                    // toward the board. With maxRow 9 and two spawns, z=0 gives row 10 and z=1 row
                    // 9, and the load then continues from row 8.
                    for (int z = 0; z < preFillObjects[i]; z++)
                    {
                        path_normal[z] = indexToLocalPositionXiaochu(i, getMaxRow() - 1 + preFillObjects[i] - z);
                        path_top[z] = indexToLocalPositionXiaochu(i, getMaxRow() - 1 + preFillObjects[i] - z) - new Vector3(0, 0.055f, 0);
                    }
                    for (int count = 0; count < getFallingLoad().Count; count++)
                    {
                        int temp_x = (int)((Vector2)getFallingLoad()[count]).x;
                        int temp_y = (int)((Vector2)getFallingLoad()[count]).y;

                        path_normal[count + preFillObjects[i]] = indexToLocalPositionXiaochu(temp_x, temp_y);
                        path_top[count + preFillObjects[i]] = indexToLocalPositionXiaochu(temp_x, temp_y) - new Vector3(0, 0.055f, 0);
                    }

                    // allFillCount is the total spawned over all columns at the moment this piece
                    // was created, captured for its completion callback.
                    int allFillCount = 0;
                    for (int k = 0; k < preFillObjects.Length; k++)
                    {
                        allFillCount += preFillObjects[k];
                    }

                    // Off-board rows add to the duration: two spawns and a load of 3 give
                    // 0.3*sqrt(4)-0.1 = 0.5 s.
                    float time_normal = 0.3f * Mathf.Sqrt(getFallingLoad().Count - 1 + preFillObjects[i]) - 0.1f;
                    float time_top = 0.3f * Mathf.Sqrt(getFallingLoad().Count - 1 + preFillObjects[i]) - 0.1f;

                    Sequence sequ = DOTween.Sequence();

                    MiddleObject demoItem = collectDemo(f_index_x, f_index_y);
                    Tweener sequ1;
                    if (demoItem != null)
                    {
                        // With a demo landing there is no fall tween, so scaling the origion child
                        // to its current scale acts purely as a timer of length time_normal to
                        // carry the completion callback.
                        sequ1 = transform.FindChild("origion").DOScale(transform.FindChild("origion").localScale, time_normal);
                        demoFlyUp(demoItem as XiaochuObject, time_normal, getFallingLoad(), path_normal, true);

                    }
                    else
                    {
                        sequ1 = (middleObjects[f_index_x, f_index_y] as XiaochuObject).fallingAction(time_normal, getFallingLoad(), path_normal);
                        Tweener sequ2 = (middleObjects[f_index_x, f_index_y] as XiaochuObject).punchScale(true);

                        sequ.Append(sequ1);
                        sequ.Append(sequ2);
                    }
                    // When this tween finishes, completeFalling compares the count captured at
                    // spawn with the current total; only a match ends the falling phase.
                    sequ1.OnComplete(delegate
                    {
                        completeFalling(allFillCount, ifJumpMaoqiuGuodong);
                    });


                    if (topObjects[f_index_x, f_index_y].getTopObjectType() == TopObjectType.maoqiu)
                    {
                        (topObjects[f_index_x, f_index_y] as Maoqiu).fallingAction(time_top, getFallingLoad(), path_top);
                    }
                }
            }
        }
        // Any top cell still empty and open after this pass triggers another pass; earlier spawns
        // have moved down, and each pass adds at most one piece per column.
        bool ifContinue = false;
        for (int i = 0; i < getMaxColumn(); i++)
        {
            int j = getMaxRow() - 1;
            if (middleObjects[i, j].getMiddleType() == MiddleType.none && lianxianZhangaiRow[i, j + 1].getType() == LianxianZhangaiType.none)
            {
                ifContinue = true;

            }
        }
        if (ifContinue)
        {
            creatObjectFillEmpty(ifJumpMaoqiuGuodong, havaDemoFallCD);
        }

        // A zero total means nothing was spawned anywhere, so no tween callback will arrive; the
        // coroutine ends the phase after one second instead.
        int maxFillCount = 0;
        for (int i = 0; i < getMaxColumn(); i++)
        {
            maxFillCount += preFillObjects[i];
        }
        if (maxFillCount == 0)
        {
            StartCoroutine(completeFalling(ifJumpMaoqiuGuodong));
        }
    }

    /// <summary>
    /// Ending used when nothing was spawned: waits one second of scaled time, then calls
    /// fallingEnd.
    /// </summary>
    IEnumerator completeFalling(bool ifJumpMaoqiuGuodong)
    {
        yield return new WaitForSeconds(1);
        fallingEnd(ifJumpMaoqiuGuodong);
    }

    /// <summary>
    /// Tween callback for a spawned piece. All spawns happen synchronously before any tween
    /// completes, so the total is already final here; with passes bringing it to 3 and then 5, only
    /// the piece created when the total reached 5 ends the phase when it lands, and earlier pieces
    /// do nothing.
    /// </summary>
    void completeFalling(int fillCount, bool ifJumpMaoqiuGuodong)
    {
        int maxFillCount = 0;
        for (int i = 0; i < preFillObjects.Length; i++)
        {
            maxFillCount += preFillObjects[i];
        }

        if (fillCount == maxFillCount)
        {
            fallingEnd(ifJumpMaoqiuGuodong);
        }
    }

    /// <summary>
    /// Closes the falling phase. While the account manager cannot settle, play resumes and, if
    /// requested, guodongguai spreading and maoqiu hops run; otherwise play is locked and
    /// accountLessSkillObject is started, guarded by HavaExpSkilll so it starts only once. The
    /// guide and resetFalling follow in both cases.
    /// </summary>
    void fallingEnd(bool ifJumpMaoqiuGuodong)
    {
        //show addmove

        gameCtr.IsShowAddMove();

        if (!getAccountManager().CanAccount)
        {
            setCanplay(true);
            if (ifJumpMaoqiuGuodong)
            {
                decideKuosanGuodong();
                jumpMaoQiu();
            }
        }
        else
        {
            setCanplay(false);

            if (!getAccountManager().HavaExpSkilll)
            {
                getAccountManager().HavaExpSkilll = true;
                StartCoroutine(getAccountManager().accountLessSkillObject());
            }

        }
        guideManger.showGuide();
        resetFalling();
    }

    //下落完成之后判断果冻果
    void decideKuosanGuodong()
    {
        // Unless a guodongguai was eliminated, collects every obstacle and direction pair where a
        // guodongguai could spread into a neighbouring plain piece and spreads exactly one, chosen
        // at random. Direction codes are 1 for i-1, 2 for i+1, 3 for j+1 and 4 for j-1, matching
        // jumpGuodong.
        ArrayList canKuosanTemp = new ArrayList();
        bool havaPlaySound = false;
        if (!getHavaXiaochuGuodong())
        {

            for (int i = 0; i < getMaxColumn(); i++)
            {
                for (int j = 0; j < getMaxRow(); j++)
                {
                    if (middleObjects[i, j].getMiddleType() == MiddleType.zhangai
                        && middleObjects[i, j].getZhangaiType() == XiaochuZhangaiType.guodongguai)
                    {
                        // A neighbour qualifies only if it is a plain piece that is not a bomb,
                        // demo or present, carries no top object and has no barrier between it and
                        // the obstacle.
                        if (i - 1 >= 0 && middleObjects[i - 1, j].getMiddleType() == MiddleType.xiaochuObject
                            && middleObjects[i - 1, j].getXiaochuType() != XiaochuType.bomb
                            && middleObjects[i - 1, j].getXiaochuType() != XiaochuType.demo
                            && middleObjects[i - 1, j].getXiaochuType() != XiaochuType.present
                            && topObjects[i - 1, j].getTopObjectType() == TopObjectType.none
                            && !havaLianxianZhangai(new Vector2(i, j), new Vector2(i - 1, j)))
                        {
                            canKuosanTemp.Add(new Vector3(i, j, 1));
                        }
                        if (i + 1 < getMaxColumn() && middleObjects[i + 1, j].getMiddleType() == MiddleType.xiaochuObject
                            && middleObjects[i + 1, j].getXiaochuType() != XiaochuType.bomb
                            && middleObjects[i + 1, j].getXiaochuType() != XiaochuType.demo
                            && middleObjects[i + 1, j].getXiaochuType() != XiaochuType.present
                            && topObjects[i + 1, j].getTopObjectType() == TopObjectType.none
                            && !havaLianxianZhangai(new Vector2(i, j), new Vector2(i + 1, j)))
                        {
                            canKuosanTemp.Add(new Vector3(i, j, 2));
                        }
                        if (j + 1 < getMaxRow() && middleObjects[i, j + 1].getMiddleType() == MiddleType.xiaochuObject
                            && middleObjects[i, j + 1].getXiaochuType() != XiaochuType.bomb
                            && middleObjects[i, j + 1].getXiaochuType() != XiaochuType.demo
                            && middleObjects[i, j + 1].getXiaochuType() != XiaochuType.present
                            && topObjects[i, j + 1].getTopObjectType() == TopObjectType.none
                            && !havaLianxianZhangai(new Vector2(i, j), new Vector2(i, j + 1)))
                        {
                            canKuosanTemp.Add(new Vector3(i, j, 3));
                        }
                        if (j - 1 >= 0 && middleObjects[i, j - 1].getMiddleType() == MiddleType.xiaochuObject
                            && middleObjects[i, j - 1].getXiaochuType() != XiaochuType.bomb
                            && middleObjects[i, j - 1].getXiaochuType() != XiaochuType.demo
                            && middleObjects[i, j - 1].getXiaochuType() != XiaochuType.present
                            && topObjects[i, j - 1].getTopObjectType() == TopObjectType.none
                            && !havaLianxianZhangai(new Vector2(i, j), new Vector2(i, j - 1)))
                        {
                            canKuosanTemp.Add(new Vector3(i, j, 4));
                        }
                    }
                }
            }

            // Play stays locked until the jump tween in jumpGuodong completes and unlocks it.
            if (canKuosanTemp.Count > 0)
            {
                setCanplay(false);
                // Random.Range with int arguments excludes the maximum, so any index from 0 to
                // Count-1 may be chosen.
                int random_temp = UnityEngine.Random.Range(0, canKuosanTemp.Count);
                int x_temp = (int)((Vector3)canKuosanTemp[random_temp]).x;
                int y_temp = (int)((Vector3)canKuosanTemp[random_temp]).y;
                int z_temp = (int)((Vector3)canKuosanTemp[random_temp]).z;

                if (!havaPlaySound)
                {
                    havaPlaySound = true;
                    this.playSound("Sound_guodongguai", transform.gameObject);
                }

                jumpGuodong(x_temp, y_temp, z_temp);
            }
        }
        else
        {
            // Eliminating a guodongguai skips spreading for this turn only; clearing the flag lets
            // the next turn spread again.
            setHavaXiaochuGuodong(false);
        }
    }

    //跳果冻果
    void jumpGuodong(int x, int y, int dir)
    {
        // Notifies the task manager through AddJellyBlame with -1 before the board changes.
        gameCtr.getTaskManager().AddJellyBlame(DataManager.TiledType.JellyBlame, -1);

        // A new guodongguai is taken from the pool and placed on the source cell, raised 0.08
        // units, from where it jumps to the target.
        GameObject item = PoolManager.Pools["objectPool"].Spawn("guodongguai").gameObject;
        item.transform.position = indexToLocalPositionXiaochu(x, y) + new Vector3(0, 0.08f, 0);

        // The board changes before the animation: the target slot becomes a guodongguai obstacle
        // at once, while its old GameObject is kept in tihuanObject and despawned when the jump
        // lands.
        GameObject tihuanObject = null;
        switch (dir)
        {
            case 1:
                tihuanObject = middleObjects[x - 1, y].item;
                middleObjects[x - 1, y] = new XiaochuZhangai(item, XiaochuZhangaiType.guodongguai, 1, x - 1, y, MiddleType.zhangai, this, DataManager.TiledType.JellyBlame);
                break;
            case 2:
                tihuanObject = middleObjects[x + 1, y].item;
                middleObjects[x + 1, y] = new XiaochuZhangai(item, XiaochuZhangaiType.guodongguai, 1, x + 1, y, MiddleType.zhangai, this, DataManager.TiledType.JellyBlame);
                break;
            case 3:
                tihuanObject = middleObjects[x, y + 1].item;
                middleObjects[x, y + 1] = new XiaochuZhangai(item, XiaochuZhangaiType.guodongguai, 1, x, y + 1, MiddleType.zhangai, this, DataManager.TiledType.JellyBlame);
                break;
            case 4:
                tihuanObject = middleObjects[x, y - 1].item;
                middleObjects[x, y - 1] = new XiaochuZhangai(item, XiaochuZhangaiType.guodongguai, 1, x, y - 1, MiddleType.zhangai, this, DataManager.TiledType.JellyBlame);
                break;
        }

        // Directions 1 and 2 jump sideways with an upward arc, 3 and 4 move vertically with a
        // sideways arc. Each landing despawns the replaced piece, plays guodongexp at the target,
        // re-enables play and clears havaRemind.
        switch (dir)
        {
            case 1:
                Tweener sequenc = paracurveJump(item, true, indexToLocalPositionXiaochu(x - 1, y) + new Vector3(0, 0.08f, 0));
                sequenc.OnComplete(delegate
                {
                    PoolManager.Pools["objectPool"].Despawn(tihuanObject.transform);
                    playEffect("guodongexp", indexToLocalPositionXiaochu(x - 1, y));
                    setCanplay(true);
                    havaRemind = false;
                });
                break;
            case 2:
                sequenc = paracurveJump(item, true, indexToLocalPositionXiaochu(x + 1, y) + new Vector3(0, 0.08f, 0));
                sequenc.OnComplete(delegate
                {
                    PoolManager.Pools["objectPool"].Despawn(tihuanObject.transform);
                    playEffect("guodongexp", indexToLocalPositionXiaochu(x + 1, y));
                    setCanplay(true);
                    havaRemind = false;
                });
                break;
            case 3:
                sequenc = paracurveJump(item, false, indexToLocalPositionXiaochu(x, y + 1) + new Vector3(0, 0.08f, 0));
                sequenc.OnComplete(delegate
                {
                    PoolManager.Pools["objectPool"].Despawn(tihuanObject.transform);

                    playEffect("guodongexp", indexToLocalPositionXiaochu(x, y + 1));
                    setCanplay(true);
                    havaRemind = false;
                });
                break;
            case 4:
                sequenc = paracurveJump(item, false, indexToLocalPositionXiaochu(x, y - 1) + new Vector3(0, 0.08f, 0));
                sequenc.OnComplete(delegate
                {
                    PoolManager.Pools["objectPool"].Despawn(tihuanObject.transform);
                    playEffect("guodongexp", indexToLocalPositionXiaochu(x, y - 1));
                    setCanplay(true);
                    havaRemind = false;
                });
                break;
        }
    }

    /// <summary>
    /// Builds a five-point arc from the item's position to targetPosition and returns a 0.2 s
    /// linear path tween. Horizontal jumps place the middle points at a quarter, half and three
    /// quarters of the x distance, raised 0.08, 0.10 and 0.08 above the target's y; from x 0 to x
    /// 0.4 at y 1 that gives (0.1, 1.08), (0.2, 1.10), (0.3, 1.08). Vertical jumps apply the same
    /// bulge to x, and the middle points have z 0.
    /// </summary>
    public Tweener paracurveJump(GameObject item, bool hengJump, Vector3 targetPosition)
    {
        Vector3[] _path = new Vector3[5];
        _path[0] = item.transform.position;
        if (hengJump)
        {
            float d = targetPosition.x - item.transform.position.x;
            _path[1] = new Vector3(item.transform.position.x + d / 4, targetPosition.y + 0.08f, 0);
            _path[2] = new Vector3(item.transform.position.x + d / 2, targetPosition.y + 0.10f, 0);
            _path[3] = new Vector3(item.transform.position.x + 3 * d / 4, targetPosition.y + 0.08f, 0);
        }
        else
        {
            float d = targetPosition.y - item.transform.position.y;
            _path[1] = new Vector3(targetPosition.x + 0.08f, item.transform.position.y + d / 4, 0);
            _path[2] = new Vector3(targetPosition.x + 0.10f, item.transform.position.y + d / 2, 0);
            _path[3] = new Vector3(targetPosition.x + 0.08f, item.transform.position.y + 3 * d / 4, 0);

        }

        _path[4] = targetPosition;

        return item.transform.DOPath(_path, 0.2f, PathType.Linear, PathMode.Sidescroller2D, 5).SetEase(Ease.Linear);
    }

    /// <summary>
    /// Collects every maoqiu position row by row, then moves each to a random qualifying neighbour.
    /// topObjects is updated in place as each one moves, so later maoqiu pieces see the new layout
    /// and two cannot pick the same cell.
    /// </summary>
    void jumpMaoQiu()
    {
        ArrayList maoqiuContains = new ArrayList();

        for (int j = 0; j < getMaxRow(); j++)
        {
            for (int i = 0; i < getMaxColumn(); i++)
            {
                if (topObjects[i, j].getTopObjectType() == TopObjectType.maoqiu)
                {
                    maoqiuContains.Add(new Vector2(i, j));
                }
            }
        }
        bool playmaoqiuSound = false;

        for (int num = 0; num < maoqiuContains.Count; num++)
        {
            int temp_x = (int)((Vector2)maoqiuContains[num]).x;
            int temp_y = (int)((Vector2)maoqiuContains[num]).y;
            ArrayList freeNeighbours = new ArrayList();
            if (temp_x - 1 >= 0)
            {
                // Barriers are read with lianxianZhangaiColumn[x, y] between columns x-1 and x and
                // lianxianZhangaiRow[x, y] between rows y-1 and y, so the left and down checks use
                // the maoqiu's own index and the right and up checks use the neighbour's.
                if (topObjects[temp_x - 1, temp_y].getTopObjectType() == TopObjectType.none
                    && middleObjects[temp_x - 1, temp_y].getMiddleType() == MiddleType.xiaochuObject
                    && (middleObjects[temp_x - 1, temp_y] as XiaochuObject).getXiaochuType() != XiaochuType.bomb
                    && (middleObjects[temp_x - 1, temp_y] as XiaochuObject).getXiaochuType() != XiaochuType.demo
                    && (middleObjects[temp_x - 1, temp_y] as XiaochuObject).getXiaochuType() != XiaochuType.present
                    && lianxianZhangaiColumn[temp_x, temp_y].getType() == LianxianZhangaiType.none)
                {
                    freeNeighbours.Add(new Vector2(temp_x - 1, temp_y));
                }
            }
            if (temp_x + 1 < getMaxColumn())
            {
                if (topObjects[temp_x + 1, temp_y].getTopObjectType() == TopObjectType.none
                    && middleObjects[temp_x + 1, temp_y].getMiddleType() == MiddleType.xiaochuObject
                    && (middleObjects[temp_x + 1, temp_y] as XiaochuObject).getXiaochuType() != XiaochuType.bomb
                    && (middleObjects[temp_x + 1, temp_y] as XiaochuObject).getXiaochuType() != XiaochuType.demo
                    && (middleObjects[temp_x + 1, temp_y] as XiaochuObject).getXiaochuType() != XiaochuType.present
                    && lianxianZhangaiColumn[temp_x + 1, temp_y].getType() == LianxianZhangaiType.none)
                {
                    freeNeighbours.Add(new Vector2(temp_x + 1, temp_y));

                }
            }
            if (temp_y + 1 < getMaxRow())
            {
                if (topObjects[temp_x, temp_y + 1].getTopObjectType() == TopObjectType.none
                    && middleObjects[temp_x, temp_y + 1].getMiddleType() == MiddleType.xiaochuObject
                    && (middleObjects[temp_x, temp_y + 1] as XiaochuObject).getXiaochuType() != XiaochuType.bomb
                    && (middleObjects[temp_x, temp_y + 1] as XiaochuObject).getXiaochuType() != XiaochuType.demo
                    && (middleObjects[temp_x, temp_y + 1] as XiaochuObject).getXiaochuType() != XiaochuType.present
                    && lianxianZhangaiRow[temp_x, temp_y + 1].getType() == LianxianZhangaiType.none)
                {
                    freeNeighbours.Add(new Vector2(temp_x, temp_y + 1));
                }
            }
            if (temp_y - 1 >= 0)
            {
                if (topObjects[temp_x, temp_y - 1].getTopObjectType() == TopObjectType.none
                    && middleObjects[temp_x, temp_y - 1].getMiddleType() == MiddleType.xiaochuObject
                    && (middleObjects[temp_x, temp_y - 1] as XiaochuObject).getXiaochuType() != XiaochuType.bomb
                    && (middleObjects[temp_x, temp_y - 1] as XiaochuObject).getXiaochuType() != XiaochuType.demo
                    && (middleObjects[temp_x, temp_y - 1] as XiaochuObject).getXiaochuType() != XiaochuType.present
                    && lianxianZhangaiRow[temp_x, temp_y].getType() == LianxianZhangaiType.none)
                {
                    freeNeighbours.Add(new Vector2(temp_x, temp_y - 1));
                }
            }

            if (freeNeighbours.Count > 0)
            {
                // Sound and the play lock trigger once per call, on the first maoqiu that has
                // somewhere to go.
                if (!playmaoqiuSound)
                {
                    playmaoqiuSound = true;
                    setCanplay(false);
                    playSound("Sound_maoqiumove", topObjects[temp_x, temp_y].item);
                }


                int random = UnityEngine.Random.Range(0, freeNeighbours.Count);
                int index_x = (int)((Vector2)freeNeighbours[random]).x;
                int index_y = (int)((Vector2)freeNeighbours[random]).y;

                TopObject temp = topObjects[temp_x, temp_y];
                topObjects[temp_x, temp_y] = new TopObject(TopObjectType.none, null, 0, this);

                topObjects[index_x, index_y] = temp;

                topObjects[index_x, index_y].setIndex(index_x, index_y);

                // jumpToOtherObject receives true for a move within the same row and false for a
                // vertical one; the target is lowered 0.055 like other top-object positions.
                if (index_y == temp_y)
                {
                    (topObjects[index_x, index_y] as Maoqiu).jumpToOtherObject(indexToLocalPositionXiaochu(index_x, index_y) - new Vector3(0, 0.055f, 0), true);
                }
                else
                {
                    (topObjects[index_x, index_y] as Maoqiu).jumpToOtherObject(indexToLocalPositionXiaochu(index_x, index_y) - new Vector3(0, 0.055f, 0), false);
                }
            }
        }

    }
    /// <summary>
    /// Recursively finds where a piece starting at (i, j) ends up, appending each visited cell,
    /// start included, to the falling load. It drops straight down while the cell below is empty
    /// and unbarred; when blocked it tries down-left, then down-right, only into an empty cell no
    /// piece could fall straight into. From (2,3) with (2,2) empty, (2,1) filled and (1,1) open,
    /// the load becomes (2,3), (2,2), (1,1), and the search continues from (1,1).
    /// </summary>
    private Vector2 decideFallingIndex(int i, int j)
    {
        Vector2 result = new Vector2(i, j);

        addFallingLoad(result);

        // Row 0 is the bottom, so a piece there keeps its own cell.
        if (j >= 1)
        {
            if (middleObjects[i, j - 1].getMiddleType() == MiddleType.none && lianxianZhangaiRow[i, j].getType() == LianxianZhangaiType.none)
            {
                result = decideFallingIndex(i, j - 1);
            }
            else
            {
                // Straight falls take priority: a diagonal slide is refused if
                // ifHavaObjectCanVerticalfallInto finds a piece or a refill that would drop into
                // that cell from above.
                if (i - 1 >= 0 && middleObjects[i - 1, j - 1].getMiddleType() == MiddleType.none
                    && !havaLianxianZhangai(new Vector2(i - 1, j - 1), new Vector2(i, j))
                    && !ifHavaObjectCanVerticalfallInto(i - 1, j - 1))
                {
                    result = decideFallingIndex(i - 1, j - 1);
                    return result;
                }
                if (i + 1 < getMaxColumn() && middleObjects[i + 1, j - 1].getMiddleType() == MiddleType.none
                    && !havaLianxianZhangai(new Vector2(i + 1, j - 1), new Vector2(i, j))
                    && !ifHavaObjectCanVerticalfallInto(i + 1, j - 1))

                {
                    result = decideFallingIndex(i + 1, j - 1);
                    return result;
                }
            }
        }
        return result;
    }
    //是不是有object竖着可以下落进入
    bool ifHavaObjectCanVerticalfallInto(int x, int y)
    {
        // Climbs upward from (x, y) to decide whether something would drop straight in. The cell
        // above yields true if it holds a plain piece, continues the climb if it is neither a
        // piece nor an obstacle, and yields false if it is an obstacle, a row barrier lies
        // between, or its top object is other than none or maoqiu.
        bool ifHavaObject = false;

        if (y + 1 < getMaxRow())
        {//上方还有
            if (lianxianZhangaiRow[x, y + 1].getType() == LianxianZhangaiType.none
                && middleObjects[x, y + 1].getMiddleType() != MiddleType.zhangai)
            {
                if (topObjects[x, y + 1].getTopObjectType() == TopObjectType.maoqiu
                    || topObjects[x, y + 1].getTopObjectType() == TopObjectType.none)
                {
                    if (middleObjects[x, y + 1].getMiddleType() == MiddleType.xiaochuObject)
                    {
                        ifHavaObject = true;
                    }
                    else
                    {
                        ifHavaObject = ifHavaObjectCanVerticalfallInto(x, y + 1);
                    }
                }
                else
                {
                    ifHavaObject = false;
                }
            }
            else
            {
                ifHavaObject = false;
            }
        }
        else
        {//越界
            // At the top row the answer is whether refills can enter: the cell is not an obstacle,
            // no barrier sits above the top row, and its top object is none or maoqiu.
            if (middleObjects[x, y].getMiddleType() != MiddleType.zhangai
                 && lianxianZhangaiRow[x, y + 1].getType() == LianxianZhangaiType.none
                 && (topObjects[x, y].getTopObjectType() == TopObjectType.maoqiu
                 || topObjects[x, y].getTopObjectType() == TopObjectType.none))
            {
                ifHavaObject = true;
            }
        }
        return ifHavaObject;
    }
    /// <summary>
    /// Starts with a diagonal step only: records (x, y), tries down-left then down-right into an
    /// empty cell with no barrier between, and hands the rest of the route to decideFallingIndex.
    /// Unlike that method's diagonal rule, it does not check whether a piece could fall straight
    /// into the cell, and with neither diagonal open it returns the start cell.
    /// </summary>
    private Vector2 decideJumpQueue(int x, int y)
    {
        Vector2 result = new Vector2(x, y);

        addFallingLoad(result);
        if (x - 1 >= 0 && y - 1 >= 0 && middleObjects[x - 1, y - 1].getMiddleType() == MiddleType.none && !havaLianxianZhangai(new Vector2(x - 1, y - 1), new Vector2(x, y)))
        {
            result = decideFallingIndex(x - 1, y - 1);
            return result;
        }
        if (x + 1 < getMaxColumn() && y - 1 >= 0 && middleObjects[x + 1, y - 1].getMiddleType() == MiddleType.none && !havaLianxianZhangai(new Vector2(x + 1, y - 1), new Vector2(x, y)))
        {
            result = decideFallingIndex(x + 1, y - 1);
            return result;
        }
        return result;
    }
}
