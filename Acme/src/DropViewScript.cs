/*
 * Forwards UI drop events on this object to one callback set by SetDropCb; a later call replaces
 * the earlier callback, and with none set a drop does nothing.
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;

public class DropViewScript : TalreRia.CtlCompBaseScript, IDropHandler
{
    private Action<PointerEventData> mDropCb;

    public void SetDropCb(Action<PointerEventData> cb)
    {
        mDropCb = cb;
    }

    protected override void Start()
    {
        base.Start();
        
    }

    public void OnDrop(PointerEventData eventData)
    {
        if (mDropCb != null)
        {
            mDropCb(eventData);
        }
    }
}
