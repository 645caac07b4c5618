/*
 * Abstract grid of item slots. Subclasses supply CreateItemView, and this class builds the slots,
 * fills them from item lists and finds slots by item Eid or Tid. SetData clears first and puts
 * item i into slot i (1-based), while Init appends without clearing. All lookups skip slots that
 * hold no view.
 */
using Acme.Configs.CardMagic;
using Acme.Svc;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Acme.Blocks;

public abstract partial class ItemCollBaseViewScript : ElemCollBaseViewScript<ItemSlotViewScript, ItemBaseViewScript>
{
    #region API
    public virtual void SetData(List<ItemEntity> itemList) {
        // Clear runs first, so a second SetData replaces the grid instead of adding to it; an
        // empty list leaves the grid empty.
        Clear();

        for (int i = 1; i <= itemList.Count; i++) {
            var itemView = CreateItemView(itemList[i - 1]);
            AddElemViewToSlot(itemView, i);
        }
    }

    /// <summary>
    /// Adds a view for each item without clearing; where each goes is AddElemViewToSlot's choice.
    /// </summary>
    protected void Init(List<ItemEntity> itemList) {
        foreach (var item in itemList) {
            AddElemViewToSlot(CreateItemView(item));
        }
    }

    protected override ItemSlotViewScript CreateSlot() {
        var slot = AppEnv.Instance.CreateRefComp<ItemSlotViewScript>();
        slot.RectTrans.SetParent(RectTrans, false);

        // The slot is numbered one past the current slot count, consistent with the 1-based
        // indices SetData passes.
        slot.SetData(mSlotList.Count + 1, null, OnElemSlotClicked);

        return slot;
    }

    protected abstract ItemBaseViewScript CreateItemView(ItemEntity item);

    /// <summary>
    /// Returns the first slot whose item has this Eid, or null when none does.
    /// </summary>
    protected ItemSlotViewScript GetSlotByEid(long eid) {
        return mSlotList.FirstOrDefault(x => {
            var itemView = x.GetElemView<ItemBaseViewScript>();
            if (null == itemView) {
                return false;
            }

            return itemView.MatchEid(eid);
        });
    }

    /// <summary>
    /// Collects every matching slot in slot order and returns an empty list when there is none,
    /// whereas GetSlotByTid stops at the first match.
    /// </summary>
    protected List<ItemSlotViewScript> GetAllSoltByTid(int tid) {
        List<ItemSlotViewScript> curSlotList = new List<ItemSlotViewScript>();
        foreach (var slot in mSlotList) {
            var itemView = slot.GetElemView<ItemBaseViewScript>();
            if (null == itemView) {
                continue;
            }

            var item = itemView.GetElem<ItemEntity>();
            if (item.Tid == tid) {
                curSlotList.Add(slot);
            }
        }

        return curSlotList;
    }

    protected ItemSlotViewScript GetSlotByTid(int tid) {
        return mSlotList.FirstOrDefault(x => {
            var itemView = x.GetElemView<ItemBaseViewScript>();
            if (null == itemView) {
                return false;
            }

            return itemView.MatchTid(tid);
        });
    }

    #endregion
}
