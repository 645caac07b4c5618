/*
 * Abstract base for card item configs. Deserialize reads the base ItemInfo fields first and then
 * layers the card fields on top: quality, fee, level cap, race, fragment tid, slot count,
 * composition needs and category. Race, FragItemTid, SlotCnt and Cat use the overload that takes a
 * fallback, so those keys may be missing. CompNeeds must be present.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic
{
    public abstract class CardItemInfo : ItemInfo
    {
        #region Operators

        protected CardItemInfo()
        {

        }

        /// <summary>
        /// Fixed at 2 unless a subclass overrides it.
        /// </summary>
        public virtual int MaxOwnCnt
        {
            get { return 2; }
        }

        #endregion

        #region Tables

        private int mFee;
        public int Fee { get { return mFee; } }

        /// <summary>
        /// Only holds before Deserialize runs, because MaxLv is always overwritten from the row.
        /// </summary>
        private int mMaxLv = 5;
        public int MaxLv { get { return mMaxLv; } }

        private ERace mRace;
        public ERace Race { get { return mRace; } }

        private int mFragItemTid;
        public int FragItemTid { get { return mFragItemTid; } }

        private int mSlotCnt;
        public int SlotCnt
        {
            get { return mSlotCnt; }
        }

        protected List<TidCnt> mCompNeeds = new List<TidCnt>();
        public List<TidCnt> CompNeeds
        {
            get { return mCompNeeds; }
        }

        private E_CardItemCat mCat = E_CardItemCat.Cat_Monster;
        public E_CardItemCat Cat
        {
            get
            {
                return mCat;
            }
        }
        #endregion

        #region Deserialize
        public override void Deserialize(JObject rawData)
        {
            base.Deserialize(rawData);
            // Overwrites the quality field of ItemInfo, so it runs after base.Deserialize.
            mQuality = (EQuality)rawData.GetValue<int>("Quality");
            mFee = rawData.GetValue<int>("Fee");
            mMaxLv = rawData.GetValue<int>("MaxLv");

            mRace = (ERace)rawData.GetValue<int>("Race", 0);
            mFragItemTid = rawData.GetValue<int>("FragItemTid", 0);
            mSlotCnt = rawData.GetValue<int>("SlotCnt", 0);

            // The foreach needs CompNeeds to be an array of objects, and an empty array is fine.
            // Entries are appended to the list, so a second Deserialize call on the same instance
            // adds them again.
            JArray compArr = rawData.Value<JArray>("CompNeeds");
            foreach (var item in compArr)
            {
                this.CompNeeds.Add(new TidCnt(item as JObject));
            }

            // Falls back to Cat_Monster when the row has no Cat.
            mCat = (E_CardItemCat)(rawData.GetValue<int>("Cat", (int)E_CardItemCat.Cat_Monster));
        }
        #endregion
    }
}
