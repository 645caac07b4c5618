/*
 * Holds one magic circle slot: its slot number, the circle id placed in it and that circle's
 * level. The slot can be built from explicit values, from a saved JSON object or from a G_CabaData
 * protocol message. It can be written back to JSON or to G_CabaData. Its level settings come from
 * the CabalaLvCfgCollection config by circle id and level.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;

namespace Acme.Blocks
{
    public class CabaSlotEntity : IJsonValueSerializable
    {
        /// <summary>
        /// Slot number. It is set only by the constructors and Deserialize, and Init never changes
        /// it, so it stays stable while the slot sits in a pool keyed by it.
        /// </summary>
        private int mId;
        private int mCabaId;
        private int mCabaLv;


        public CabaSlotEntity(int id, int cabaId, int cabaLv)
        {
            this.mId = id;
            this.mCabaId = cabaId;
            this.mCabaLv = cabaLv;
        }

        public CabaSlotEntity(JObject rawdata)
        {
            this.Deserialize(rawdata);
        }

        public CabaSlotEntity(G_CabaData cabadata)
        {
            this.mId = cabadata.SlotId;
            this.mCabaId = cabadata.CabalaId;
            this.mCabaLv = cabadata.CabalaLevel;
        }

        #region 属性访问器
        /// <summary>
        /// 号位
        /// </summary>
        public int Id
        {
            get { return mId; }
        }

        /// <summary>
        /// 魔法阵Id
        /// </summary>
        public int CabaId
        {
            get { return mCabaId; }
        }
        /// <summary>
        /// 魔法阵等级
        /// </summary>
        public int CabaLv
        {
            get { return mCabaLv; }
        }
        #endregion

        /// <summary>
        /// Copies only the circle id and level from the other slot and keeps this slot's own
        /// number. This lets a pool refresh an existing slot in place without changing its key.
        /// </summary>
        public void Init(CabaSlotEntity cabaSlot)
        {
            mCabaId = cabaSlot.CabaId;
            mCabaLv = cabaSlot.CabaLv;
        }

        /// <summary>
        /// Looks up the level config by the current circle id and level, so the result follows any
        /// change made by Init or Deserialize.
        /// </summary>
        public CabalaLvInfo GetLvInfo()
        {
            return Singleton<CabalaLvCfgCollection>.Instance.GetCabaLvInfo(CabaId, CabaLv);
        }

        public G_CabaData GetPb_G_CabaData()
        {
            G_CabaData pbData = new G_CabaData()
            {
                CabalaId = mCabaId,
                SlotId = mId,
                CabalaLevel = mCabaLv,
            };

            return pbData;
        }

        #region 序列化反序列化
        /// <summary>
        /// Reads the same three keys that Serialize writes, so Serialize followed by Deserialize
        /// restores the same values.
        /// </summary>
        public void Deserialize(JObject rawData)
        {
            this.mId = rawData.GetValue<int>("Id");
            this.mCabaId = rawData.GetValue<int>("CabaId");
            this.mCabaLv = rawData.GetValue<int>("CabaLv");
        }

        public JObject Serialize()
        {
            JObject rawData = new JObject();
            rawData.Add("Id", this.mId);
            rawData.Add("CabaId", this.mCabaId);
            rawData.Add("CabaLv", this.mCabaLv);
            return rawData;

        }
        #endregion
    }
}
