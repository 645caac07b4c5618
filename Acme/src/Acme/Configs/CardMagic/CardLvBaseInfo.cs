/*
 * Abstract base for per-level card configs. Deserialize reads the card tid, the level and the
 * cabala ids that open at that level. It then derives Id as tid + level, so the collections can
 * look a row up by (tid, level). CabaIdList is left empty here, and MonsterCardLvCfgCollection
 * fills it with the cumulative ids after loading. Nothing in this class fills BaseCabalaRefDict.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic
{
    public abstract class CardLvBaseInfo : InfoBase
    {
        private int mId;

        protected int mCardItemTid;

        protected int mLevel = 1;

        protected Dictionary<int, CabalaRefData> mBaseCabalaRefDict = new Dictionary<int, CabalaRefData>();

        protected List<int> mOpenCabaIds = new List<int>();

        protected List<int> mCabaIdList = new List<int>();

        protected CardLvBaseInfo()
            : base()
        {
        }

        /// <summary>
        /// Example: tid 100 at level 3 gives 103. Ids stay unique only while the tids are spaced
        /// further apart than the highest level, since (100, 3) and (101, 2) both give 103.
        /// </summary>
        public static int GenId(int tid, int level)
        {
            return tid + level;
        }

        public int Id { get { return mId; } }

        public override int GetId()
        {
            return mId;
        }

        public int CardItemTid { get { return mCardItemTid; } }
        public int Level
        {
            get { return mLevel; }
        }

        public Dictionary<int, CabalaRefData> BaseCabalaRefDict
        {
            get { return mBaseCabalaRefDict; }
        }
        public List<int> OpenCabaIds { get { return mOpenCabaIds; } }
        public List<int> CabaIdList
        {
            get { return mCabaIdList; }
        }

        public bool ContainsBaseCabala(int cabalaId)
        {
            return mBaseCabalaRefDict.ContainsKey(cabalaId);
        }
        public CabalaRefData GetBaseCabalaRefInfo(int cabalaId)
        {
            // Returns null for an unknown id instead of throwing.
            if (mBaseCabalaRefDict.ContainsKey(cabalaId))
                return mBaseCabalaRefDict[cabalaId];
            return null;
        }

        public override void Deserialize(JObject rawData)
        {
            base.Deserialize(rawData);
            mCardItemTid = rawData.Value<int>("CardItemTid");
            mLevel = rawData.Value<int>("Level");
            // Must run after both CardItemTid and Level are assigned, or the id is built from
            // stale values.
            mId = GenId(this.CardItemTid, this.Level);

            // Appends to the list, so the array must be present; an empty array leaves no open ids
            // for that level.
            foreach (var item in rawData.Value<JArray>("OpenCabaIds"))
            {
                int cId = item.Value<int>();
                this.mOpenCabaIds.Add(cId);
            }
        }
    }
}
