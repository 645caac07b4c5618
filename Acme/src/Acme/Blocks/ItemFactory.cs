/*
 * Builds item entities from template ids, entity ids or config records. The concrete entity class
 * is found by reflection from the config's ClassName. Lookup by eid first reduces it to a template
 * id. Lookup by template id reads the config from ItemCfgCollection. Both then go through the
 * ItemInfo overload. A further helper builds a monster card at a given level with one circle slot
 * per circle listed in the level config.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using System;
using System.Collections.Generic;

namespace Acme.Blocks
{
    /// <summary>
    /// 物品工厂
    /// </summary>
    public class ItemFactory
    {
        public ItemFactory()
        {
        }

        /// <summary>
        /// 物品名次转换为道具编号
        /// </summary>
        public static List<EidCnt> TCList2ECList(List<TidCnt> tcLIst)
        {
            List<EidCnt> ret = new List<EidCnt>();
            foreach (TidCnt tc in tcLIst)
            {
                // Each pair is converted by the EidCnt constructor, in the original order. An
                // empty input gives an empty list.
                ret.Add(new EidCnt(tc));
            }
            return ret;
        }

        /// <summary>
        /// 物品基础编号
        /// </summary>
        public static TItem CreateItem<TItem>(long eid) where TItem : ItemEntity 
        {
                // The eid is reduced to its template id to find the config. The full eid is
                // restored on the created item afterwards.
                int tid = ItemInfo.GetTidFromEid(eid);

                TItem ret = CreateItem<TItem>(tid);
                if (ret == null)
                {
                    TItem ret1 = CreateItem<TItem>(tid);
                    throw new Exception("sss");
                }
                // Replaces the base eid set by the ItemEntity constructor with the exact eid asked
                // for.
                ret.Eid = eid; 
                return ret;
        }

        public static TItem CreateItem<TItem>(int tid) where TItem : ItemEntity
        {
            ItemInfo itemInfo = Singleton<ItemCfgCollection>.Instance.GetItemInfo(tid);
            return CreateItem<TItem>(itemInfo);
        }

        public static TItem CreateItem<TItem>(ItemInfo itemInfo) where TItem : ItemEntity
        {
            TItem item = null;
            try
            {
                // Swaps the base class name for the config's ClassName inside the full type name.
                // For example, a ClassName of "RuneItemEntity" gives "Acme.Blocks.RuneItemEntity",
                // so entity classes must sit in the same namespace as ItemEntity.
                string clsFullName = typeof(ItemEntity).FullName.Replace("ItemEntity", itemInfo.ClassName);
                Type cls = Type.GetType(clsFullName);
                // The constructor is chosen by the config's runtime type. For example, a
                // RuneItemInfo record needs a constructor taking RuneItemInfo.
                item = ClassHelper.Instantiat<TItem>(cls,
                    new Type[]{
                        itemInfo.GetType()
                    },
                    new object[] { 
                        itemInfo,
                    });
            }
            catch (Exception ex)
            {
            }
            // Is null when any step above threw, including an unknown class name.
            return item;
        }

        public static MonsterCardItemEntity CreateMonsterCardItemEntity(int tid, int lv)
        {
             MonsterCardItemEntity ItemEntity = CreateItem<MonsterCardItemEntity>(tid);

            // CardEid is filled with the template id rather than a full entity id.
            G_CardData g_CardData = new G_CardData()
            {
                CardEid = tid,// eid
                CardLevel = lv,
            };

            MonsterCardLvInfo lvInfo = Singleton<MonsterCardLvCfgCollection>.Instance.GetLvInfo(tid, lv);
            
            foreach (var item in lvInfo.CabaIdList)
            {
                // Every circle from the level config gets a slot numbered by its own circle id, at
                // level 1. This is the same layout MonsterCardItemEntity.ResetCabaSlotPool builds.
                g_CardData.CabaDataList.Add(new G_CabaData()
                {
                    CabalaId = item,
                    SlotId = item,
                    CabalaLevel = 1,
                });
            }

                ItemEntity.Init(g_CardData);

            return ItemEntity;
        }
    }
}
