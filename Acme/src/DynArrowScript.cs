/*
 * Draws a stretchable UI arrow. Its origin is placed from a screen point, and UpdateTargetPos
 * rotates it toward a target and stretches its height to reach that target. Start sets the body
 * segments scrolling. AddToHead attaches nodes under the head transform. MoveOutScreen parks the
 * arrow far above and destroys whatever was attached to the head.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TalreRia;

/// <summary>
/// 动态箭头，可以把动态箭头的头部指向某一节点
/// </summary>
public class DynArrowScript : CtlCompBaseScript
{
    [SerializeField]
    private RectTransform mHeadTran;
    [SerializeField]
    private DynArrowElemContainerScript mElemContainer;

	// Use this for initialization
	protected override void Start () {

        base.Start();
        mElemContainer.RunMoveAnim();
    }

    public void SetSrcPosByScreenPos (Vector2 screenPos)
    {
        // Converts into the parent's local space because localPosition is measured there; the
        // conversion uses the GUICanvas camera.
        Vector2 vPos = this.GetUIPosByScreenPos(screenPos, this.RectTrans.parent as RectTransform);
        this.RectTrans.localPosition = vPos;
    }

    /// <summary>
    /// 移出屏幕外
    /// </summary>
    public void MoveOutScreen ()
    {
        this.RectTrans.sizeDelta = new Vector2(this.RectTrans.sizeDelta.x, 100);
        this.RectTrans.localPosition = new Vector3(0, 2500);

        int childCnt = mHeadTran.childCount;
        // Destroy only takes effect at the end of the frame, so childCount stays valid while
        // looping downward.
        for (int i=childCnt -1 ; i >= 0; i--)
        {
            var gmChild = mHeadTran.GetChild(i).gameObject;
            GameObject.Destroy(gmChild);
        }
    }

    public void UpdateTargetPos (Vector3 tarPos)
    {
        RectTransform trans = this.RectTrans;
        Vector2 dir = trans.localPosition - tarPos;

        // Rotates so the local up axis points from the arrow's position to tarPos. The height is
        // then the distance divided by the x scale; for example, a distance of 300 at scale 1.5
        // gives a height of 200.
        trans.localRotation = RectTransformBaseScript.GetQuaternionFromVToV(trans.localPosition, tarPos);
        float fTallen = dir.magnitude / trans.localScale.x;
        trans.sizeDelta = new Vector2(trans.sizeDelta.x, fTallen);
    }

    public void UpdateTargetPos(PointerEventData eventData)
    {
        Vector2 pos;

        // Uses the event's press camera instead of the GUICanvas camera; when the point cannot be
        // mapped, the arrow is left unchanged.
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(this.RectTrans.parent as RectTransform, eventData.position, eventData.pressEventCamera, out pos))
        {
            this.UpdateTargetPos(pos);
        }
    }

    /// <summary>
    /// 把箭头的头添加到指定的节点
    /// </summary>
    public void AddToHead(RectTransform tran)
    {
        tran.SetParent(mHeadTran, false);
    }
}
