/*
 * Builds an arrow body from repeated element copies and scrolls it. Awake instantiates mElemCnt
 * copies under this transform and keeps the first, whose height RunMoveAnim later uses to size a
 * looping move.
 */
using TalreRia;

using UnityEngine;

public class DynArrowElemContainerScript : CtlCompBaseScript {
    [SerializeField]
    protected DynArrowBodyElemScript mPref_Elem;
    protected DynArrowBodyElemScript mFirstElem;

    [SerializeField]
    protected int mElemCnt = 15;
    public DynArrowBodyElemScript FirstElem { get { return mFirstElem; } }

    //----------------------------------------------------------------------
    protected override void Awake() {
        base.Awake();

        for (int _i = 0; _i < mElemCnt; _i++) {
            DynArrowBodyElemScript _elem = CreateElem();
            _elem.RectTrans.SetParent(RectTrans, false);
            if (null == mFirstElem) {
                mFirstElem = _elem;
            }
        }
    }

    //----------------------------------------------------------------------
    protected DynArrowBodyElemScript CreateElem() {
        DynArrowBodyElemScript _elem = (DynArrowBodyElemScript)MonoBehaviour.Instantiate(mPref_Elem);
        return _elem;
    }

    //----------------------------------------------------------------------
    public void RunMoveAnim() {
        // Travel equals two element heights, e.g. a 40-unit element moves the container from (0,0)
        // to (0,80), looping with linear easing.
        float _imgHeight = 2f * FirstElem.RectTrans.rect.height;
        iTween4RectTransInterface.RectTrans_MoveTo(this.RectTrans, Vector2.zero, new Vector2(0, _imgHeight), 1, iTween.EaseType.linear, iTween.LoopType.loop);
    }

    //----------------------------------------------------------------------
}
