/*
 * Fills a UI container with a fixed number of arrow body segments cloned from a prefab, and
 * scrolls the container in a loop. Awake builds the segments and remembers the first one.
 * RunMoveAnim, called from DynArrowScript.Start, sizes the scroll by that first segment, so Awake
 * must run first and mElemCnt must be at least 1.
 */
using UnityEngine;
using UnityEngine.UI;
using TalreRia;

/// <summary>
/// 动态箭头的身体部分容器
/// </summary>
public class DynArrowElemContainerScript : CtlCompBaseScript {

    [SerializeField]
    protected DynArrowBodyElemScript mPref_Elem;
    protected DynArrowBodyElemScript mFirstElem;

    public DynArrowBodyElemScript FirstElem
    {
        get { return mFirstElem; }
    }

    [SerializeField]
    protected int mElemCnt = 15;//节数

    protected override void Awake()
    {
        base.Awake();

        for (int i=0; i<mElemCnt; i++)
        {
            var item = CreateElem();
            // Passing false keeps the prefab's local layout instead of its world position, so each
            // segment lays out under the container's rect.
            item.RectTrans.SetParent(this.RectTrans, false);

            if (mFirstElem == null)
            {
                mFirstElem = item;
            }
        }
    }

    protected DynArrowBodyElemScript CreateElem ()
    {
        DynArrowBodyElemScript script = GameObject.Instantiate<DynArrowBodyElemScript>(mPref_Elem);
        return script;
    }

    public void RunMoveAnim ()
    {
        // Example: segments 20 units tall give a travel of 40, two segments per loop.
        float moveUnit = this.FirstElem.RectTrans.rect.height * 2;
        iTween4RectTransInterface.RectTrans_MoveTo(this.RectTrans, Vector2.zero, new Vector2(0, moveUnit), 1, iTween.EaseType.linear, iTween.LoopType.loop, 0);
    }
}
