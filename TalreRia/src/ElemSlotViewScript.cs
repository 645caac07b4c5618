/*
 * Wraps one element view inside a content node, remembers its 1-based position, and forwards
 * clicks to a callback typed as the concrete slot class.
 */
using UnityEngine;
using TalreRia;

public class ElemSlotViewScript<T,TElemView> : CtlCompBaseScript
    where T: ElemSlotViewScript<T, TElemView>
    where TElemView: ElemBaseViewScript
{
    [SerializeField]
    protected RectTransform mContent;

    [SerializeField]
    protected int mPos;
    public int Pos {
        get {
            return mPos;
        }
        set {
            mPos = value;
        }
    }

    protected TElemView mElemView;
	protected System.Action<T> mClickedCb;

	/// <summary>
	/// A pos of zero or less keeps the current position.
	/// </summary>
	public virtual void SetData(int pos, TElemView elemView, System.Action<T> clickedCb){
        if (pos > 0)
        {
            mPos = pos;
        }
		SetElemView (elemView);
		SetClickedCb (clickedCb);
	}
	public void SetClickedCb(System.Action<T> clickedCb){
		mClickedCb = clickedCb;
	}
	public virtual void SetElemView(TElemView elemView, bool worldPositionStays = false){
		// A null view clears the slot and destroys every child of the content node, not just the
		// tracked view.
		if (elemView == null) {
			RemoveElemView (true);
		} else {
			mElemView = elemView;
			mElemView.RectTrans.SetParent (mContent, worldPositionStays);
		}

	}

	public virtual void RemoveElemView(bool isDestroy){
		mElemView = null;
		if (isDestroy) {
			mContent.DestroyChildren ();
		}
	}

	/// <summary>
	/// Drops only the reference and leaves the view in the hierarchy, as Sort needs before
	/// reassigning views.
	/// </summary>
	public virtual void NullItemView(){
		mElemView = null;
	}

    public void ResetElemViewPos()
    {
        if (mElemView == null)
        {
            return;
        }
        // Animates the view's anchored position to zero over 0.2 seconds.
        iTween4RectTransInterface.RectTrans_MoveTo(mElemView.RectTrans, Vector2.zero, 0.2f);
    }

   

	public TView GetElemView<TView>()where TView: TElemView{
		return mElemView as TView;
	}

    public TElemView GetElemView()
    {
        return mElemView;
    }

    public void RefreshUI()
    {
        this.GetElemView<TElemView>().RefreshUI();
    }

    public virtual void OnClicked(){
		if (mClickedCb != null) {
			mClickedCb(this as T);
		}
	}

}
