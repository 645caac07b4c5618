/*
 * Draws a line between two screen points, animates a head along it, and then destroys itself.
 * Callers set the endpoints, optionally set the color, and then call StartMove. StartMove reads
 * the line length that SetSrcAndTarPosByScreenPos wrote into sizeDelta.y.
 */
using UnityEngine;
using UnityEngine.UI;
using TalreRia;

public class MovementScript : CtlCompBaseScript {
    [SerializeField]
    private MovementHeadScript mHead;
    
    [SerializeField]
    private Image mHeadImg;
    
    [SerializeField]
    private Image mLineImg;
    
    public void SetSrcAndTarPosByScreenPos(Vector2 srcScreenPos, Vector2 tarScreenPos) {
        var line = RectTrans;
        // Both points are converted into the parent's space because localPosition is relative to
        // the parent.
        var srcUIPos = GetUIPosByScreenPos(srcScreenPos, RectTrans.parent as RectTransform);
        var tarUIPos = GetUIPosByScreenPos(tarScreenPos, RectTrans.parent as RectTransform);
        RectTrans.localPosition = srcUIPos;

        var targetLine = srcUIPos - tarUIPos;
        line.localRotation = GetQuaternionFromVToV(srcUIPos, tarUIPos);
        // The distance is divided by the x scale so the scaled height matches it. For example,
        // points (0,0) and (300,400) are 500 apart, and with a scale of 2 sizeDelta.y becomes 250.
        var dis = targetLine.magnitude / line.localScale.x;
        line.sizeDelta = new Vector2(line.sizeDelta.x, dis);
    }
    
    public void SetSrcAndTarPos(RectTransformBaseScript src, RectTransformBaseScript tar) {
        var screenSrcPos = src.GetScreenPosByWorldPos(src.RectTrans.position);
        var screenTarPos = tar.GetScreenPosByWorldPos(tar.RectTrans.position);
        SetSrcAndTarPosByScreenPos(screenSrcPos, screenTarPos);
    }

    public void StartMove(float time) {
        var len = RectTrans.sizeDelta.y;
        // The head restarts at y 0, the source end, and then moves up by the full length at linear
        // speed.
        mHead.RectTrans.anchoredPosition = new Vector2(mHead.RectTrans.anchoredPosition.x, 0);
        iTween4RectTransInterface.RectTrans_MoveBy(mHead.RectTrans, new Vector2(0, len), time, iTween.EaseType.linear);
        // Destruction waits 0.2 seconds past the tween's duration.
        DelayDestroySelf(time + 0.2f);
    }

    public void SetLineColor(Color color) {
        mHeadImg.color = color;
        mLineImg.color = color;
    }

    public void Test() {
        SetSrcAndTarPosByScreenPos(new Vector2(0, 0), new Vector2(600, 600));
        StartMove(1);
    }
}
