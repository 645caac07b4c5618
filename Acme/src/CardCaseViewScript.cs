/*
 * Fills the slots of the current card case and keeps them in step with the case's down, up and
 * reload events, card upgrades, player level changes and card fragment counts. The case is cached
 * in Awake, and handlers are attached in Start and detached in OnDestroy. Level changes only
 * redraw slot locks, while reloads redraw locks and refill every slot. Clicking a filled slot
 * opens the card detail page, whose buttons and level depend on the case name.
 */
using System.Collections.Generic;
using UnityEngine;
using TalreRia;
using Acme.Protoes;
using Acme.Blocks;
using System.Linq;
using Acme.Server.Common;

public class CardCaseViewScript : CardCaseBaseViewScript
{
    CardCaseEntity mCardCase;

    protected override void Awake()
    {
        base.Awake();

        this.mCardCase = Singleton<Acme.Svc.CardCaseSvc>.Instance.CurCase;
    }

    protected override void Start()
    {
        base.Start();

        // Each handler added here has a matching removal in OnDestroy. Adding one without the
        // other leaves the handler on the case or service after this view is destroyed.
        this.mCardCase.DnCase4CardEvent += this.OnCardCase_DnCard;
        this.mCardCase.UpCase4CardEvent += this.OnCardCase_UpCard;
        this.mCardCase.ReloadCaseDataEvent += this.OnCardCase_Reload;

        Singleton<Acme.Svc.CardSvc>.Instance.UpgradeCardEvent += this.OnCardSvc_UpgradeCard;
        Singleton<Acme.Svc.PlayerSvc>.Instance.Player.PlayerLvChangedEvent += this.OnPlayer_PlayerLvChanged;
        Singleton<Acme.Svc.ItemSvc>.Instance.CardFragValueChangedEvent += this.OnItemSvc_CardFragValueChanged;

        this.RefreshUI();
    }

    protected override void OnDestroy()
    {
        this.mCardCase.DnCase4CardEvent -= this.OnCardCase_DnCard;
        this.mCardCase.UpCase4CardEvent -= this.OnCardCase_UpCard;
        this.mCardCase.ReloadCaseDataEvent -= this.OnCardCase_Reload;

        Singleton<Acme.Svc.CardSvc>.Instance.UpgradeCardEvent -= this.OnCardSvc_UpgradeCard;
        Singleton<Acme.Svc.PlayerSvc>.Instance.Player.PlayerLvChangedEvent -= this.OnPlayer_PlayerLvChanged;
        Singleton<Acme.Svc.ItemSvc>.Instance.CardFragValueChangedEvent -= this.OnItemSvc_CardFragValueChanged;

        base.OnDestroy();
    }

    #region slot event handler
    protected override void OnSlotClicked(ItemSlotViewScript slot)
    {
        var cardView = slot.GetElemView<CardViewScript>();
        // Clicks on slots with no card view do nothing.
        if(cardView == null)
        {
            return;
        }

        //进入卡片详情页
        var cardItem = cardView.GetElem<CardItemEntity>();
        var cardePara = new CardDetailPageScript.Para
        {
            CardItem = cardItem,
            IsShowFuncBtns = true
        };

        //显示功能性按钮    id->vis正数表示按照这个visible显示，负数表示按照-vis显示
        if (this.mCardCase.CaseName == "Main")
        {
            // The "Main" case lets the detail page read the card's own data and registers the
            // level-list and skill-upgrade buttons with 1.
            cardePara.FuncBtnDispDict.Add("Btn_LvList", 1);

            cardePara.FuncBtnDispDict.Add("Btn_UpgradeSkill", 1);
        }
        else
        {
            // Other cases pass the level shown on the card view, which for "KK" may be the level
            // set in CreateItemView, and register the upgrade and decompose buttons with -1.
            cardePara.Level = cardView.GetLevel();
            cardePara.FuncBtnDispDict.Add("Btn_Upgrade", -1);//无法升级
            cardePara.FuncBtnDispDict.Add("Btn_Comp", -1);//无法分解
        }

        PageMgr.Instance.ShowPage<CardDetailPageScript>(para: cardePara);
    }
    #endregion

    #region view update
    protected virtual void RefreshUI()
    {
        this.RefreshLock();
        this.FillSlots(this.mCardCase.CardDict);
    }
    void RefreshLock()
    {
        var curMaxUnlockSlotCnt = Singleton<Acme.Svc.CardCaseSvc>.Instance.GetCurMaxSlotCnt_Card();
        foreach (var slotPair in this.mSlotDict)
        {
            // A slot is locked when its key is above the unlocked count, so with 5 unlocked, slots
            // 6 and up show the lock.
            var isLocked = slotPair.Key > curMaxUnlockSlotCnt;
            string unlockDesc = string.Empty;
            if (isLocked)
            {
                var unlockLevel = Singleton<Acme.Configs.CardMagic.Mgr.PlayerLvCfgCollection>.Instance.GetUnlockCaseSlotLevel(slotPair.Key);
                // A configured unlock level above zero is shown in the localized text, and any
                // other value shows "--".
                if (unlockLevel > 0)
                {
                    unlockDesc = string.Format(AppEnv.Instance.GetLangContent("Pub_UnlockAtLv"), unlockLevel);
                }
                else
                {
                    unlockDesc = "--";
                }
            }
            (slotPair.Value as CardSlotViewScript).SetLockFlagVisible(isLocked, unlockDesc);
        }
    }

    #endregion
    #region local event handler
    void OnCardCase_DnCard(CardCaseEntity cardCase, SC_CardCase_DnCase pbdata)
    {
        // Taking a card down only empties its slot; the view is not refilled.
        var slotView = this.GetSlot<CardSlotViewScript>(pbdata.Pos);
        slotView.SetElemView(elemView: null);
    }
    void OnCardCase_UpCard(CardCaseEntity cardCase, SC_CardCase_UpCase pbdata)
    {
        var slotView = this.GetSlot<CardSlotViewScript>(pbdata.Pos);
        // The slot is cleared before the new card view goes in, so the earlier view is replaced
        // and not stacked.
        slotView.SetElemView(elemView: null);

        var cardItem = Singleton<Acme.Svc.ItemSvc>.Instance.ItemPool.GetItem<CardItemEntity>(pbdata.UpCardEid);
        var cardView = this.CreateItemView(cardItem);
        slotView.SetElemView(elemView: cardView);
    }

    void OnCardSvc_UpgradeCard(SC_Card_UpgradeCard pbdata)
    {
        // The slot is refreshed, and its view's level is set from the item pool, only when a slot
        // exists at the upgraded card's position.
        var pos = this.mCardCase.GetPosByCardEid(pbdata.CardEid);
        var slot = this.GetSlot<CardSlotViewScript>(pos);
        if(slot != null)
        {
            slot.RefreshUI();

            var cardItem = Singleton<Acme.Svc.ItemSvc>.Instance.ItemPool.GetItem<CardItemEntity>(pbdata.CardEid);
            var cardView = slot.GetElemView<CardViewScript>();
            cardView.SetLevel(cardItem.Level);
        }
    }
    protected void OnCardCase_Reload(CardCaseEntity cardCase)
    {
        this.RefreshUI();
    }

    /// <summary>
    /// A level change can unlock slots, so only the lock flags are redrawn and slot contents stay
    /// as they are.
    /// </summary>
    protected void OnPlayer_PlayerLvChanged()
    {
        this.RefreshLock();
    }

    //用于更新碎片数量的show
    protected void OnItemSvc_CardFragValueChanged(List<long> cardFragEidList)
    {
        // Each changed fragment eid is turned into its tid, then into its fragment config, then
        // into the card tid it belongs to. The query is lazy and runs inside the loop below.
        var cardTidList = cardFragEidList.Select(cardFragEid => Singleton<Acme.Configs.CardMagic.Mgr.ItemCfgCollection>.Instance.GetItemInfo<Acme.Configs.CardMagic.CardFragItemInfo>(Acme.Configs.CardMagic.ItemInfo.GetTidFromEid(cardFragEid)).CardTid);
        foreach(var cardTid in cardTidList)
        {
            // Every changed fragment is checked against every slot, so a card tid found in two
            // slots refreshes both.
            foreach(var iterSlotPair in this.mCardCase.CardDict)
            {
                var slotPos = iterSlotPair.Key;
                var slotCardTid = Acme.Configs.CardMagic.ItemInfo.GetTidFromEid(iterSlotPair.Value);
                if (slotCardTid == cardTid)
                {
                    var slot = this.GetSlot<CardSlotViewScript>(slotPos);
                    slot.RefreshUI();
                }
            }
        }
    }
    #endregion

    protected override ItemBaseViewScript CreateItemView(ItemEntity item)
    {
        var cardItem = item as CardItemEntity;
        var cardView =  base.CreateItemView(cardItem) as CardViewScript;

        // In the "KK" case the fragment progress is hidden and the name is shown. The lobby's
        // level replaces the card's level only when it is above zero.
        if (this.mCardCase.CaseName == "KK")
        {
            cardView.SetCardFragProgressVisible(false);
            cardView.SetNameVisible(true);

            //显示能力等级
            var blessLv = Acme.Svc.LobbySvc.KK_GetCardLevel(cardItem);
            if(blessLv > 0)
            {
                cardView.SetLevel(blessLv);
            }
        }

        return cardView;
    }


}
