/*
 * Routes mouse and touch input on a board sprite to the match controller through the cell it
 * belongs to. OnMouseDown starts a chain or applies an armed prop. OnMouseEnter, while the button
 * is held, extends or backs off the chain or continues a forced swap. When a tutorial guide is
 * active, input passes only for cells the guide allows, and some guides are resumed afterward. The
 * container must be set before any input arrives, because every handler dereferences it without a
 * check.
 */
using UnityEngine;

public class TouchItem : MonoBehaviour
{
    Assets.Scripts.Xiaochu.QipanCell container;

    public Assets.Scripts.Xiaochu.QipanCell Container
    {
        get { return container; }
        set { container = value; }
    }

    public Sprite chosed;
    public Sprite unchosed;
  
    /// <summary>
    /// The checks run in a fixed order: getCanplay first, then the match guide, the click-brick
    /// guide and the swap-demo guide, and only then free play.
    /// </summary>
    void OnMouseDown()
    {
        if (container.xiaochuControler.getCanplay())
        {
            if (container.xiaochuControler.GuideManger.ifXiaochuGuide())
            {
                if (container.xiaochuControler.GuideManger.xiaochuGuideCanAdd(container))
                {
                    // In the match tutorial, only tiles can be added, and only when no prop is
                    // armed.
                    if (container is Assets.Scripts.Xiaochu.XiaochuObject && container.xiaochuControler.getDaojuManager().getDaojuType() == Assets.Scripts.Xiaochu.DaojuType.none)
                        container.xiaochuControler.decideAdd(container as Assets.Scripts.Xiaochu.XiaochuObject);
                }
            }
            else if (container.xiaochuControler.GuideManger.ifClickZhuankuaiGuide())
            {
                // The click guide advances only after a click it accepts.
                if (container.xiaochuControler.GuideManger.clickZhuankuaiCanAdd(container))
                {
                    mouseDownController();
                    container.xiaochuControler.GuideManger.clickZhuankuaiResumeGuide();
                }
            }
            else if (container.xiaochuControler.GuideManger.ifSwapDemoGuide())
            {
                // In the swap demo, a press does not advance the guide; the guide resumes only on
                // a permitted enter.
                if (container.xiaochuControler.GuideManger.clickZhuankuaiCanAdd(container))
                {
                    mouseDownController();
                }
            }
            else
            {
                mouseDownController();
            }
        }
    }

    void mouseDownController()
    {
        // The hammer runs as a coroutine on this MonoBehaviour, so it stops if this GameObject is
        // deactivated or destroyed. The other props are plain calls.
        if (container.xiaochuControler.getDaojuManager().getDaojuType() == Assets.Scripts.Xiaochu.DaojuType.hammer)
        {
            StartCoroutine(container.xiaochuControler.getDaojuManager().hammerEffect(container.getX(), container.getY()));
        }
        else if (container.xiaochuControler.getDaojuManager().getDaojuType() == Assets.Scripts.Xiaochu.DaojuType.magic)
        {
            container.xiaochuControler.getDaojuManager().magicEffect(container.getX(), container.getY());
        }
        else if (container.xiaochuControler.getDaojuManager().getDaojuType() == Assets.Scripts.Xiaochu.DaojuType.forceSwap)
        {
            // The press records where a forced swap starts; mouseEnterController continues it
            // while dragging.
            container.xiaochuControler.getDaojuManager().forceSwapEffectTouchDown(container.getX(), container.getY());
        }
        else if (container.xiaochuControler.getDaojuManager().getDaojuType() == Assets.Scripts.Xiaochu.DaojuType.brush)
        {
            container.xiaochuControler.getDaojuManager().brushEffect(container.getX(), container.getY());
        }
        else if (container.xiaochuControler.getDaojuManager().getDaojuType() == Assets.Scripts.Xiaochu.DaojuType.none)
        {
            // With no prop armed, only XiaochuObject cells can start a chain, and other cell types
            // are ignored.
            if (container is Assets.Scripts.Xiaochu.XiaochuObject)
                container.xiaochuControler.decideAdd(container as Assets.Scripts.Xiaochu.XiaochuObject);
        }
    }

    /// <summary>
    /// Same effect as the Container property setter.
    /// </summary>
    public void setContainer(Assets.Scripts.Xiaochu.QipanCell container)
    {
        this.container = container;
    }
    /// <summary>
    /// Acts only while the controller reports the button is held, meaning only during a drag across
    /// cells.
    /// </summary>
    void OnMouseEnter()
    {
        if (container.xiaochuControler.getCanplay() && container.xiaochuControler.ifMouseDown())
        {
            if (container.xiaochuControler.GuideManger.ifXiaochuGuide())
            {
                if (container.xiaochuControler.GuideManger.xiaochuGuideCanAdd(container))
                {
                    if (container is Assets.Scripts.Xiaochu.XiaochuObject)
                        container.xiaochuControler.decideAdd(container as Assets.Scripts.Xiaochu.XiaochuObject);
                }
                // decideTuige runs whether or not the guide accepted the cell. If the cell is not
                // an XiaochuObject, the as cast passes null.
                container.xiaochuControler.decideTuige(container as Assets.Scripts.Xiaochu.XiaochuObject);
            }
            else if (container.xiaochuControler.GuideManger.ifClickZhuankuaiGuide())
            {
                if (container.xiaochuControler.GuideManger.clickZhuankuaiCanAdd(container))
                {
                    mouseEnterController();
                    container.xiaochuControler.GuideManger.clickZhuankuaiResumeGuide();
                }
            }
            else if (container.xiaochuControler.GuideManger.ifSwapDemoGuide())
            {
                if (container.xiaochuControler.GuideManger.clickZhuankuaiCanAdd(container))
                {
                    mouseEnterController();
                    container.xiaochuControler.GuideManger.swapDemoGuideResume();
                }
            }
            else
            {
                mouseEnterController();
            }
        }
    }

    void mouseEnterController()
    {
        if (container.xiaochuControler.getDaojuManager().getDaojuType() == Assets.Scripts.Xiaochu.DaojuType.none)
        {
            if (container is Assets.Scripts.Xiaochu.XiaochuObject)
            {
                // Here the back-off check runs before the add, unlike the match-guide path above,
                // which adds first.
                container.xiaochuControler.decideTuige(container as Assets.Scripts.Xiaochu.XiaochuObject);
                container.xiaochuControler.decideAdd(container as Assets.Scripts.Xiaochu.XiaochuObject);
            }
        }
        else if (container.xiaochuControler.getDaojuManager().getDaojuType() == Assets.Scripts.Xiaochu.DaojuType.forceSwap)
        {
            // With forceSwap armed, dragging into a cell supplies the second cell of the swap.
            container.xiaochuControler.getDaojuManager().forceSwapEffectMoveIn(container.getX(), container.getY());
        }
    }

}
