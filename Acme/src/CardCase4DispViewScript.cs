/*
 * A read-only card case display built from protobuf case data, such as another player's case.
 * SetData fills each slot named by a card's position, leaves slots with no card id empty, and
 * locks slots above the level's card slot limit. Clicking a filled slot opens the card detail page
 * without its function buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Blocks;
using Acme.Server.Common;
using TalreRia;

public class CardCase4DispViewScript : CardCaseBaseViewScript
{
    public void SetData(int playerLv, G_CaseData casedata)
    {
        foreach (var cardPbData in casedata.CaseCardDataList)
        {
            // Positions that have no matching slot are skipped.
            var cardSlot = GetSlot<CardSlotViewScript>(cardPbData.Position);
            if (cardSlot == null)
                continue;

            // An id of zero or less means the position is empty, so the slot is cleared.
            if (cardPbData.CardData.CardEid <= 0)
            {
                cardSlot.SetElemView(null);
                continue;
            }

            // The entity type comes from the factory for that id, and Init then copies the
            // protobuf card data into it.
            CardItemEntity cardItem = ItemFactory.CreateItem<CardItemEntity>(cardPbData.CardData.CardEid);
            cardItem.Init(cardPbData.CardData);

            var cardView = CreateItemView(cardItem);
            cardSlot.SetElemView(cardView);
        }

        var playerLvInfo = Singleton<PlayerLvCfgCollection>.Instance.GetCfgRow(playerLv);
        int maxSlotCnt = playerLvInfo.MaxCaseCardSlotCnt;
        // The slot key is compared with the limit from the given level's config. For example, with
        // MaxCaseCardSlotCnt 6, slot 7 gets the lock flag and slots 1 to 6 do not.
        foreach (var slotItem in mSlotDict)
        {
            var slot = slotItem.Value as CardSlotViewScript;
            slot.SetLockFlagVisible(slotItem.Key > maxSlotCnt, string.Empty);
        }
    }

    protected override ItemBaseViewScript CreateItemView(ItemEntity item)
    {
        // The base view turns card fragment progress on, and this view turns it off again.
        var cardView= base.CreateItemView(item) as CardViewScript;
        cardView.SetCardFragProgressVisible(false);
        return cardView;
    }

    protected override void OnSlotClicked(ItemSlotViewScript slot)
    {
        // An empty slot has no card view, so the click does nothing.
        var cardView = slot.GetElemView<CardViewScript>();
        if (cardView == null)
            return;

        var cardItem = cardView.GetElem<CardItemEntity>();

        CardDetailPageScript.Para para = new CardDetailPageScript.Para
        {
            CardItem = cardItem,
            IsShowFuncBtns = false
        };
        PageMgr.Instance.ShowPage<CardDetailPageScript>(para);
    }
}
