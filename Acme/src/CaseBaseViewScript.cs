/*
 * Abstract base for a view that shows items in numbered slots held in mSlotDict. Subclasses supply
 * slot and item view creation and can react to slot clicks. FillSlots maps slot positions to item
 * eids and places a view built by CreateItemView in each matching slot.
 */
using System.Collections.Generic;
using TalreRia;
using UnityEngine;


using Acme.Server.Common;
using Acme.Svc;
using Acme.Blocks;
using Acme.Configs.CardMagic;
using UnityEngine.UI;

public abstract class CaseBaseViewScript : CtlCompBaseScript
{

    [SerializeField]
    protected RectTransform mContent;

    protected abstract ItemSlotViewScript CreateSlotView();


    protected abstract ItemBaseViewScript CreateItemView(ItemEntity item);

    protected Dictionary<int, ItemSlotViewScript> mSlotDict = new Dictionary<int, ItemSlotViewScript>();

    protected virtual void OnSlotClicked(ItemSlotViewScript slot)
    {

    }

    public T GetSlot<T>(int pos)
        where T : ItemSlotViewScript
    {
        // Positions absent from the dictionary give null, and so does a slot of another type
        // through the as cast.
        if (mSlotDict.ContainsKey(pos) == false)
        {
            return null;
        }
        return mSlotDict[pos] as T;
    }

    protected void FillSlots(Dictionary<int, long> dict)
    {
        foreach (var c in dict)
        {
            var slot = this.GetSlot<ItemSlotViewScript>(c.Key);

            // Positions without a slot are skipped.
            if (slot == null)
            {
                continue;
            }

            // An eid of zero or less empties the slot instead of looking up an item.
            if (c.Value <= 0)
            {
                slot.SetElemView(null, false);
                continue;
            }
            var item = ItemSvc.Instance.ItemPool.GetItem<ItemEntity>(c.Value);
            var itemView = CreateItemView(item);
            slot.SetElemView(itemView, false);
        }
    }








}
