/*
 * A slot where the player picks a card. Clicking opens the selector page with the current filter,
 * and the chosen card is stored and shown as a new card view in the container. The filter is set
 * with SetFilter or with a helper that joins a given filter to one extra condition.
 */
using UnityEngine;
using TalreRia;
using Acme.Protoes;
using Acme.Configs.CardMagic;
using Acme.Server.Common;
using System;
using Acme.Blocks;

public class CardSelectorSlotViewScript : CtlCompBaseScript
{
    #region unity inspector
    [SerializeField]
    RectTransform mCardContainer;
    #endregion

    Func<CardItemEntity, bool> mPriFilter;
    Func<CardItemEntity, bool> mFilter;
    CardItemEntity mCardItem;
    public CardItemEntity CardItem
    {
        get
        {
            return mCardItem;
        }
    }

    public void SetFilter(Func<CardItemEntity, bool> filter)
    {
        this.mFilter = filter;
    }

    /// <summary>
    /// Each SetFilterBy call replaces mFilter and does not add to an earlier filter. The passed
    /// filter is called first, and because &amp;&amp; stops early the extra test runs only for
    /// cards it accepts. For example, a level of 3 keeps cards of level 3 and up.
    /// </summary>
    public void SetFilterByLevel(int lv, Func<CardItemEntity, bool> filter)
    {
        this.SetFilter(x =>
        {
            return filter(x) && (x.Level >= lv);
        });
    }

    public void SetFilterByQuality(EQuality quality, Func<CardItemEntity, bool> filter)
    {
        this.SetFilter(x =>
        {
            return filter(x) && (x.GetItemInfo<CardItemInfo>().Quality >= quality);
        });
    }

    public void SetFilterByRace(ERace race, Func<CardItemEntity, bool> filter)
    {
        this.SetFilter(x =>
        {
            return filter(x) && x.GetItemInfo<CardItemInfo>().Race == race;
        });
    }

    public void SetFilterBySkill(int skillId, Func<CardItemEntity, bool> filter)
    {
        this.SetFilter(x =>
        {
            return filter(x) && x.IsContainsCabala(skillId);
        });
    }

    public void OnClicked()
    {

        var para = new CardSelectorPageScript.Para
        {
            Filter = this.mFilter,
            SelectedCardCb = this.OnSelectedCard
        };

        PageMgr.Instance.ShowPage<CardSelectorPageScript>(para);
    }

    void OnSelectedCard(CardItemEntity cardItem)
    {
        this.mCardItem = cardItem;
        this.RefreshUI();
    }

    void RefreshUI()
    {
        // The container is cleared before each redraw, so a null card leaves the slot empty and a
        // new pick never sits on top of the old one.
        Singleton<Acme.Svc.HelpSvc>.Instance.DestroyChildren(mCardContainer);

        if(this.mCardItem != null)
        {
            var cardView = AppEnv.Instance.CreateRefComp<CardViewScript>();
            cardView.SetData(this.mCardItem);
            cardView.RectTrans.SetParent(this.mCardContainer, false);
        }
    }
}
