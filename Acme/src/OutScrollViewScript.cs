/*
 * Lets a vertical ScrollRect sit inside an outer ScrollRect. The first drag delta decides which
 * view owns the drag. Mostly vertical drags scroll this view. Mostly horizontal drags turn off
 * this view's vertical scrolling and are relayed to the outer view with SendMessage for the rest
 * of that drag, as tracked by mIsSendOutDrag.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class OutScrollViewScript : TalreRia.RectTransformBaseScript,IBeginDragHandler, IEndDragHandler, IDragHandler
{
    public UnityEngine.UI.ScrollRect SelfScrollRect{get;private set;}
    private UnityEngine.UI.ScrollRect mOutScrollRect;
    private bool mIsSendOutDrag = false;
    
    protected override void  Awake()
    {
        base.Awake();
        SelfScrollRect = GetComponent<UnityEngine.UI.ScrollRect>();
    }

    public void SetOutScrollRect(UnityEngine.UI.ScrollRect outScrollRect)
    {
        mOutScrollRect = outScrollRect;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        // Example: a first delta of (3, 8) counts as vertical and (8, 3) goes to the outer view; a
        // tie counts as horizontal.
        bool _isVerDrag = Math.Abs(eventData.delta.y) > Math.Abs(eventData.delta.x);
        if (_isVerDrag)
        {
            mIsSendOutDrag = false;
            SelfScrollRect.vertical = true;
        }
        else
        {
            // With no outer rect, horizontal drags are ignored here and the vertical setting is
            // left as it was.
            if (mOutScrollRect != null)
            {
                mIsSendOutDrag = true;
                SelfScrollRect.vertical = false;
                mOutScrollRect.gameObject.SendMessage("OnBeginDrag", eventData);
            }
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (mOutScrollRect != null && mIsSendOutDrag)
        {
            mOutScrollRect.gameObject.SendMessage("OnEndDrag", eventData);
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (mOutScrollRect != null && mIsSendOutDrag)
        {
            mOutScrollRect.gameObject.SendMessage("OnDrag", eventData);
        }
    }
}
