/*
 * Base for rune case views. On Awake it creates one empty rune slot per position in
 * CardCaseEntity.RunePosList, parents the slot under mContent and registers it in mSlotDict by
 * position. It also supplies rune-specific slot and item views.
 */
using UnityEngine;
using Acme.Svc;
using Acme.Configs;
using UnityEngine.UI;
using Acme.Blocks;

public abstract class RuneCaseBaseViewScript : CaseBaseViewScript
{


    protected override void Awake()
    {
        base.Awake();

        foreach (int slotPos in CardCaseEntity.RunePosList)
        {
            ItemSlotViewScript slot = this.CreateSlotView();
            slot.SetData(slotPos,null ,this.OnSlotClicked);
            slot.RectTrans.SetParent(this.mContent, false);
            // Dictionary Add throws if RunePosList holds a duplicate position.
            this.mSlotDict.Add(slot.Pos, slot);
        }
    }

    protected override ItemSlotViewScript CreateSlotView()
    {
        return AppEnv.Instance.CreateRefComp<RuneSlotViewScript>();

    }

    protected override ItemBaseViewScript CreateItemView(Acme.Blocks.ItemEntity item)
    {
        RuneViewScript itemView = AppEnv.Instance.CreateRefComp<RuneViewScript>();
        itemView.SetData(item);
        itemView.IsShowFlag_InCase = false;
        itemView.SetNameVisible(true);

        return itemView;
    }
}
