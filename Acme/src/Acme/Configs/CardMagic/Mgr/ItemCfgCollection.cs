/*
 * Item config collection. It loads seven item tables into one tid-keyed map and also groups every
 * item into a bucket per item type. LoadItemCfg builds each row through ItemInfo.CreateItemInfo,
 * drops rows whose IsValid is false, and then adds the row to both maps. Lookups read either the
 * tid map or a type bucket, and the generic overloads narrow the results with an as-cast.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace Acme.Configs.CardMagic.Mgr
{
    public class ItemCfgCollection : CfgCollectionBase<ItemCfgCollection, ItemInfo>
    {
        #region Operators
        public ItemCfgCollection()
            : base()
        {
        }

        /// <summary>
        /// The repo is stored before any table is read, and the tables then load one after another.
        /// </summary>
        public override void LoadCollection(CfgRepo repo)
        {
            mRepo = repo;
            LoadItemCfg("ItemCfg");
            LoadItemCfg("MonsterCardItemCfg");
            LoadItemCfg("BoxItemCfg");
            LoadItemCfg("RuneItemCfg");
            LoadItemCfg("CardFlagItemCfg");
            LoadItemCfg("AchItemCfg");
            LoadItemCfg("SkillFragItemCfg");
        }

        public ItemInfo GetItemInfo(int tid)
        {
            return GetCfgRow(tid);
        }

        public TItemInfo GetItemInfo<TItemInfo>(int tid) where TItemInfo : ItemInfo
        {
            // Gives null both when the tid is missing and when the row is not a TItemInfo.
            return (GetItemInfo(tid)) as TItemInfo;
        }
        #endregion

        #region ItemType Relative Methods

        public ItemType GetItemTypeByTid(int tid)
        {
            // Keeps the top eight bits and clears the low 24; example: 0x12345678 becomes
            // 0x12000000.
            return (ItemType)((tid >> 24) << 24);
        }

        /// <summary>
        /// Applies the same masking to an ItemType, so a full tid cast to ItemType maps to its base
        /// type.
        /// </summary>
        public ItemType GetItemType(ItemType type)
        {
            return (ItemType)(((int)type >> 24) << 24);
        }

        /// <summary>
        /// For an unknown type this returns a new empty dictionary that is not stored, so adding to
        /// it registers nothing. For a known type it returns the internal bucket itself, and
        /// changes made by the caller change the collection.
        /// </summary>
        public Dictionary<int, ItemInfo> GetItemCfgByItemType(ItemType itemType)
        {
            Dictionary<int, ItemInfo> dict;
            this.mItemTypeMap.TryGetValue(itemType, out dict);
            if (dict == null)
            {
                dict = new Dictionary<int, ItemInfo>();
            }
            return dict;
        }

        public List<TItemInfo> GetItemInfoList<TItemInfo>(ItemType tp, Func<TItemInfo, bool> filter) where TItemInfo : ItemInfo
        {
            List<TItemInfo> ret = new List<TItemInfo>();
            Dictionary<int, ItemInfo> tmp = GetItemCfgByItemType(tp);
            foreach (var kvp in tmp)
            {
                // Items that are not TItemInfo become null. With a null filter they are added as
                // null; otherwise the filter receives null.
                TItemInfo v = kvp.Value as TItemInfo;
                if (filter == null || filter(v))
                {
                    ret.Add(v);
                }
            }

            return ret;
        }

        /// <summary>
        /// Results are concatenated in typeList order, and a type listed twice adds its items
        /// twice.
        /// </summary>
        public List<TItemInfo> GetItemInfoList<TItemInfo>(List<ItemType> typeList, Func<TItemInfo, bool> filter) where TItemInfo : ItemInfo
        {
            List<TItemInfo> ret = new List<TItemInfo>();
            foreach (ItemType item in typeList)
            {
                ret.AddRange(GetItemInfoList(item, filter));
            }
            return ret;
        }

        private Dictionary<ItemType, Dictionary<int, ItemInfo>> mItemTypeMap = new Dictionary<ItemType, Dictionary<int, ItemInfo>>();
        #endregion

        #region Load Configs
        private void LoadItemCfg(string cfgName)
        {
            JArray jToken = ReadCfg(cfgName);
            foreach (JObject r in jToken)
            {
                ItemInfo cfg = ItemInfo.CreateItemInfo(r);
                if (!cfg.IsValid)
                {
                    continue;
                }

                mDataMap.Add(cfg.Tid, cfg);
                Dictionary<int, ItemInfo> dict = GetOrCreateItemCfgByItemType(cfg.ItemType);
                // A tid repeated within one item type makes this Add throw ArgumentException and
                // stops the load.
                dict.Add(cfg.Tid, cfg);
            }
        }

        /// <summary>
        /// Unlike GetItemCfgByItemType, this stores the new bucket so later rows of the same type
        /// land in it.
        /// </summary>
        private Dictionary<int, ItemInfo> GetOrCreateItemCfgByItemType(ItemType itemType)
        {
            Dictionary<int, ItemInfo> dict;
            if (!mItemTypeMap.TryGetValue(itemType, out dict))
            {
                dict = new Dictionary<int, ItemInfo>();
                mItemTypeMap[itemType] = dict;
            }
            return dict;
        }
        #endregion
    }
}
