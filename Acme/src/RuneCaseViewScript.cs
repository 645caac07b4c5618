/*
 * Rune case display bound to the current card case. Start subscribes to rune-upgrade, case-reload
 * and player-level events and draws locks and runes; OnDestroy unsubscribes all three. A reload
 * redraws locks and slot contents, a level change redraws only locks, and an upgrade replaces the
 * one rune at the changed position. Clicking a slot that holds a rune opens its detail page with
 * function buttons.
 */
using UnityEngine;
using Acme.Svc;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using UnityEngine.UI;
using Acme.Protoes;
using System.Collections.Generic;
using TalreRia;
using Acme.Blocks;

public class RuneCaseViewScript : RuneCaseBaseViewScript
{
    CardCaseEntity mCardCase;


    protected override void Awake()
    {
        base.Awake();
        this.mCardCase = CardCaseSvc.Instance.CurCase;
    }

    protected override void Start()
    {
        base.Start();

        this.mCardCase.UpCase4RuneEvent += OnCardCase_UpCase4Rune;
        PlayerSvc.Instance.Player.PlayerLvChangedEvent += OnPlayer_PlayerLvChanged;
        this.mCardCase.ReloadCaseDataEvent += OnCardCase_Reload;

        this.RefreshUI();
    }
    protected override void OnDestroy()
    {
        mCardCase.UpCase4RuneEvent -= OnCardCase_UpCase4Rune;
        PlayerSvc.Instance.Player.PlayerLvChangedEvent -= OnPlayer_PlayerLvChanged;
        this.mCardCase.ReloadCaseDataEvent -= OnCardCase_Reload;
        base.OnDestroy();
    }

    protected override void OnSlotClicked(ItemSlotViewScript slot)
    {
        RuneViewScript itemView = slot.GetElemView<RuneViewScript>();
        // Empty slots have no rune view, so a click on them does nothing.
        if (null == itemView) return;

        Acme.Blocks.ItemEntity item = itemView.GetElem<Acme.Blocks.ItemEntity>();
        PageMgr.Instance.ShowPage<RuneDetailPageScript>(new RuneDetailPageScript.Para() { RuneItem = item, IsShowFuncBtns = true });
    }

    protected virtual void RefreshUI()
    {
        this.RefreshLock();
        this.FillSlots(mCardCase.RuneDict);
    }

    void RefreshLock()
    {
        PlayerLvInfo playerLvInfo = PlayerSvc.Instance.Player.GetPlayerLvInfo();
        int maxSlotCnt = playerLvInfo.MaxCaseRuneSlotCnt;
        foreach (KeyValuePair<int, ItemSlotViewScript> pair in this.mSlotDict)
        {
            // Positions above the player's slot limit are locked. A locked slot shows "Lv." plus
            // the required level, such as "Lv.12", or "--" when the configuration returns no
            // positive level.
            bool isLock = pair.Key > maxSlotCnt;
            //锁提示
            string unlockDesc = string.Empty;
            if (isLock)
            {
                int needLv = PlayerLvCfgCollection.Instance.GetUnlockCaseSlotLevel(pair.Key);
                if (needLv > 0)
                {
                    unlockDesc = "Lv." + needLv;
                }
                else
                {
                    unlockDesc = "--";
                }
            }
            (pair.Value as RuneSlotViewScript).SetLockFlagVisible(isLock,unlockDesc);
          
        }
    }



    void OnCardCase_UpCase4Rune(CardCaseEntity cardCase, SC_CardCase_UpRune pbdata)
    {
        RuneSlotViewScript slot = this.GetSlot<RuneSlotViewScript>(pbdata.Pos);
        // The old rune view is cleared before the new one is built from the upgraded item id found
        // in the item pool.
        slot.SetElemView(null, false);

        RuneItemEntity runeItem = ItemSvc.Instance.ItemPool.GetItem<RuneItemEntity>(pbdata.UpRuneEid);
        ItemBaseViewScript itemView = this.CreateItemView(runeItem);
        slot.SetElemView(itemView, false);
    }
    protected void OnCardCase_Reload(CardCaseEntity cardCase)
    {
        this.RefreshUI();
    }

    protected void OnPlayer_PlayerLvChanged()
    {
        // A level change affects only locks, so slot contents stay as they are.
        this.RefreshLock();
    }

}
