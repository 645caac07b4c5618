/*
 * Holds a monster card item, including its magic circle slots. Its level settings come from
 * MonsterCardLvCfgCollection by template id and level. The slot pool is rebuilt from the level's
 * circle list when the card is constructed and again whenever Level is set, so each level change
 * drops per-slot circle levels back to 1. It can also report which card fragment the card needs
 * and how many of those fragments the inventory holds.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Extend;
using Acme.Svc;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace Acme.Blocks
{
    /// <summary>
    /// 怪物牌数据实体
    /// </summary>
    public class MonsterCardItemEntity : CardItemEntity
    {
        public MonsterCardItemEntity(MonsterCardItemInfo info)
            : base(info)
        {
            this.ResetCabaSlotPool();
        }

        /// <summary>
        /// Each circle in the current level's list gets a slot numbered by its circle id, at level
        /// 1. A duplicate circle id in the list would make Dictionary.Add throw.
        /// </summary>
        public void ResetCabaSlotPool()
        {
            this.SlotPool.Clear();
            MonsterCardLvInfo lvInfo = this.GetLvInfo();
            foreach (var cabaId in lvInfo.CabaIdList)
            {
                CabaSlotEntity cse = new CabaSlotEntity(cabaId, cabaId, 1);
                this.SlotPool.Add(cse.CabaId, cse);
            }
        }

        public override int Level
        {
            get
            {
                return base.Level;
            }
            set
            {
                base.Level = value;
                // Rebuilding after the base setter means the slots follow the new level's circle
                // list.
                this.ResetCabaSlotPool();
            }
        }


        public override void SetExtendData(string extendData)
        {
            base.SetExtendData(extendData);

        }


        public MonsterCardLvInfo GetLvInfo()
        {
            return Singleton<MonsterCardLvCfgCollection>.Instance.GetLvInfo(mItemInfo.Tid, this.Level);
        }

        /// <summary>
        /// When Eid is 0, the fragment comes from the card's composition needs. Otherwise it comes
        /// from the current level's upgrade needs. The first need typed CardFrag is returned, or
        /// null if there is none.
        /// </summary>
        public TidCnt GetNeedFrag()
        {
            if (this.Eid == 0)
            {
                return this.GetItemInfo<CardItemInfo>().CompNeeds.FirstOrDefault(x => ItemInfo.GetItemTypeFromTid(x.Tid) == ItemType.CardFrag);
             }
            else
            {
                return this.GetLvInfo().UpgradeNeeds.FirstOrDefault(x => ItemInfo.GetItemTypeFromTid(x.Tid) == ItemType.CardFrag);
            }
        }

        /// <summary>
        /// Returns 0 when no fragment is needed. Otherwise it returns the inventory count for the
        /// fragment's template id.
        /// </summary>
        public int GetOwnFragCnt()
        {
            TidCnt fragNeed =  this.GetNeedFrag();
            if (fragNeed == null)
            {
                return 0;
            }
            return Singleton<ItemSvc>.Instance.ItemPool.GetItemCntByTid(fragNeed.Tid);
        }
    }
}
