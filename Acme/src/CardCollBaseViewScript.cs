/*
 * Base for card collection views: it creates card views and numbered card slots and sorts them
 * with one of three comparisons. Start sorts once with the current key, which starts as Cost.
 * SortByNext moves through Cost, Race and Quality and back to Cost, then sorts again.
 * GetNextSortKeyStr gives the localized name of the key the next call would pick. Each comparison
 * packs several card config fields into one integer with place weights, so the heaviest field
 * decides first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TalreRia;

using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Configs.CardMagic.Mgr;

public abstract class CardCollBaseViewScript : ItemCollBaseViewScript
{
    /// <summary>
    /// GetNextSortKey steps through these by adding one to the integer value, so the values must
    /// stay consecutive from Cost up to MaxSortKey.
    /// </summary>
    public enum ESortKey
    {
        Cost = 1,
        Race = 2,
        Quality = 3
    }
    /// <summary>
    /// Built on the first GetNextSortKeyStr call, because its texts come from AppEnv's language
    /// content.
    /// </summary>
    Dictionary<ESortKey, string> mSortKey_Name_Map;
    protected ESortKey mCurSortKey = ESortKey.Cost;
    ESortKey MaxSortKey = ESortKey.Quality;
    static string SortKey_Cost = "cost";
    static string SortKey_Quality = "quality";

    protected CardCollBaseViewScript()
    {

    }

    protected override void Start()
    {
        base.Start();

        this.Sort();
    }

    //理论上需要Override
    protected override ItemBaseViewScript CreateItemView(ItemEntity item)
    {
        var cardView = AppEnv.Instance.CreateRefComp<CardViewScript>();
        cardView.SetData(item as CardItemEntity);
        return cardView;
    }

    protected override ItemSlotViewScript CreateSlot()
    {
        var slot = AppEnv.Instance.CreateRefComp<CardSlotViewScript>();
        //设置UI层级
        slot.RectTrans.SetParent(this.RectTrans, false);
        // The slot number is the current slot count plus one, so the first slot made into an empty
        // list gets 1.
        slot.SetData(mSlotList.Count + 1, null, this.OnElemSlotClicked);

        return slot;
    }

    #region sort
    //===============================================================
    public ESortKey GetNextSortKey()
    {
        // From the last key it wraps back to Cost.
        if (this.mCurSortKey == MaxSortKey)
        {
            return ESortKey.Cost;
        }
        else
        {
            var idx = (int)mCurSortKey;
            idx++;
            // For example Cost (1) becomes 2, which is Race.
            return (ESortKey)idx;
        }
    }

    public string GetNextSortKeyStr()
    {
        var key = this.GetNextSortKey();
        if (this.mSortKey_Name_Map == null)
        {
            this.mSortKey_Name_Map = new Dictionary<ESortKey, string>
            {
                { ESortKey.Cost, AppEnv.Instance.GetLangContent("Pub_SortByCost")},
                { ESortKey.Race, AppEnv.Instance.GetLangContent("Pub_SortByRace")},
                { ESortKey.Quality, AppEnv.Instance.GetLangContent("Pub_SortByQuality")},
            };
        }

        if (this.mSortKey_Name_Map.ContainsKey(key))
        {
            return this.mSortKey_Name_Map[key];
        }
        else
        {
            // Only reached by a key missing from the map; the three keys in the map all resolve to
            // a name.
            return string.Empty;
        }
    }

    public void SortByNext()
    {
        this.mCurSortKey = this.GetNextSortKey();
        this.Sort();
    }

    protected void Sort()
    {
        this.Sort(this.GetComparison(mCurSortKey));
    }

    public virtual Comparison<ItemBaseViewScript> GetComparison(ESortKey sortKey)
    {
        switch (sortKey)
        {
            case ESortKey.Cost:
                return this.Comparition_Cost;
            case ESortKey.Race:
                return this.Comparition_Race;
            case ESortKey.Quality:
                return this.Comparition_Quality;
            // Any unknown key falls back to cost order.
            default:
                return this.Comparition_Cost;
        }
    }


    protected int Comparition_Cost(ItemBaseViewScript x, ItemBaseViewScript y)
    {
        var cardX = x as CardViewScript;
        var cardY = y as CardViewScript;

        var carItemX = cardX.GetElem<CardItemEntity>();
        var carItemY = cardY.GetElem<CardItemEntity>();

        var cardItemInfoX = carItemX.GetItemInfo<CardItemInfo>();
        var cardItemInfoY = carItemY.GetItemInfo<CardItemInfo>();

        //基本上决定于 耗费 > 种族 > 品质
        EQuality qualityX = (EQuality)(cardItemInfoX.Fee * 100000 + (int)cardItemInfoX.Race * 1000 + (int)cardItemInfoX.Quality);
        EQuality qualityY = (EQuality)(cardItemInfoY.Fee * 100000 + (int)cardItemInfoY.Race * 1000 + (int)cardItemInfoY.Quality);

        return (int)(qualityX - qualityY);
    }

    protected int Comparition_Race(ItemBaseViewScript x, ItemBaseViewScript y)
    {
        var cardX = x as CardViewScript;
        var cardY = y as CardViewScript;

        var carItemX = cardX.GetElem<CardItemEntity>();
        var carItemY = cardY.GetElem<CardItemEntity>();

        var cardItemInfoX = carItemX.GetItemInfo<CardItemInfo>();
        var cardItemInfoY = carItemY.GetItemInfo<CardItemInfo>();

        //基本上决定于 种族 > 耗费 > 品质
        EQuality qualityX = (EQuality)((int)cardItemInfoX.Race * 100000 + cardItemInfoX.Fee * 1000 + (int)cardItemInfoX.Quality);
        EQuality qualityY = (EQuality)((int)cardItemInfoY.Race * 100000 + cardItemInfoY.Fee * 1000 + (int)cardItemInfoY.Quality);

        return (int)(qualityX - qualityY);
    }

    protected int Comparition_Quality(ItemBaseViewScript x, ItemBaseViewScript y)
    {
        var cardX = x as CardViewScript;
        var cardY = y as CardViewScript;

        var carItemX = cardX.GetElem<CardItemEntity>();
        var carItemY = cardY.GetElem<CardItemEntity>();

        var cardItemInfoX = carItemX.GetItemInfo<CardItemInfo>();
        var cardItemInfoY = carItemY.GetItemInfo<CardItemInfo>();

        //卡片品质>种族>魔法
        int qualityX = (int)cardItemInfoX.Quality * 100000 + (int)cardItemInfoX.Race * 1000 + cardItemInfoX.Fee;
        int qualityY = (int)cardItemInfoY.Quality * 100000 + (int)cardItemInfoY.Race * 1000 + cardItemInfoY.Fee;

        // Subtracting x from y gives descending order, so the highest quality comes first.
        return qualityY - qualityX;
    }

    protected int Comparition_Default(ItemBaseViewScript x, ItemBaseViewScript y)
    {
        var cardX = x as CardViewScript;
        var cardY = y as CardViewScript;

        var carItemX = cardX.GetElem<CardItemEntity>();
        var carItemY = cardY.GetElem<CardItemEntity>();

        var cardItemInfoX = carItemX.GetItemInfo<CardItemInfo>();
        var cardItemInfoY = carItemY.GetItemInfo<CardItemInfo>();

        // Fragment counts are capped at 3, so owning 3 or 30 fragments ranks the same. For
        // example, 5 fragments, quality 2, race 1 and fee 4 give 3201004, and the order is
        // descending.
        var fragCntX = Math.Min(3, Singleton<Acme.Svc.ItemSvc>.Instance.ItemPool.GetItemCnt(cardItemInfoX.FragItemTid));
        var fragCntY = Math.Min(3, Singleton<Acme.Svc.ItemSvc>.Instance.ItemPool.GetItemCnt(cardItemInfoY.FragItemTid));

        //不同碎片数量>卡片品质>种族>魔法
        int qualityX = (fragCntX * 1000000 + (int)cardItemInfoX.Quality * 100000 + (int)cardItemInfoX.Race * 1000 + cardItemInfoX.Fee);
        int qualityY = (fragCntY * 1000000 + (int)cardItemInfoY.Quality * 100000 + (int)cardItemInfoY.Race * 1000 + cardItemInfoY.Fee);

        return qualityY - qualityX;
    }
    #endregion sort

}
