/*
 * Shows the player's box items in a grid of slots that grows in blocks of four. Awake makes sure
 * an empty slot exists, passes every Box item from the item pool to the base Init and sorts the
 * views by template ID. While the view exists it listens for box value changes. A box with a
 * positive count gets a new view or a refreshed one, and a box at zero has its view cleared. The
 * grid is then resorted. Clicking a filled slot opens the item detail page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Server.Common;
using Acme.Svc;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

internal class BoxCollViewScript : ItemCollBaseViewScript
{
    protected override void Awake()
    {
        base.Awake();

        // 先生成空格子
        GetEmptySlot();

        ItemPool itemPool = Singleton<ItemSvc>.Instance.ItemPool;
        List<ItemEntity> boxList = itemPool.GetItemList<ItemEntity>(new List<ItemType> { ItemType.Box }, null);

        Init(boxList);

        Sort(BoxComparison);
    }

    protected override void Start()
    {
        base.Start();

        // The handler is added in Start and removed in OnDestroy, so updates reach this view only
        // while it exists.
        Singleton<ItemSvc>.Instance.BoxValueChangedEvent += OnItemSvc_BoxValueChanged;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        Singleton<ItemSvc>.Instance.BoxValueChangedEvent -= OnItemSvc_BoxValueChanged;
    }

    protected override ItemSlotViewScript CreateSlot()
    {
        BoxSlotViewScript slot = AppEnv.Instance.CreateRefComp<BoxSlotViewScript>();
        slot.RectTrans.SetParent(RectTrans, false);

        // The number is the slot count before this slot is added, plus one, so slots are numbered
        // from 1; e.g. with 4 slots, the next one is 5.
        slot.SetData(mSlotList.Count + 1, null, OnElemSlotClicked);

        return slot;
    }

    protected override void OnElemSlotClicked(ItemSlotViewScript slot)
    {
        // Empty slots, or views without an item, do nothing when clicked.
        ItemBaseViewScript itemView = slot.GetElemView<ItemBaseViewScript>();
        if (itemView != null)
        {
            ItemEntity item = itemView.GetElem<ItemEntity>();
            if (item != null)
            {
                PageMgr.Instance.ShowPage<ItemDetailPageScript>(new ItemDetailPageScript.Para { Item = item });
            }
        }
    }

    protected override void AddElemViewToSlot(ItemBaseViewScript itemView, int pos = -1)
    {
        // The pos argument is ignored; the view always goes into the first empty slot, which may
        // mean adding four new slots.
        ItemSlotViewScript slot = GetEmptySlot();
        slot.SetElemView(itemView, false);
    }

    protected override ItemBaseViewScript CreateItemView(ItemEntity item)
    {
        ItemViewScript itemView = AppEnv.Instance.CreateRefComp<ItemViewScript>();
        itemView.SetData(item);
        itemView.SetNameVisible(true);
        return itemView;
    }

    protected override void Sort(Comparison<ItemBaseViewScript> compiration)
    {
        base.Sort(compiration);
    }

    private ItemSlotViewScript GetEmptySlot()
    {
        // A slot counts as empty when it holds no ItemViewScript.
        ItemSlotViewScript emptySlot = mSlotList.FirstOrDefault(x => x.GetElemView<ItemViewScript>() == null);

        // When every slot is filled, four slots are appended and the first of them is returned;
        // e.g. 8 full slots become 12, and slot 9 is returned.
        if (emptySlot == null)
        {
            emptySlot = CreateSlot();
            mSlotList.Add(emptySlot);

            // 生成三个空格
            for (int i = 0; i < 3; i++)
            {
                mSlotList.Add(CreateSlot());
            }
        }

        return emptySlot;
    }

    #region Evt
    private void OnItemSvc_BoxValueChanged(List<long> eidList)
    {
        ItemPool itemPool = Singleton<ItemSvc>.Instance.ItemPool;
        foreach (long eid in eidList)
        {
            BoxItemEntity box = itemPool.GetItem<BoxItemEntity>(eid);
            ItemSlotViewScript slot = GetSlotByEid(eid);

            // A box at zero count is treated as removed, and a positive count as present.
            if (box.Cnt > 0)
            {
                if (slot == null)
                {
                    ItemBaseViewScript itemView = CreateItemView(box);
                    AddElemViewToSlot(itemView);
                }
                else
                {
                    // 刷新
                    ItemViewScript itemView = slot.GetElemView<ItemViewScript>();
                    itemView.RefreshUI();
                }
            }
            else
            {
                // 移除
                if (slot != null)
                {
                    // The slot stays in mSlotList and can be reused by GetEmptySlot, so the grid
                    // does not shrink.
                    slot.SetElemView(null, false);
                }
            }
        }

        // Sorting runs once after the whole batch, not once per changed box.
        Sort(BoxComparison);
    }
    #endregion

    #region Sort
    private int BoxComparison(ItemBaseViewScript view_x, ItemBaseViewScript view_y)
    {
        ItemEntity item_x = view_x.GetElem<ItemEntity>();
        ItemEntity item_y = view_y.GetElem<ItemEntity>();

        // Sorts ascending by Tid; e.g. 5 against 12 gives -7, so 5 comes first.
        return item_x.Tid - item_y.Tid;
    }
    #endregion
}
