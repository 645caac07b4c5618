/*
 * Shows a greyed placeholder for each configured rune Tid that has no owned copy and keeps that
 * set in step with rune count changes. Awake gathers owned Tids from the item pool, filters the
 * rune config by them and passes Eid-0 placeholders to the base SetData. Start subscribes to rune
 * value changes, and OnDestroy removes that handler. Each change removes or recreates the
 * placeholder for its Tid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Svc;

/// <summary>
/// Lists greyed placeholders for runes configured but not owned, one per Tid.
/// </summary>
public class NoOwnRuneCollViewScript : RuneCollBaseViewScript
{
    protected override void Awake()
    {
        base.Awake();

        // Collects owned rune Tids; a Tid owned in any copy gets no placeholder.
        var ownDict = new Dictionary<int, bool>();
        var itemPool = Singleton<ItemSvc>.Instance.ItemPool;
        var runeItemList = itemPool.GetItemList<ItemEntity>(ItemType.Rune);
        foreach (var runeItem in runeItemList)
        {
            // ContainsKey guards the Add because Dictionary.Add throws on a duplicate key, and
            // several owned copies can share one Tid.
            if (!ownDict.ContainsKey(runeItem.Tid))
                ownDict.Add(runeItem.Tid, true);
        }

        var itemCfgColl = Singleton<ItemCfgCollection>.Instance;
        // Keeps only configured runes whose Tid is not in ownDict; for example, configured Tids 3,
        // 4 and 5 with Tid 4 owned give placeholders for 3 and 5.
        var runeInfoList = itemCfgColl.GetItemInfoList<ItemInfo>(ItemType.Rune, x =>
        {
            return !ownDict.ContainsKey(x.Tid);
        });

        var itemList = new List<ItemEntity>();
        foreach (var cardItemInfo in runeInfoList)
        {
            var runeItem = ItemFactory.CreateItem<ItemEntity>(cardItemInfo);
            // Eid 0 marks the placeholder as not being an owned rune.
            runeItem.Eid = 0;
            itemList.Add(runeItem);
        }

        SetData(itemList);
    }

    protected override void Start()
    {
        base.Start();
        Singleton<ItemSvc>.Instance.RuneValueChangedEvent += OnItemSvc_RuneValueChanged;
    }

    protected override void OnDestroy()
    {
        Singleton<ItemSvc>.Instance.RuneValueChangedEvent -= OnItemSvc_RuneValueChanged;
        base.OnDestroy();
    }

    protected override ItemBaseViewScript CreateItemView(ItemEntity item)
    {
        // Only null is rejected here; any non-null ItemEntity goes on to the base view builder.
        if (item == null)
            throw new ArgumentException();

        var runeView = base.CreateItemView(item) as RuneViewScript;
        runeView.SetNameVisible(true);
        runeView.SetGray(true);
        return runeView;
    }

    protected override void OnElemSlotClicked(ItemSlotViewScript slot)
    {
        var runeView = slot.GetElemView<RuneViewScript>();
        if (runeView == null)
            return;

        var runeItem = runeView.GetElem<ItemEntity>();

        // Placeholders hide the function buttons and show the unlock button instead.
        PageMgr.Instance.ShowPage<RuneDetailPageScript>(new RuneDetailPageScript.Para
        {
            RuneItem = runeItem,
            IsShowFuncBtns = false,
            IsShowUnlockBtn = true,
        });
    }

    void OnItemSvc_RuneValueChanged(List<long> eidList)
    {
        foreach (var eid in eidList)
        {
            var runeTid = ItemInfo.GetTidFromEid(eid);
            // The count is taken per Tid, so the choice below depends on all copies of that rune,
            // not on the changed eid alone.
            var runeCnt = Singleton<ItemSvc>.Instance.ItemPool.GetItemCntByTid(runeTid);

            var slot = GetSlotByTid(runeTid);
            // The first owned copy removes the placeholder; a count back at zero restores it.
            if (runeCnt > 0 && slot != null)
            {
                RemoveSlot(slot);
            }
            else if (runeCnt == 0 && slot == null)
            {
                var runeItem = ItemFactory.CreateItem<RuneItemEntity>(runeTid);
                runeItem.Eid = 0;
                var runeView = CreateItemView(runeItem);
                AddElemViewToSlot(runeView, -1);
            }
        }

        // Runs once after the whole batch of removals and additions.
        Sort();
    }
}
