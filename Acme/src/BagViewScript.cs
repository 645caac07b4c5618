/*
 * Shows the player's bag as a grid of slots built on ItemCollBaseViewScript. Awake collects every
 * item with a nonzero count whose info is tagged "[BAG]", hands them to SetData, tops the slots up
 * to 20 and sorts them by descending Tid. From Start on, BagValueChangedEvent adds, refreshes or
 * empties the slot for each changed item id, then re-sorts. Slots are BoxSlotViewScripts numbered
 * from 1, and when no empty slot is left, four more are created at once. Clicking a filled slot
 * marks its item read and opens the item detail page.
 */
using System.Linq;

public class BagViewScript : ItemCollBaseViewScript
{
    public BagViewScript() : base()
    {
    }

    #region Method
    protected override void Awake()
    {
        base.Awake();

        // An item is kept only if its Cnt is not 0 and its info's Tags contains "[BAG]".
        var list = Acme.Svc.ItemSvc.Instance.ItemPool.GetItemList<Acme.Blocks.ItemEntity>(
            (x) =>
            {
                var info = x.GetItemInfo();
                if (x.Cnt == 0)
                    return false;
                if (!info.Tags.Contains("[BAG]"))
                    return false;

                return true;
            }
        );

        this.SetData(list);
        this.FillEmptySlot();

        this.Sort(this.BoxComparison);
    }

    protected override void Start()
    {
        base.Start();

        // Subscribed in Start and removed in OnDestroy.
        Acme.Svc.ItemSvc.Instance.BagValueChangedEvent += this.OnItemSvc_BagValueChanged;
    }

    protected override void OnDestroy()
    {
        Acme.Svc.ItemSvc.Instance.BagValueChangedEvent -= this.OnItemSvc_BagValueChanged;
        base.OnDestroy();
    }

    protected override ItemSlotViewScript CreateSlot()
    {
        var scrpt = AppEnv.Instance.CreateRefComp<BoxSlotViewScript>();
        scrpt.RectTrans.SetParent(this.RectTrans, false);
        // The number is Count + 1 because every caller adds the slot to mSlotList right after
        // creating it, so numbers run 1, 2, 3 and so on.
        scrpt.SetData(this.mSlotList.Count + 1, null, this.OnElemSlotClicked);

        return scrpt;
    }

    protected override void OnElemSlotClicked(ItemSlotViewScript slot)
    {
        var itemElemView = slot.GetElemView<ItemBaseViewScript>();
        if (itemElemView != null)
        {
            // The item is marked read before its page opens. A slot with no item view or no item
            // opens nothing.
            itemElemView.ReqReadedItem();

            var item = itemElemView.GetElem<Acme.Blocks.ItemEntity>();
            if (item != null)
            {
                PageMgr.Instance.ShowPage<ItemDetailPageScript>(new ItemDetailPageScript.Para { Item = item });
            }
        }
    }
    #endregion 

    #region Inner
    protected override void AddElemViewToSlot(ItemBaseViewScript itemView, int pos = -1)
    {
        // pos is not used; the view always goes into the first empty slot.
        var slot = this.GetEmptySlot();
        slot.SetElemView(itemView, false);
    }

    protected override ItemBaseViewScript CreateItemView(Acme.Blocks.ItemEntity item)
    {
        var scrpt = AppEnv.Instance.CreateRefComp<ItemViewScript>();
        scrpt.SetData(item);
        scrpt.SetNameVisible(true);
        scrpt.RectTrans.sizeDelta = new UnityEngine.Vector2(100, 100);

        return scrpt;
    }

    protected override void Sort(System.Comparison<ItemBaseViewScript> compiration)
    {
        base.Sort(compiration);
    }

    private ItemSlotViewScript GetEmptySlot()
    {
        // 从头往后寻找空格子
        var slot = this.mSlotList.FirstOrDefault(x => x.GetElemView<ItemViewScript>() == null);

        if (slot == null)
        {
            // When every slot is full, the returned slot and three more are added. Example: 20
            // full slots become 24.
            slot = this.CreateSlot();
            this.mSlotList.Add(slot);

            // 由于新增了1个slot. 一口气再插入3个.
            for (int i = 0; i < 3; i++)
            {
                this.mSlotList.Add(this.CreateSlot());
            }
        }
        return slot;
    }

    // 将slot补足到20个
    private void FillEmptySlot()
    {
        // Adds slots only up to 20. Example: 7 existing slots get 13 more, and 20 or more get
        // none.
        for (int i = this.mSlotList.Count; i < 20; i++)
        {
            this.mSlotList.Add(this.CreateSlot());
        }
    }

    private void OnItemSvc_BagValueChanged(System.Collections.Generic.List<long> eidList)
    {
        var itemPool = Acme.Svc.ItemSvc.Instance.ItemPool;
        foreach (var eid in eidList)
        {
            var item = itemPool.GetItem<Acme.Blocks.ItemEntity>(eid);
            var itemSlot = this.GetSlotByEid(eid);

            // A positive count gets a new view if the item has no slot yet, or a refresh if it
            // does. A count of 0 or less empties the item's slot, if it has one.
            if (item.Cnt > 0)
            {
                if (itemSlot == null)
                {
                    var itemView = this.CreateItemView(item);
                    this.AddElemViewToSlot(itemView, -1);
                }
                else
                {
                    var itemViewScript = itemSlot.GetElemView<ItemViewScript>();
                    itemViewScript.RefreshUI();
                }
            }
            else
            {
                if (itemSlot != null)
                {
                    itemSlot.SetElemView(null);
                }
            }
        }

        // The grid is re-sorted once after all changed ids are handled, not once per item.
        this.Sort(this.BoxComparison);
    }

    private int BoxComparison(ItemBaseViewScript view_x, ItemBaseViewScript view_y)
    {
        // Sorts by descending Tid. Example: X with Tid 5 and Y with Tid 9 gives 4, which is
        // positive, so X goes after Y.
        var itemX = view_x.GetElem<Acme.Blocks.ItemEntity>();
        var itemY = view_y.GetElem<Acme.Blocks.ItemEntity>();

        // 降序
        return itemY.Tid - itemX.Tid;
    }
    #endregion
}
