/*
 * An editable view of the current player's card case. On Awake it fills the slots from the current
 * case. On Start it locks slots above the player level's limit, refreshes the locks whenever the
 * level changes, and sets every unlocked slot shaking. Clicks on unlocked slots are passed to a
 * callback set with SetCardSlotClickCb.
 */
using Acme.Blocks;
using Acme.Server.Common;
using Acme.Svc;
using TalreRia;
using Acme.Configs.CardMagic;
using System;
using UnityEngine;

public class CardCaseEditorViewScript : CardCaseBaseViewScript
{
    private Action<CardSlotViewScript> mCardSlotClickCb;

    private CardCaseEntity mCardCase;

    protected override void Awake()
    {
        // The base Awake creates the slots, so it must run before FillSlots.
        base.Awake();

        mCardCase = Singleton<CardCaseSvc>.Instance.CurCase;
        var cardDict = mCardCase.CardDict;
        FillSlots(cardDict);
    }

    protected override void Start()
    {
        base.Start();

        // This subscription is removed in OnDestroy, so the player object keeps no handler of a
        // destroyed view.
        Singleton<PlayerSvc>.Instance.Player.PlayerLvChangedEvent += OnPlayer_PlayerLvChanged;

        // Locks must be set before the shake loop below, because that loop skips locked slots.
        RefreshUI();

        //=========抖动效果========
        foreach(var item in mSlotDict)
        {
            var slot = item.Value as CardSlotViewScript;
            if (slot.GetIsLocked())
                continue;

            // Shakes the slot around z by up to 3 degrees with time 100, looping.
            iTween.ShakeRotation(item.Value.gameObject, iTween.Hash(
                "amount", new Vector3(0, 0, 3), 
                "time", 100,
                "looptype", iTween.LoopType.loop
                ));
        }
    }

    protected override void OnDestroy()
    {
        Singleton<PlayerSvc>.Instance.Player.PlayerLvChangedEvent -= OnPlayer_PlayerLvChanged;

        base.OnDestroy();
    }

    /// <summary>
    /// Clicks on locked slots are dropped, and with no callback set a click does nothing.
    /// </summary>
    protected override void OnSlotClicked(ItemSlotViewScript slot)
    {
        var cardSlot = slot as CardSlotViewScript;
        if (cardSlot.GetIsLocked())
            return;

        if (mCardSlotClickCb != null)
        {
            mCardSlotClickCb(slot as CardSlotViewScript);
        }
    }

    protected void OnPlayer_PlayerLvChanged()
    {
        RefreshUI();
    }

    public void SetCardSlotClickCb(Action<CardSlotViewScript> cb)
    {
        this.mCardSlotClickCb = cb;
    }

    /// <summary>
    /// A slot is locked when its key exceeds MaxCaseCardSlotCnt for the player's current level;
    /// with a limit of 5, slots 6 and up are locked.
    /// </summary>
    protected virtual void RefreshUI()
    {
        var world = Singleton<PlayerSvc>.Instance.Player;
        var playerLvInfo = world.GetPlayerLvInfo();
        int maxSlotCnt = playerLvInfo.MaxCaseCardSlotCnt;

        foreach (var slotItem in mSlotDict)
        {
            var slot = slotItem.Value as CardSlotViewScript;
            slot.SetLockFlagVisible(slotItem.Key > maxSlotCnt, string.Empty);
        }
    }
}
