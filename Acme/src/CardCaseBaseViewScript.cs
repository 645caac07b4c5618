/*
 * The shared base of card case views. On Awake it creates one CardSlotViewScript for each position
 * in CardCaseEntity.CardPosList, parents it under mContent, routes its clicks to OnSlotClicked and
 * records it in mSlotDict by position. Subclasses can then fill slots and look them up by
 * position.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Configs.CardMagic;
using TalreRia;
using Acme.Blocks;

public abstract class CardCaseBaseViewScript : CaseBaseViewScript
{
    protected override void Awake()
    {
        base.Awake();
        // Slots exist once base Awake returns, so a subclass's Awake must call base first before
        // filling them.
        foreach (var pos in CardCaseEntity.CardPosList)
        {
            var slot = CreateSlotView();
            slot.SetData(pos, null, OnSlotClicked);
            slot.RectTrans.SetParent(mContent,false);

            mSlotDict.Add(slot.Pos, slot);
        }
    }

    protected override ItemSlotViewScript CreateSlotView()
    {
        return AppEnv.Instance.CreateRefComp<CardSlotViewScript>();
    }

    protected override ItemBaseViewScript CreateItemView(ItemEntity item)
    {
        var itemView = AppEnv.Instance.CreateRefComp<CardViewScript>();
        itemView.SetData(item);
        // Case cards hide their in-case flag, since every card shown here is in the case.
        itemView.IsShowFlag_InCase = false;
        itemView.SetCardFragProgressVisible(true);
        return itemView;
    }
}
