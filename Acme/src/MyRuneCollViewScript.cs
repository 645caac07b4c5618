/*
 * Lists the player's rune items that are not in the current card case, one view per rune Eid with
 * no stacking. Awake builds the list, Start subscribes to the case's rune events, reload and rune
 * value changes, and OnDestroy detaches the same four handlers. Case moves and value changes add
 * or remove single slots, while a reload rebuilds through RefreshUI.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Svc;

public class MyRuneCollViewScript : RuneCollBaseViewScript
{
    CardCaseEntity mCardCase;

    protected override void Awake()
    {
        base.Awake();
        mCardCase = Singleton<CardCaseSvc>.Instance.CurCase;
        RefreshUI();
    }

    protected override void Start()
    {
        base.Start();
        mCardCase.UpCase4RuneEvent += OnRuneCaseSvc_UpCase;
        mCardCase.DnCase4RuneEvent += OnRuneCaseSvc_DnCase;
        mCardCase.ReloadCaseDataEvent += OnCardCase_Reload;
        Singleton<ItemSvc>.Instance.RuneValueChangedEvent += OnItemSvc_RuneValueChanged;
    }

    protected override void OnDestroy()
    {
        mCardCase.UpCase4RuneEvent -= OnRuneCaseSvc_UpCase;
        mCardCase.DnCase4RuneEvent -= OnRuneCaseSvc_DnCase;
        mCardCase.ReloadCaseDataEvent -= OnCardCase_Reload;
        Singleton<ItemSvc>.Instance.RuneValueChangedEvent -= OnItemSvc_RuneValueChanged;
        base.OnDestroy();
    }

    protected override void OnElemSlotClicked(ItemSlotViewScript slot)
    {
        var runeView = slot.GetElemView<RuneViewScript>();
        if (runeView == null)
            return;

        // Opens the rune detail page with function buttons shown and the unlock button hidden.
        var runeItem = runeView.GetElem<ItemEntity>();

        PageMgr.Instance.ShowPage<RuneDetailPageScript>(new RuneDetailPageScript.Para
        {
            RuneItem = runeItem,
            IsShowFuncBtns = true,
            IsShowUnlockBtn = false,
        });
    }

    protected override ItemBaseViewScript CreateItemView(ItemEntity item)
    {
        var runeView = AppEnv.Instance.CreateRefComp<RuneViewScript> ();
        runeView.SetNameVisible(true);
        runeView.SetData(item);
        return runeView;
    }

    public void RefreshUI()
    {
        // Unlike the card list, no Sort follows SetData here.
        var itemList = Singleton<ItemSvc>.Instance.ItemPool.GetItemList<ItemEntity>(
            ItemType.Rune, x => !mCardCase.ContainRune(x.Eid));
        SetData(itemList);
    }

    protected void OnCardCase_Reload(CardCaseEntity cardCase)
    {
        RefreshUI();
    }

    /// <summary>
    /// Ignores the event if UpRuneEid has no slot; otherwise drops that slot and, when DnRuneEid is
    /// positive, adds a view for it without re-sorting.
    /// </summary>
    void OnRuneCaseSvc_UpCase(CardCaseEntity cardCase, SC_CardCase_UpRune pbdata)
    {
        var slot = GetSlotByEid(pbdata.UpRuneEid);
        if (slot == null)
            return;
        RemoveSlot(slot.Pos);

        if (pbdata.DnRuneEid > 0)
        {
            var runeItem = Singleton<ItemSvc>.Instance.ItemPool.GetItem<RuneItemEntity>(pbdata.DnRuneEid);
            AddElemViewToSlot(CreateItemView(runeItem), -1);
        }
    }

    /// <summary>
    /// Adds the rune named by DnRuneEid as a new slot and re-sorts.
    /// </summary>
    protected void OnRuneCaseSvc_DnCase(CardCaseEntity cardCase, SC_CardCase_DnRune pbdata)
    {
        var runeItem = Singleton<ItemSvc>.Instance.ItemPool.GetItem<RuneItemEntity>(pbdata.DnRuneEid);

        var runeView = CreateItemView(runeItem);
        AddElemViewToSlot(runeView, -1);

        Sort();
    }

    void OnItemSvc_RuneValueChanged(List<long> eidList)
    {
        foreach (var eid in eidList)
        {
            var runeItem = Singleton<ItemSvc>.Instance.ItemPool.GetItem<RuneItemEntity>(eid);

            // Slots are found by Eid: a missing slot gets a view only for a rune outside the case
            // with a positive count, while a present slot is removed for a missing or zero-count
            // rune and redrawn otherwise. Sort runs once after the batch.
            var slot = GetSlotByEid(eid);
            if (slot == null)
            {
                if (mCardCase.ContainRune(eid))
                    continue;

                if (runeItem != null && runeItem.Cnt > 0)
                {
                    var itemView = CreateItemView(runeItem);
                    AddElemViewToSlot(itemView, -1);
                }
            }
            else
            {
                if (runeItem == null || runeItem.Cnt == 0)
                {
                    RemoveSlot(slot);
                }
                else
                {
                    slot.RefreshUI();
                }
            }
        }

        Sort();
    }
}
