/*
 * Keeps a player's items in two dictionaries that hold the same entity references: one keyed by
 * Eid for direct lookups and one split by ItemType for typed queries. AddItem and DeleteItem
 * update both together, so the two views stay in step. Sweep empties both and then refills the
 * resource items through ItemFactory at count 0. The need checks turn Tid/count pairs into
 * base-Eid ">=" patterns and test each one against the pool's counts.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Acme.Blocks
{
    /// <summary>
    /// 玩家背包
    /// </summary>
    public class ItemPool : ISweep
    {
        #region ISweep 成员

        /// <summary>
        /// After clearing, resource items are recreated with Cnt 0 so count checks find them.
        /// </summary>
        public void Sweep()
        {
            mEidItemMap.Clear();
            mTypeSubPoolMap.Clear();
            // Runs after both maps are cleared, so the existence check in FillDefaultItems finds
            // nothing and every configured resource item is recreated.
            FillDefaultItems();
        }

        #endregion

        #region 实例成员
        /// <summary>
        /// Adds no members; its Id holds an item Eid, as CheckNeedList(List&lt;EidCnt&gt;) fills
        /// it.
        /// </summary>
        public class ItemCntCheckPattern : CntCheckPattern<long>
        {

        }

        /// <summary>
        /// 全部物品字典表
        /// </summary>
        protected Dictionary<long, ItemEntity> mEidItemMap = new Dictionary<long, ItemEntity>();
        /// <summary>
        /// 子物品池
        /// </summary>
        protected Dictionary<ItemType, Dictionary<long, ItemEntity>> mTypeSubPoolMap = new Dictionary<ItemType, Dictionary<long, ItemEntity>>();


        /// <summary>
        /// 获取所有物品
        /// </summary>
        public List<ItemEntity> GetAllItems()
        {
            // ToList copies the values, so changing the returned list does not change the pool.
            return mEidItemMap.Values.ToList();
        }
        
        /// <summary>
        /// 通过编号获取物品实体
        /// </summary>
        public ItemEntity GetItem(long eid)
        {
            ItemEntity item = null;
            // TryGetValue leaves item null when the Eid is absent, and that null is returned.
            mEidItemMap.TryGetValue(eid, out item);
            return item;
        }

        /// <summary>
        /// Returns null both when the Eid is missing and when the item is not a T.
        /// </summary>
        public T GetItem<T>(long eid) where T : ItemEntity
        {
            ItemEntity item = GetItem(eid);
            if (item == null)
            {
                return null;
            }
            return item as T;
        }

        /// <summary>
        /// 通过物品类型获取物品字典表
        /// </summary>
        public Dictionary<long, ItemEntity> GetItemMap(ItemType itemType)
        {
            Dictionary<long, ItemEntity> dic = null;
            mTypeSubPoolMap.TryGetValue(itemType, out dic);
            if (dic == null)
            {
                // The new empty sub-pool is stored, so later calls and AddItem use the same
                // instance; as a result, even a read for an unseen type leaves an empty entry
                // behind.
                dic = new Dictionary<long, ItemEntity>();
                mTypeSubPoolMap.Add(itemType, dic);
            }
            return dic;
        }

        /// <summary>
        /// 通过编号获取物品数量
        /// </summary>
        public int GetItemCnt(long eid)
        {
            int cnt = 0;
            ItemEntity item = GetItem(eid);
            if (item != null)
            {
                cnt = item.Cnt;
            }
            return cnt;
        }


        /// <summary>
        /// 通过物品基础Id获取数量
        /// </summary>
        public int GetItemCntByTid(int tid)
        {
            // Sums all Eids sharing the Tid, e.g. two stacks of 3 and 5 give 8; an unknown Tid
            // gives 0.
            ItemType itemType = ItemInfo.GetItemTypeFromTid(tid);
            
            // Goes through GetItemMap, so querying a type with no items creates its empty sub-pool
            // and the sum is 0.
            List<ItemEntity> items = GetItemMap(itemType).Values.ToList();
            IEnumerable<ItemEntity> tidItem = items.Where(x => x.Tid == tid);
            return tidItem.Sum(x => x.Cnt);
        }

        /// <summary>
        /// 往背包中加一个物品类实体
        /// </summary>
        public void AddItem(ItemEntity item)
        {
            // An existing Eid is merged rather than replaced: if the stored item has Cnt 3 and the
            // passed item has Cnt 2, the stored Cnt becomes 5 and the passed entity is dropped.
            ItemEntity existItem = GetItem(item.Eid);
            if (existItem == null)
            {
                mEidItemMap.Add(item.Eid, item);

                // The sub-pool is picked by the item's own ItemType, and it gets the same
                // reference as the main map.
                ItemType itemType = item.ItemType;
                Dictionary<long, ItemEntity> typePool = this.GetItemMap(itemType);
                typePool.Add(item.Eid, item);
            }
            else
            {
                existItem.Cnt += item.Cnt;
            }
        }

        /// <summary>
        /// 删除包包中一个物品类实体
        /// </summary>
        public void DeleteItem(long eid)
        {
            ItemEntity existItem = GetItem(eid);
            if (existItem == null)
                return;

            // The sub-pool is found from the stored item's ItemType, so the entry is removed from
            // the same typed map that AddItem put it in.
            ItemType itemType = existItem.ItemType;
            Dictionary<long, ItemEntity> typePool = this.GetItemMap(itemType);

            mEidItemMap.Remove(eid);
            typePool.Remove(eid);
        }

        /// <summary>
        /// Items not of type T appear as null entries in the result.
        /// </summary>
        public List<T> GetItemList<T>(Func<ItemEntity, bool> filter) where T : ItemEntity
        {
            if (filter == null)
            {
                return mEidItemMap.Values.Select(x => x as T).ToList();
            }
            else
            {
                List<T> ret = new List<T>();
                foreach (var item in mEidItemMap)
                {
                    if (filter(item.Value))
                    {
                        ret.Add(item.Value as T);
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Items not of type T reach the filter as null, so a filter must handle null.
        /// </summary>
        public List<T> GetItemList<T>(ItemType itemType, Func<T, bool> filter = null) where T : ItemEntity
        {
            List<T> ret = new List<T>();
            Dictionary<long, ItemEntity> typeItemDic = this.GetItemMap(itemType);
            if (filter == null)
            {
                ret.AddRange(typeItemDic.Values.Select(x => x as T));
            }
            else
            {
                foreach (var kvp in typeItemDic)
                {
                    T item = kvp.Value as T;
                    if (filter(item))
                    {
                        ret.Add(item);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Results are joined in the order of itemTypes, so a type listed twice has its items added
        /// twice.
        /// </summary>
        public List<T> GetItemList<T>(List<ItemType> itemTypes, Func<T, bool> filter = null) where T : ItemEntity
        {
            List<T> ret = new List<T>();
            foreach (var itemType in itemTypes)
            {
                ret.AddRange(this.GetItemList<T>(itemType, filter));
            }
            return ret;
        }

        public T GetFirstItem<T>(ItemType itemType, Func<T, bool> filter) where T : ItemEntity
        {
            // Stays null when the sub-pool is empty or nothing matches.
            T ret = null;
            Dictionary<long, ItemEntity> typeItemDic = this.GetItemMap(itemType);
            foreach (var kvp in typeItemDic)
            {
                T item = kvp.Value as T;
                // A null filter takes the first item enumerated, and a non-T item reaches the
                // filter as null.
                if (filter == null || filter(item))
                {
                    ret = item;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Order follows dictionary enumeration, so with several matches which one is returned is
        /// not fixed.
        /// </summary>
        public ItemEntity GetFirstItem(Func<ItemEntity, bool> filter)
        {
            // Walks the typed sub-pools rather than mEidItemMap; every item is in both, so the
            // same set of items is searched.
            foreach (var kvp1 in this.mTypeSubPoolMap)
            {
                foreach (var kvp2 in kvp1.Value)
                {
                    if (filter == null || filter(kvp2.Value))
                    {
                        return kvp2.Value;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// 虚方法，分别填充
        /// default:资源物品等
        /// </summary>
        protected virtual void FillDefaultItems()
        {
            // Only configs of type Res are treated as default items.
            Dictionary<int, ItemInfo> defaultItems = Singleton<ItemCfgCollection>.Instance.GetItemCfgByItemType(ItemType.Res);
            foreach (var kvp in defaultItems)
            {
                // A resource whose base Eid is already present is skipped, so it keeps its count.
                if (this.GetItem(ItemInfo.GetBaseEid(kvp.Value.Tid)) == null)
                {
                    ItemEntity item = ItemFactory.CreateItem<ItemEntity>(kvp.Value.Tid);
                    // The new item exists but holds nothing, so later need checks see a count of 0
                    // instead of a missing item.
                    item.Cnt = 0;
                    this.AddItem(item);
                }
            }

        }


        /// <summary>
        /// 检查背包里物品的数量是否满足条件
        /// 1.检查资源物品
        /// </summary>
        public bool CheckNeedList(List<TidCnt> tcList)
        {
            // Each Tid is mapped to its base Eid, so only that single entity's count is checked,
            // not the Tid-wide total that GetItemCntByTid gives.
            return this.CheckNeedList(tcList.Select(x => new EidCnt()
            {
                Eid = ItemInfo.GetBaseEid(x.Tid),//先硬编码返回资源类物品(欠的话也伪装成0个基础物品)
                Cnt = x.Cnt,
            }).ToList());
        }



        public bool CheckNeedList(List<EidCnt> ecList)
        {
            // Every requirement becomes an item count >= Cnt test; the Select is lazy and runs
            // inside CheckItemCnts.
            var CheckItems = ecList.Select(ec => new ItemCntCheckPattern()
            {
                Id = ec.Eid,
                Cnt = ec.Cnt,
                Pattern = ">=",
            });

            return CheckItemCnts(CheckItems);
        }

        /// <summary>
        /// A missing item fails the check even when the required count is 0.
        /// </summary>
        public bool CheckItemCnts(IEnumerable<ItemCntCheckPattern> patternList)
        {
            // Returns false at the first item that is missing or fails its pattern; an empty
            // pattern list returns true.
            foreach (var p in patternList)
            {
                ItemEntity item = this.GetItem(p.Id);
                if (item == null)
                {
                    return false;
                }
                if (!p.Check(item.Cnt))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion
    }
}
