/*
 * Keeps an ordered list of slot views, each holding at most one element view, addressed by 1-based
 * position. Slots are created on demand when views are placed. Views can be re-sorted across the
 * slots. Slots can be removed one at a time, with later positions renumbered, or all destroyed.
 * Lookups scan the slots in list order with a predicate.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;
using TalreRia;


//TSlot 要继承自 ElemSlotViewScript<TSlot, TElemView>
abstract public class ElemCollBaseViewScript<TSlot, TElemView> : CtlCompBaseScript 
    where TSlot:ElemSlotViewScript<TSlot,TElemView>
    where TElemView : ElemBaseViewScript
{

    protected List<TSlot> mSlotList = new List<TSlot> ();

    protected abstract void  OnElemSlotClicked(TSlot slot);

	/// <summary>
	/// A pos of zero or less appends: with 3 slots, pos -1 becomes 4 and GetOrCreateSlot adds one
	/// slot. The view is reparented keeping its local layout.
	/// </summary>
	protected virtual void AddElemViewToSlot(TElemView itemView, int pos = -1){
		if (pos <= 0) {
			pos = mSlotList.Count + 1;
		}

		var targetSlot = GetOrCreateSlot (pos);
		targetSlot.SetElemView (itemView, false);
	}

	/// <summary>
	/// Grows the list until it holds pos slots, so pos 5 on 2 slots creates 3; new slots are not
	/// given a Pos here.
	/// </summary>
	protected virtual TSlot GetOrCreateSlot(int pos){
		while (mSlotList.Count < pos) {
			TSlot itemSlot = CreateSlot ();
			mSlotList.Add (itemSlot);
		}

		return mSlotList [pos-1];
	}

    protected abstract TSlot CreateSlot();

	protected virtual void Sort(Comparison<TElemView> compiration)
    {
        if (compiration == null)
        {
            return;
        }
        List<TElemView> itemViewList = new List<TElemView>();
        // Detaches every view reference without destroying the view objects, so the sorted views
        // can be written back from the first slot on; slots past the view count end up empty.
        foreach (TSlot slot in mSlotList)
        {
            TElemView itemView = slot.GetElemView<TElemView>();
            if (itemView != null)
            {
                itemViewList.Add(itemView);
            }
            slot.NullItemView();
        }

        itemViewList.Sort(compiration);

        for (int i = 0; i < itemViewList.Count; i++)
        {
            var itemView = itemViewList[i];
            // worldPositionStays is true so each view first keeps its screen spot, then
            // ResetElemViewPos tweens it to the new slot's origin.
            mSlotList[i].SetElemView(itemView, true);
            mSlotList[i].ResetElemViewPos();
        }

    }

    protected void RemoveSlot(int pos)
    {
        if (pos <= 0 || pos > mSlotList.Count)
        {
            return;
        }
		var slot = mSlotList[pos-1];
		mSlotList.RemoveAt(pos-1);

		// Renumbers the following slots so Pos stays index plus one; RemoveSlot(TSlot) depends on
		// that to find the right entry.
		for (int i = pos-1 ; i < mSlotList.Count; ++i) {
			var t = mSlotList[i];
			t.Pos = i+1;
		}
        DestroyObject(slot.gameObject);
    }

    protected void RemoveSlot(TSlot slot)
    {
        RemoveSlot(slot.Pos);
    }

    protected void Clear()
    {
        foreach (var slot in mSlotList)
        {
            DestroyObject(slot.gameObject);
        }
        mSlotList.Clear();
    }


    public TSlot GetSlot(Func<TSlot, bool> filter)
    {
        foreach (var slot in mSlotList)
        {
            if (filter(slot))
            {
                return slot;
            }
        }
        return null;
    }

    public List<TSlot> GetSlotList(Func<TSlot, bool> filter)
    {
        var ret = new List<TSlot>();
        foreach (var slot in mSlotList)
        {
            if (filter == null || filter(slot))
            {
                ret.Add(slot);
            }
        }
        return ret;
    }

    /// <summary>
    /// Unlike GetElemViewList, a null filter here returns null rather than matching everything;
    /// empty slots are skipped.
    /// </summary>
    public TElemView GetElemView(Func<TElemView, bool> filter)
    {
        if (filter == null)
        {
            return null;
        }
        TElemView itemView = null;
        foreach (var slot in mSlotList)
        {
            var itemViewTmp = slot.GetElemView<TElemView>();
            if (itemViewTmp == null)
            {
                continue;
            }
            if (filter(itemViewTmp))
            {
                itemView = itemViewTmp;
                break;
            }
        }
        return itemView;
    }

    public List<TElemView> GetElemViewList(Func<TElemView, bool> filter)
    {
        var ret = new List<TElemView>();
        foreach (var slot in mSlotList)
        {
            var itemViewTmp = slot.GetElemView<TElemView>();
            if (itemViewTmp == null)
            {
                continue;
            }
            if (filter == null || filter(itemViewTmp))
            {
                ret.Add(itemViewTmp);
            }
        }
        return ret;
    }
}
