/*
 * Shows card configs the player owns no copy of, as grayed placeholder cards with Eid 0. Awake
 * collects the Tids of owned monster and consumable cards, takes each monster or consumable config
 * whose Tid is not among them, and builds one placeholder per config. After Start subscribes, a
 * card change removes the placeholder once its Tid is owned and adds one back when the count
 * returns to zero; OnDestroy detaches both handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Client.Core;

public class NoOwnCollViewScript : CardCollBaseViewScript
{
    protected override void Awake()
    {
        base.Awake();

        // Used as a set of owned Tids; the ContainsKey check skips further copies of one Tid,
        // which would otherwise make Add throw.
        var ownDict = new Dictionary<int, bool>();
        var itemPool = Singleton<ItemSvc>.Instance.ItemPool;
        var cardItemList = itemPool.GetItemList<CardItemEntity>(new List<ItemType>() {
            ItemType.MonsterCard,
            ItemType.ComsumeCard,
        });
        foreach (var cardItem in cardItemList)
        {
            if (!ownDict.ContainsKey(cardItem.Tid))
                ownDict.Add(cardItem.Tid, true);
        }

        var itemCfgColl = Singleton<ItemCfgCollection>.Instance;
        var cardItemInfoList = itemCfgColl.GetItemInfoList<CardItemInfo>(new List<ItemType>() {
            ItemType.MonsterCard,
            ItemType.ComsumeCard,
        }, x =>
        {
            // A config passes only if its Tid is unowned and its category is Monster or Consume.
            return !ownDict.ContainsKey(x.Tid) && (x.Cat == E_CardItemCat.Cat_Monster || x.Cat == E_CardItemCat.Cat_Consume);
        });

        var itemList = new List<ItemEntity>();
        foreach (var cardItemInfo in cardItemInfoList)
        {
            var cardItem = ItemFactory.CreateItem<CardItemEntity>(cardItemInfo);
            // Each placeholder gets Eid 0 instead of a pooled item's Eid.
            cardItem.Eid = 0;
            itemList.Add(cardItem);
        }

        SetData(itemList);
    }

    protected override void Start()
    {
        base.Start();
        Singleton<ItemSvc>.Instance.CardValueChangedEvent += OnItemSvc_CardValueChanged;
        Singleton<ItemSvc>.Instance.CardFragValueChangedEvent += OnItemSvc_CardFragValueChanged;
    }

    protected override void OnDestroy()
    {
        Singleton<ItemSvc>.Instance.CardValueChangedEvent -= OnItemSvc_CardValueChanged;
        Singleton<ItemSvc>.Instance.CardFragValueChangedEvent -= OnItemSvc_CardFragValueChanged;
        base.OnDestroy();
    }

    protected override ItemBaseViewScript CreateItemView(ItemEntity item)
    {
        // Any non-card item throws ArgumentException before the base view is built and grayed.
        if (!(item is CardItemEntity))
            throw new ArgumentException();

        var cardView = base.CreateItemView(item) as CardViewScript;
        cardView.SetCardFragProgressVisible(true);
        cardView.SetGray(true);
        cardView.SetSecondNameVisible(true);
        return cardView;
    }

    protected override void OnElemSlotClicked(ItemSlotViewScript slot)
    {
        var cardView = slot.GetElemView<CardViewScript>();
        if (cardView == null)
            return;

        var cardItem = cardView.GetElem<CardItemEntity>();
        var para = new CardDetailPageScript.Para
        {
            CardItem = cardItem,
            IsShowFuncBtns = true,
        };
        // An unowned card offers only the level-list button.
        para.FuncBtnDispDict.Add("Btn_LvList", 1);
        PageMgr.Instance.ShowPage<CardDetailPageScript>(para);
    }

    public override Comparison<ItemBaseViewScript> GetComparison(ESortKey sortKey)
    {
        // Ignores sortKey, so every sort uses Comparition_Default.
        return Comparition_Default;
    }

    void OnCardSvc_CompCard(SC_Card_CompCard pbdata)
    {
        var cardTid = ItemInfo.GetTidFromEid(pbdata.CardEid);
        var slot = GetSlotByTid(cardTid);
        if (slot != null)
        {
            RemoveSlot(slot.Pos);
        }

        Sort();
    }

    void OnCardSvc_DecompCard(SC_Card_DecompCard pbdata)
    {
        var cardTid = ItemInfo.GetTidFromEid(pbdata.CardEid);
        var cardCnt = Singleton<ItemSvc>.Instance.ItemPool.GetItemCntByTid(cardTid);
        if (cardCnt == 0)
        {
            var cardItem = ItemFactory.CreateItem<CardItemEntity>(cardTid);
            cardItem.Eid = 0;
            var cardView = CreateItemView(cardItem);
            AddElemViewToSlot(cardView, -1);

            Sort();
        }
    }

    void OnItemSvc_CardValueChanged(List<long> eidList)
    {
        foreach (var eid in eidList)
        {
            // Decides by the pooled count for the Tid, not the single item: count above zero with
            // a slot removes the placeholder, count zero with no slot adds one, and other cases
            // change nothing.
            var cardTid = ItemInfo.GetTidFromEid(eid);
            var cardCnt = Singleton<ItemSvc>.Instance.ItemPool.GetItemCntByTid(cardTid);

            var slot = GetSlotByTid(cardTid);
            if (cardCnt > 0 && slot != null)
            {
                RemoveSlot(slot);
            }
            else if(cardCnt == 0 && slot == null)
            {
                var cardItem = ItemFactory.CreateItem<CardItemEntity>(cardTid);
                cardItem.Eid = 0;
                var cardView = CreateItemView(cardItem);
                AddElemViewToSlot(cardView, -1);
            }
        }

        Sort();
    }

    void OnItemSvc_CardFragValueChanged(List<long> cardFragEidList)
    {
        // Maps each fragment Eid to the card Tid it belongs to; that Tid's placeholder is redrawn,
        // then the list is re-sorted once.
        var tidList = cardFragEidList.Select(cardFragEid =>
        {
            var cfInfo = Singleton<ItemCfgCollection>.Instance.GetItemInfo<CardFragItemInfo>(
                ItemInfo.GetTidFromEid(cardFragEid));
            return cfInfo.CardTid;
        });

        foreach (var cardTid in tidList)
        {
            var slot = GetSlotByTid(cardTid);
            if (slot != null)
            {
                slot.RefreshUI();
            }
        }

        Sort();
    }
}
