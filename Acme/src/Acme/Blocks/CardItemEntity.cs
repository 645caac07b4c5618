/*
 * Abstract base for card items that adds a level and a pool of enchant slots to ItemEntity. Level
 * and slots are filled from one of two sources: JSON extend data through SetExtendData, or
 * protocol card data through Init. GetPb_G_CardData turns the current state back into protocol
 * form. GetCabalaRefExList joins each slot with its enchant-level config row to build per-slot
 * reference data.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Configs.CardMagic.Constant;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.Common.Extend;


namespace Acme.Blocks
{
    public abstract class CardItemEntity : ItemEntity
    {
        /// <summary>
        /// Starts at 1 and keeps that value until SetExtendData, Init or the Level setter changes
        /// it.
        /// </summary>
        protected int mLevel = 1;
        /// <summary>
        /// SetExtendData and Init refill this instance in place, so a pool reference taken from
        /// SlotPool stays valid after a reload.
        /// </summary>
        protected CabaSlotPool mSlotPool = new CabaSlotPool();

        public CardItemEntity(CardItemInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// The extend data is JSON holding the level under ExtendDataKey.Level and the enchant
        /// slots under "SlotPool".
        /// </summary>
        public override void SetExtendData(string extendData)
        {
            base.SetExtendData(extendData);
            JObject rawData = JsonConvert.DeserializeObject<JObject>(extendData);
            mLevel = rawData.GetValue<int>(ExtendDataKey.Level);
            JObject slotPool = rawData.GetValue<JObject>("SlotPool");
            // Goes through the SlotPool property, which returns mSlotPool, so this loads the same
            // pool that Init fills.
            SlotPool.Deserialize(slotPool);
        }

        public G_CardData GetPb_G_CardData()
        {
            // Eid and Level are read through the properties, so a subclass that overrides the
            // virtual Level changes the level that is sent.
            G_CardData cardData = new G_CardData()
            {
                CardEid = Eid,
                CardLevel = Level,
            };
            // The pool enumerates key-value pairs. Each slot value adds one CabaData entry, in the
            // pool's enumeration order.
            foreach (var item in mSlotPool)
            {
                cardData.CabaDataList.Add(item.Value.GetPb_G_CabaData());
            }
            return cardData;
        }

        /// <summary>
        /// Overwrites the eid, level and slots from protocol data.
        /// </summary>
        public void Init(G_CardData cardData)
        {
            // Writes the base eid field directly, so Eid then returns the protocol's CardEid.
            mEid = cardData.CardEid;
            // Writes the field, not the virtual Level setter, so a subclass setter override is
            // bypassed here.
            mLevel = cardData.CardLevel;
            mSlotPool.Init(cardData.CabaDataList);
        }

        /// <summary>
        /// 取我这张卡附的卡拉(CabalaRefData)列表，注意，扩展的CabalaRefData数据里标识了我的CardEid和SlotId
        /// </summary>
        /// <returns></returns>
        public List<CabalaRefDataEx> GetCabalaRefExList()
        {
            List<CabalaRefDataEx> refList = new List<CabalaRefDataEx>();
            // The loop runs over this copy of the slot values, not over the pool itself.
            List<CabaSlotEntity> cabaSlotList = mSlotPool.Values.ToList();
            foreach (CabaSlotEntity item in cabaSlotList)
            {
                // Every slot's enchant id and level must have a config row.
                CabalaLvInfo cabaLvInfo = Singleton<CabalaLvCfgCollection>.Instance.GetCabaLvInfo(item.CabaId, item.CabaLv);
                CabalaRefDataEx refData = new CabalaRefDataEx();
                refData.Init(cabaLvInfo.ParaObj);
                refData.CardEid = this.Eid;
                refData.SlotId = item.Id;
                refList.Add(refData);
            }
            return refList;
        }

        public bool IsContainsCabala(int cabaId)
        {
            // True if any slot holds the given enchant id.
            return mSlotPool.GetSlotByCabaId(cabaId) != null;
        }

        /// <summary>
        /// Virtual. GetPb_G_CardData reads it through this property, while SetExtendData and Init
        /// write mLevel directly.
        /// </summary>
        public virtual int Level
        {
            get
            {
                return mLevel;
            }
            set
            {
                mLevel = value;
            }
        }

        /// <summary>
        /// Getter only, but callers still get the live pool and can change its contents.
        /// </summary>
        public CabaSlotPool SlotPool
        {
            get
            {
                return mSlotPool;
            }
        }
    }
}
