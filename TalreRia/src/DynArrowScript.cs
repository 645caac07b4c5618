/*
 * Stretches and turns a UI arrow so it reaches from its own position to a target point in its
 * parent's local space. Start starts the body container's scroll animation. SetSrcPosByScreenPos
 * places the source, UpdateTargetPos follows the target, and MoveOutScreen parks the arrow and
 * clears whatever AddToHead attached.
 */
using TalreRia;

using UnityEngine;
using UnityEngine.EventSystems;

public class DynArrowScript : TalreRia.CtlCompBaseScript {
    [SerializeField]
    private RectTransform mHeadTran;
    [SerializeField]
    private DynArrowElemContainerScript mElemContainer;

    //----------------------------------------------------------------------
    protected override void Start() {
        base.Start();

        mElemContainer.RunMoveAnim();
    }

    //----------------------------------------------------------------------
    public void SetSrcPosByScreenPos(Vector2 screenPos) {
        Vector3 _pos = GetUIPosByScreenPos(screenPos, RectTrans.parent as RectTransform);
        RectTrans.localPosition = _pos;
    }

    //----------------------------------------------------------------------
    public void MoveOutScreen() {
		// Sets a 100-unit height, moves the arrow to a fixed local position, then deletes every
		// child under the head from the last index down.
		RectTrans.sizeDelta = new Vector2(RectTrans.sizeDelta.x, 100);
		RectTrans.localPosition = new Vector2(0,2500);
		int _childCnt = mHeadTran.childCount;
        for (int _i = _childCnt - 1; _i >= 0; _i--) {
            GameObject _go = mHeadTran.GetChild(_i).gameObject;
            Destroy(_go);
        }
    }

    //----------------------------------------------------------------------
    public void UpdateTargetPos(Vector3 tarPos) {
        RectTransform _tran = RectTrans;
        Vector2 _dis = _tran.localPosition - tarPos;

        _tran.localRotation = GetQuaternionFromVToV(_tran.localPosition, tarPos);
        // Height is distance over x scale so the scaled length fits the gap: source (0,0), target
        // (0,300), scale 1.5 give rotation 0 and height 200.
        float _height = _dis.magnitude / _tran.localScale.x;
        _tran.sizeDelta = new Vector2(_tran.sizeDelta.x, _height);
    }

    //----------------------------------------------------------------------
    public void UpdateTargetPos(PointerEventData eventData) {
        Vector2 _targetPos;
        // If the pointer cannot be converted into the parent's local space, the arrow stays as it
        // was.
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(RectTrans.parent as RectTransform, eventData.position, eventData.pressEventCamera, out _targetPos)) {
            UpdateTargetPos(_targetPos);
        }
    }

    //----------------------------------------------------------------------
    public void AddToHead(RectTransform tran) {
        tran.SetParent(mHeadTran, false);
    }
}
