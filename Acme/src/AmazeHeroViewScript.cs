/*
 * Tracks the cell view the hero stands on and can tween the hero onto that cell's anchored
 * position.
 */
using UnityEngine;

using TalreRia;
using Acme.Server.Common;

public class AmazeHeroViewScript : CtlCompBaseScript
{

    AmazeCellViewScript mCurCellView = null;
    public AmazeCellViewScript CurCellView { get { return mCurCellView; } }

    public void SetCurCellView(AmazeCellViewScript cellView)
    {
        mCurCellView = cellView;
    }

    public void CorrectToCellCenter()
    {
        // SetCurCellView must have run first, and the relative move over 0.1 seconds lands on the
        // cell from the hero's current spot.
        var destPos = CurCellView.RectTrans.anchoredPosition;
        var x = destPos - RectTrans.anchoredPosition;
        iTween4RectTransInterface.RectTrans_MoveBy(RectTrans, x, 0.1f, iTween.EaseType.linear, 0f);
    }
}
