/*
 * Rune case view for editing. It fills the slots from the current case's runes on Awake, locks
 * slots beyond the player's level limit, and shakes unlocked slots. Clicks on unlocked slots go to
 * a callback set through SetRuneSlotClickCb. The level-change subscription is made in Start and
 * removed in OnDestroy.
 */
using UnityEngine;
using Acme.Svc;
using Acme.Configs.CardMagic;
using UnityEngine.UI;
using Acme.Protoes;
using System.Collections.Generic;
using TalreRia;
using Acme.Blocks;

public class RuneCaseEditorViewScript : RuneCaseBaseViewScript
{
    System.Action<RuneSlotViewScript> mRuneSlotClickCb;
    CardCaseEntity mCardCase;

    protected override void Awake()
    {
        base.Awake();

        this.mCardCase =  CardCaseSvc.Instance.CurCase;
        Dictionary<int, long> runeDict = mCardCase.RuneDict;

        this.FillSlots(runeDict);
    }

    protected override void Start()
    {
        base.Start();
        PlayerSvc.Instance.Player.PlayerLvChangedEvent += OnPlayer_PlayerLvChanged;

        // RefreshUI runs before the loop below because GetIsLocked reads the lock image state that
        // RefreshUI sets.
        this.RefreshUI();

        foreach (KeyValuePair<int, ItemSlotViewScript> pair in this.mSlotDict)
        {
            RuneSlotViewScript runeSlot = pair.Value as RuneSlotViewScript;
 
            if (!runeSlot.GetIsLocked())
            {
                // Only slots unlocked at Start get the looping shake; a later level change does
                // not add or remove it.
                iTween.ShakeRotation(pair.Value.gameObject, iTween.Hash("amount", new Vector3(0f, 0f, 3f), "time", 100, "looptype", iTween.LoopType.loop));
            }
        }
    }

    protected override void OnDestroy()
    {
        PlayerSvc.Instance.Player.PlayerLvChangedEvent -= OnPlayer_PlayerLvChanged;
        base.OnDestroy();
    }

    protected override void OnSlotClicked(ItemSlotViewScript slot)
    {
        RuneSlotViewScript runeSlot = slot as RuneSlotViewScript;
        // Clicks on locked slots are ignored, and nothing happens when no callback is set.
        if (runeSlot.GetIsLocked()) return;

        if (null != this.mRuneSlotClickCb)
        {
            this.mRuneSlotClickCb(slot as RuneSlotViewScript);
        }
    }

    protected void OnPlayer_PlayerLvChanged()
    {
        this.RefreshUI();
    }

    public void SetRuneSlotClickCb(System.Action<RuneSlotViewScript> cb)
    {
        this.mRuneSlotClickCb = cb;
    }

    protected virtual void RefreshUI()
    {
        PlayerLvInfo playerLvInfo = PlayerSvc.Instance.Player.GetPlayerLvInfo();
        // Slots whose position key is above the limit are locked, so a limit of 3 locks positions
        // greater than 3.
        int maxSlotCnt = playerLvInfo.MaxCaseRuneSlotCnt;
        foreach (KeyValuePair<int, ItemSlotViewScript> pair in this.mSlotDict)
        {
            (pair.Value as RuneSlotViewScript).SetLockFlagVisible(pair.Key > maxSlotCnt);
        }
    }
}
