/*
 * Base for rune collection lists. It builds rune views and rune slots for the inherited collection
 * logic and offers a sort by rune template id.
 */
using UnityEngine;
using Acme.Svc;
using UnityEngine.UI;
using Acme.Configs.CardMagic;
using Acme.Protoes;

public abstract class RuneCollBaseViewScript : ItemCollBaseViewScript
{


    protected override ItemBaseViewScript CreateItemView(Acme.Blocks.ItemEntity item)
    {
        RuneViewScript runeView = AppEnv.Instance.CreateRefComp<RuneViewScript>();
        runeView.SetData(item);

        return runeView;
    }

    protected override ItemSlotViewScript CreateSlot()
    {
        RuneSlotViewScript slot = AppEnv.Instance.CreateRefComp<RuneSlotViewScript>();
        slot.RectTrans.SetParent(this.RectTrans, false);
        // Position is the current slot count plus one, so with three slots in mSlotList the new
        // slot gets 4.
        slot.SetData(mSlotList.Count + 1, null, this.OnElemSlotClicked);

        return slot;
    }

    protected void Sort()
    {
        this.Sort((x, y) =>
        {
            RuneViewScript xView = x as RuneViewScript;
            RuneViewScript yView = y as RuneViewScript;
            Acme.Blocks.RuneItemEntity xItem = xView.GetElem<Acme.Blocks.RuneItemEntity>();
            Acme.Blocks.RuneItemEntity yItem = yView.GetElem<Acme.Blocks.RuneItemEntity>();

            // Sorts ascending by Tid; the difference is negative when x comes first.
            return xItem.Tid - yItem.Tid;

        });
    }
}
