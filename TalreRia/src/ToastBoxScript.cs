/*
 * Declares the default toast element and a box that reparents a toast element under its root node.
 */
using UnityEngine;
using UnityEngine.UI;

public class DefaultToastElemScript : ToastElemBaseScript
{

}

public class ToastBoxScript : TalreRia.RectTransformBaseScript
{
    [SerializeField]
    protected RectTransform mRootNode;

    public void SetToastElem(ToastElemBaseScript elemView)
    {
        elemView.RectTrans.SetParent(mRootNode, false);
    }
}
