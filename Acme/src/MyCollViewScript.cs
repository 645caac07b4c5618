/*
 * Shows the player's owned monster and consumable cards that are not in the current card case, one
 * slot per card Tid, with further copies of that Tid stacked as sub cards on the first view. Awake
 * builds the list, Start subscribes to case and ItemSvc events, and OnDestroy detaches the same
 * five handlers. Case moves and value changes then patch single slots through AddCardItemToColl
 * and RemoveCardItemFromColl, while a case reload rebuilds everything through RefreshUI.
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
using Acme.Server.Common;
using Acme.Svc;

public class MyCollViewScript : CardCollBaseViewScript
{
    /// <summary>
    /// Taken once in Awake from CardCaseSvc.CurCase; its CaseName picks view styling and detail
    /// buttons, and ContainCard keeps cards in the case out of this list.
    /// </summary>
    CardCaseEntity mCardCase;

    protected override void Awake()
    {
        base.Awake();
        mCardCase = Singleton<CardCaseSvc>.Instance.CurCase;
        // Set before RefreshUI, which ends with Sort, so the key is in place for the first sort.
        mCurSortKey = ESortKey.Quality;
        RefreshUI();
    }

    protected override void Start()
    {
        base.Start();
        // OnDestroy detaches these same handlers, so the case and the shared ItemSvc keep no
        // reference to a destroyed view.
        mCardCase.DnCase4CardEvent += OnCardCase_DnCase;
        mCardCase.UpCase4CardEvent += OnCardCase_UpCase;
        mCardCase.ReloadCaseDataEvent += OnCardCase_Reload;
        Singleton<ItemSvc>.Instance.CardValueChangedEvent += OnItemSvc_CardValueChanged;
        Singleton<ItemSvc>.Instance.CardFragValueChangedEvent += OnItemSvc_CardFragValueChanged;
    }

    protected override void OnDestroy()
    {
        mCardCase.DnCase4CardEvent -= OnCardCase_DnCase;
        mCardCase.UpCase4CardEvent -= OnCardCase_UpCase;
        mCardCase.ReloadCaseDataEvent -= OnCardCase_Reload;
        Singleton<ItemSvc>.Instance.CardValueChangedEvent -= OnItemSvc_CardValueChanged;
        Singleton<ItemSvc>.Instance.CardFragValueChangedEvent -= OnItemSvc_CardFragValueChanged;
        base.OnDestroy();
    }

    protected override void OnElemSlotClicked(ItemSlotViewScript slot)
    {
        var cardView = slot.GetElemView<CardViewScript>();
        if (cardView == null)
            return;

        // A stacked slot opens the multi-card page with the head card first and its sub cards
        // after it; a single card opens the detail page.
        if (cardView.SubCardList.Count > 0)
        {
            cardView.ReqReadedItem();

            var para = new MoreCardsDispPageScript.Para();
            para.CardItemList.Add(cardView.GetElem<CardItemEntity>());
            para.CardItemList.AddRange(cardView.SubCardList);

            PageMgr.Instance.ShowPage<MoreCardsDispPageScript>(para);
        }
        else
        {
            cardView.ReqReadedItem();

            var cardItem = cardView.GetElem<CardItemEntity>();
            cardView.RefreshUI();

            var para = new CardDetailPageScript.Para
            {
                CardItem = cardItem,
                IsShowFuncBtns = true,
            };
            // The button set depends on CaseName: "KK" also passes the level shown on the view,
            // "Main" gets its own three buttons, and any other case gets the same buttons as "KK".
            if (mCardCase.CaseName == "KK")
            {
                para.Level = cardView.GetLevel();
                para.FuncBtnDispDict.Add("Btn_Upgrade", -1);
                para.FuncBtnDispDict.Add("Btn_Comp", -1);
            }
            else if (mCardCase.CaseName == "Main")
            {
                para.FuncBtnDispDict.Add("Btn_LvList", 1);
                para.FuncBtnDispDict.Add("Btn_Decomp", 1);
                para.FuncBtnDispDict.Add("Btn_UpgradeSkill", 1);
            }
            else
            {
                para.FuncBtnDispDict.Add("Btn_Upgrade", -1);
                para.FuncBtnDispDict.Add("Btn_Comp", -1);
            }

            PageMgr.Instance.ShowPage<CardDetailPageScript>(para);
        }
    }

    protected override ItemBaseViewScript CreateItemView(ItemEntity item)
    {
        var cardItem = item as CardItemEntity;
        var cardView = AppEnv.Instance.CreateRefComp<CardViewScript> ();
        cardView.SetData(cardItem);
        cardView.SetCardFragProgressVisible(true);
        cardView.SetSecondNameVisible(true);

        // In the "KK" case the plain name replaces fragment progress and second name, and a level
        // is shown only when KK_GetCardLevel gives more than zero.
        if (mCardCase.CaseName == "KK")
        {
            cardView.SetCardFragProgressVisible(false);
            cardView.SetNameVisible(true);
            cardView.SetSecondNameVisible(false);

            var cardLevel = (int)LobbySvc.KK_GetCardLevel(cardItem);
            if (cardLevel > 0)
                cardView.SetLevel(cardLevel);
        }

        return cardView;
    }

    public override void SetData(List<ItemEntity> itemList)
    {
        Clear();

        // Orders by Tid ascending, then Level descending, so copies of one Tid sit together with
        // the highest level first. Example: Tid 5 Lv 3 vs Tid 5 Lv 7 gives 0*100 + 4 = 4, so Lv 7
        // goes first; Tid 4 vs Tid 5 gives -100 plus the level gap, so Tid decides while levels
        // differ by less than 100. Every item must be a CardItemEntity.
        itemList.Sort((x1, y1) =>
        {
            var x = x1 as CardItemEntity;
            var y = y1 as CardItemEntity;
            return (x.Tid - y.Tid) * 100 + (y.Level - x.Level);
        });

        // Because of the sort, only the previous head view needs checking: a matching Tid is
        // stacked on it, and a new Tid gets its own view in the next slot, counting from 1.
        CardViewScript lastCardView = null;
        int slotIdx = 1;
        foreach (var item in itemList)
        {
            if (lastCardView != null && lastCardView.GetElem<ItemEntity>().Tid == item.Tid)
            {
                lastCardView.AddSubCard(item as CardItemEntity);
                continue;
            }

            var itemView = CreateItemView(item);
            AddElemViewToSlot(itemView, slotIdx);
            lastCardView = itemView as CardViewScript;
            ++slotIdx;
        }

    }

    public void RefreshUI()
    {
        var itemPool = Singleton<ItemSvc>.Instance.ItemPool;
        // Drops King-category cards and any card whose Eid is in the current case.
        List<ItemEntity> itemList = itemPool.GetItemList<ItemEntity>(new List<ItemType>() {
            ItemType.MonsterCard,
            ItemType.ComsumeCard,
        }, x =>
        {
            var ciInfo = x.GetItemInfo<CardItemInfo>();
            if (ciInfo.Cat == E_CardItemCat.Cat_King)
                return false;

            return !mCardCase.ContainCard(x.Eid);
        });

        SetData(itemList);
        Sort();
    }

    /// <summary>
    /// Stacks the card named by DnCaseEid under the view for its Tid, or gives it a new slot, then
    /// re-sorts.
    /// </summary>
    protected void OnCardCase_DnCase(CardCaseEntity cardCase, SC_CardCase_DnCase pbdata)
    {
        var cardItem = Singleton<ItemSvc>.Instance.ItemPool.GetItem<CardItemEntity>(pbdata.DnCaseEid);
        AddCardItemToColl(cardItem);
        Sort();
    }

    protected void OnCardCase_Reload(CardCaseEntity cardCase)
    {
        RefreshUI();
    }

    /// <summary>
    /// Removes UpCardEid and, when DnCardEid is positive, puts that card back in; no Sort follows
    /// here.
    /// </summary>
    void OnCardCase_UpCase(CardCaseEntity cardCase, SC_CardCase_UpCase pbdata)
    {
        RemoveCardItemFromColl(pbdata.UpCardEid);

        if (pbdata.DnCardEid > 0)
        {
            var cardItem = Singleton<ItemSvc>.Instance.ItemPool.GetItem<CardItemEntity>(pbdata.DnCardEid);
            AddCardItemToColl(cardItem);
        }
    }

    void OnItemSvc_CardValueChanged(List<long> eidList)
    {
        foreach (var eid in eidList)
        {
            var cardItem = Singleton<ItemSvc>.Instance.ItemPool.GetItem<CardItemEntity>(eid);

            var slot = GetSlotByTid(ItemInfo.GetTidFromEid(eid));
            // With no slot for the Tid, a card in the case stays out; otherwise it gets a view
            // only if it exists with a positive count.
            if (slot == null)
            {
                if (mCardCase.ContainCard(eid))
                    continue;

                if (cardItem != null && cardItem.Cnt > 0)
                {
                    var itemView = CreateItemView(cardItem);
                    AddElemViewToSlot(itemView, -1);
                }
            }
            else
            {
                if (cardItem == null || cardItem.Cnt == 0)
                {
                    RemoveCardItemFromColl(eid);
                }
                else
                {
                    var cardView = slot.GetElemView<CardViewScript>();
					// The head card is redrawn with its new level; any other Eid is stacked unless
					// it is in the case or already stacked.
					if (cardView.MatchEid(eid))
                    {
                        slot.RefreshUI();
                        cardView.SetLevel(cardItem.Level);
                    }
                    else if (!mCardCase.ContainCard(eid) && !cardView.SubCardList.Any(x => x.Eid == eid))
                    {
                        cardView.AddSubCard(cardItem);
                    }
                }
            }
        }

        // Sorts once after the whole batch rather than per Eid.
        Sort();
    }

    void OnItemSvc_CardFragValueChanged(List<long> cardFragEidList)
    {
        // Select is lazy, so each lookup runs as the foreach walks the list: fragment Eid to
        // fragment Tid, then to the card Tid it belongs to; matching slots are redrawn with no
        // re-sort.
        var tidList = cardFragEidList.Select(cardFragEid =>
        {
            var cfInfo = Singleton<ItemCfgCollection>.Instance.GetItemInfo<CardFragItemInfo>(
                ItemInfo.GetTidFromEid(cardFragEid));
            return cfInfo.CardTid;
        });

        foreach (var cardTid in tidList)
        {
            List<ItemSlotViewScript> slotList = GetAllSoltByTid(cardTid);
            foreach (var slot in slotList)
            {
                slot.RefreshUI();
            }
        }
    }

    void AddCardItemToColl(CardItemEntity cardItem)
    {
        // Stacks onto the view already shown for the Tid, or creates a new slot when none exists.
        var slot = GetSlotByTid(cardItem.Tid);
        if (slot == null)
        {
            AddElemViewToSlot(CreateItemView(cardItem), -1);
        }
        else
        {
            var cardView = slot.GetElemView<CardViewScript>();
            cardView.AddSubCard(cardItem);
        }
    }

    void RemoveCardItemFromColl(long eid)
    {
        var slot = GetSlotByTid(ItemInfo.GetTidFromEid(eid));
        if (slot == null)
            return;

        var cardView = slot.GetElemView<CardViewScript>();
        // When RemoveSubCard returns false, the whole slot for the Tid is removed instead.
        if (!cardView.RemoveSubCard(eid))
            RemoveSlot(slot.Pos);
    }
}
