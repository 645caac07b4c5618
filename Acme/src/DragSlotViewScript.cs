/*
 * Provides the generic slot base whose held element view can be dragged with the pointer.
 * OnBeginDrag refuses to start while a server request is pending, when the slot is empty, or when
 * CanBeginDrag fails during replay. OnDrag keeps the view under the pointer. OnEndDrag raises the
 * subclass hook and snaps the view back, unless a drop handler has set IsComunicateToServer; in
 * that case the view stays until ResetElemViewPosition is called.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragSlotViewScript<TSlot, TElem> : ElemSlotViewScript<TSlot, TElem> 
    , IPointerDownHandler
    , IPointerUpHandler
    , IBeginDragHandler
    , IDragHandler
    , IEndDragHandler
    where TSlot : DragSlotViewScript<TSlot, TElem> 
    where TElem : ElemBaseViewScript
{
    /// <summary>
    /// 是否正在与服务端通讯
    /// </summary>
    protected bool mIsComunicateToServer;

    public bool IsComunicateToServer
    {
        get
        {
            return mIsComunicateToServer;
        }
        set
        {
            mIsComunicateToServer = value;
        }
    }

    /// <summary>
    /// 按下的时间
    /// </summary>
    protected float mTime_OnPointerDown;

    /// <summary>
    /// A click that ends a drag is not passed on as a click.
    /// </summary>
    public override void OnClicked()
    {
        if (tmpIsBeganDrag)
        {
            return;
        }

        base.OnClicked();
    }

    /// <summary>
    /// 当操作失败时，将我所承载的视图恢复到起始位置；如拖拽手牌或符文失败
    /// </summary>
    public void ResetElemViewPosition()
    {
        // Clearing the flag also allows the slot to be dragged again.
        mIsComunicateToServer = false;

        TElem elemView = GetElemView<TElem>();
        if (elemView != null)
        {
            elemView.RectTrans.anchoredPosition = Vector2.zero;
        }
    }

    public virtual void OnPointerDown(PointerEventData eventData)
    {
        mTime_OnPointerDown = Time.time;
    }

    public virtual void OnPointerUp(PointerEventData eventData)
    {

    }

    /// <summary>
    /// 只要我承载了元素视图，且非重放播放中时，我就可以被拖拽
    /// </summary>
    protected virtual bool CanBeginDrag()
    {
        // No drag is allowed while the game plays a recording.
        if (Acme.Svc.FightSvc.Instance.Game.IsRec)
        {
            return false;
        }

        return true;
    }

    protected bool tmpIsBeganDrag = false;

    public void OnBeginDrag(PointerEventData eventData)
    {
        // Reset first so that a refused drag leaves OnDrag and OnEndDrag inactive.
        tmpIsBeganDrag = false;

        if (mIsComunicateToServer)
        {
            return;
        }

        TElem elemView = GetElemView<TElem>();
        if (null == elemView)
        {
            return;
        }

        if (!CanBeginDrag())
        {
            return;
        }

        tmpIsBeganDrag = true;

        RaiseDragBeganEvent();
    }

    public virtual void OnDrag(PointerEventData eventData)
    {
        if (!tmpIsBeganDrag)
        {
            return;
        }

        TElem elemView = GetElemView<TElem>();
        Vector2 localPoint;
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(RectTrans, eventData.position, eventData.pressEventCamera, out localPoint))
        {
            // The pointer is converted into the slot's local space, so the view moves relative to
            // the slot.
            elemView.RectTrans.anchoredPosition = localPoint;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (!tmpIsBeganDrag)
        {
            return;
        }

        tmpIsBeganDrag = false;

        RaiseDragEndedEvent();

        // 当操作失败时，恢复原位；与服务端通讯成功后，将由特定位置触发：如拖拽卡牌成功后由卡牌盒触发；拖拽符文时由单位触发
        if (!mIsComunicateToServer)
        {
            ResetElemViewPosition();
        }
    }

    protected virtual void RaiseDragBeganEvent()
    {
        
    }

    protected virtual void RaiseDragEvent(PointerEventData eventData)
    {
        
    }

    protected virtual void RaiseDragEndedEvent()
    {

    }
}
