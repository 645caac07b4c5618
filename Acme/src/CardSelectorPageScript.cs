/*
 * Lists the player's monster and consumable cards as clickable slots and hands the chosen card
 * back to the caller through a callback. EnterPage stores the Para argument and builds the list
 * once. A slot click reports the card and leaves the page, while cancel reports null.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

using TalreRia;

using UnityEngine.UI;

using Acme.Blocks;
using Acme.Svc;
using Acme.Server.Common;

using Acme.Configs.CardMagic;

public class CardSelectorPageScript : PageBaseScript
{   
    [SerializeField]
    private RectTransform mCardContainer;

    private Para mPara;

    /// <summary>
    /// Filter narrows the list after king cards are removed, and a null Filter keeps every
    /// remaining card. SelectedCardCb receives the picked card, or null on cancel.
    /// </summary>
    public class Para
    {
        public Func<CardItemEntity, bool> Filter;
        public Action<CardItemEntity> SelectedCardCb;
    }

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        mPara = arg as Para;

        Refresh();
    }

    /// <summary>
    /// Only reports null to the callback; it does not leave the page itself.
    /// </summary>
    public void OnCancelBtnClicked()
    {
        if (mPara.SelectedCardCb != null)
        {
            mPara.SelectedCardCb(null);
        }
    }

    private void Refresh()
    {
        ItemPool pool = Singleton<ItemSvc>.Instance.ItemPool;

        // King-category cards are rejected before Filter runs, so a caller's Filter cannot bring
        // them back.
        List<CardItemEntity> cardList = pool.GetItemList<CardItemEntity>(new List<ItemType>() { ItemType.MonsterCard, ItemType.ComsumeCard }, delegate(CardItemEntity x) {
            CardItemInfo itemCfg = x.GetItemInfo<CardItemInfo>();
            if (itemCfg.Cat == E_CardItemCat.Cat_King)//国王卡不能被上阵
            {
                return false;
            }

            if (mPara.Filter == null)
            {
                return true;
            }
            else
            {
                return mPara.Filter(x);
            }
        });

        foreach(CardItemEntity card in cardList)
        {
            CardSlotViewScript viewSlot = CreateCardAndSlot(card);
            viewSlot.RectTrans.SetParent(mCardContainer, false);
        }
    }

    private CardSlotViewScript CreateCardAndSlot(CardItemEntity card)
    {
        CardViewScript view = AppEnv.Instance.CreateRefComp<CardViewScript>();
        view.SetData(card);
        view.SetNameVisible(true);

        CardSlotViewScript viewSlot = AppEnv.Instance.CreateRefComp<CardSlotViewScript>();
        // Every slot gets index 0, so a click is matched to its card by reading the card back out
        // of the slot's view.
        viewSlot.SetData(0, view, OnCardSlotClicked);

        return viewSlot;
    }

    private void OnCardSlotClicked(ItemSlotViewScript cardSlot)
    {
        if (mPara.SelectedCardCb != null)
        {
            CardViewScript view = cardSlot.GetElemView<CardViewScript>();
            CardItemEntity card = view.GetElem<CardItemEntity>();
            mPara.SelectedCardCb(card);
        }
        
        OnBackPage();
    }
    
    public CardSelectorPageScript()
        : base()
    {
       
    }
}
