/*
 * Forwards pointer down and up events to callbacks given through SetData, showing the serialized
 * highlight node while pressed and hiding it on release.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TalreRia;
using Acme.Client.Core;

public class PointUpDownListenerScript : CtlCompBaseScript, IPointerDownHandler, IPointerUpHandler
{
    [SerializeField]
    GameObject mHighLightNode;

    Action<PointerEventData> mPointDownCb;
    Action<PointerEventData> mPointUpCb;

    public void SetData(Action<PointerEventData> pointDownCb, Action<PointerEventData> pointUpCb)
    {
        mPointDownCb = pointDownCb;
        mPointUpCb = pointUpCb;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // The highlight toggles even when no callback is set; null callbacks are skipped.
        mHighLightNode.SetActive(true);
        if (mPointDownCb != null)
            mPointDownCb.Invoke(eventData);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        mHighLightNode.SetActive(false);
        if (mPointUpCb != null)
            mPointUpCb.Invoke(eventData);
    }
}
