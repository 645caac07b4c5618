/*
 * Holds an untyped element object set through SetData, casts it on request, and leaves redrawing
 * to subclasses.
 */
using UnityEngine;
using TalreRia;

public abstract class ElemBaseViewScript : CtlCompBaseScript
{
    protected object mElem;
    public TElem GetElem<TElem>() where TElem : class
    {
        return mElem as TElem;
    }
    protected virtual void SetData(object elem)
    {
        mElem = elem;
    }
    public abstract void RefreshUI();

}
