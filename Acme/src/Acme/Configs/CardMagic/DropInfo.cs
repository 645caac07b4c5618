/*
 * Models a drop table read from config and draws weighted random results from it. Deserialize
 * fills two weighted lists, DropElem entries carrying TidCnt values and DropLinkElem entries
 * carrying lists of integer ids, and then caches each list's weight sum. DropSelf draws a value
 * bounded by the item list's total and walks the running sum to pick one entry, building new
 * TidCnt objects from its values. DropSubLinks does the same for the link list, except that when
 * IsRpDrop is set, the caller's value replaces the random draw. The totals are computed only in
 * Deserialize, so lists edited afterwards keep the old totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Server.CardMagic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;
using Acme.Server.Common;

namespace Acme.Configs.CardMagic
{
    /// <summary>
    /// One weighted entry in the item list: Weight is its share of the draw and TCList holds the
    /// TidCnt values it yields.
    /// </summary>
    public class DropElem : IJsonValueSerializable
    {
        List<TidCnt> mTCList = new List<TidCnt>();

        public DropElem(JObject rawData)
        {
            Deserialize(rawData);
        }

        #region ///////////////////////////////属性
        public List<TidCnt> TCList
        {
            get
            {
                return mTCList;
            }
        }

        public int Weight { get; set; }

        #endregion

        public void Deserialize(JObject rawData)
        {
            Weight = ((JToken)rawData["Weight"]).Value<int>();
            // Clearing first lets Deserialize run again on the same instance without duplicating
            // entries.
            TCList.Clear();
            JArray tclist = ((JToken)rawData["TCList"]).Value<JArray>();
            foreach (JToken ctoken in tclist)
            {
                TCList.Add(new TidCnt(((JToken)ctoken).Value<JObject>()));
            }
        }
        public JObject Serialize()
        {
            throw new NotImplementedException();
        }
    }



    /// <summary>
    /// One weighted entry in the link list, yielding a list of integer ids when it is picked.
    /// </summary>
    public class DropLinkElem
    {
        List<int> mLinkIdList = new List<int>();
        public DropLinkElem(JObject rawData)
        {
            Deserialize(rawData);
        }

        #region ///////////////////////////////属性

        public List<int> LinkIdList
        {
            get { return mLinkIdList; }
        }

        public int Weight { get; set; }
        #endregion
        public void Deserialize(JObject rawData)
        {
            Weight = ((JToken)rawData["Weight"]).Value<int>();
            LinkIdList.Clear();
            JArray linklist = ((JToken)rawData["LinkIdList"]).Value<JArray>();
            foreach (JToken tokenid in linklist)
            {
                LinkIdList.Add(((JToken)tokenid).Value<int>());
            }
        }
        public JObject Serialize()
        {
            throw new NotImplementedException();
        }
    }


    public class DropInfo : InfoBase
    {
        //权重总和
        int totalWeight_DropElemList;
        /// <summary>
        /// Sum for the link list, paired with the item-list sum above; both are set by
        /// CalcTotalWeight and CalcTotalLinkDropWeight at the end of Deserialize and bound the
        /// draws in DropSelf and DropSubLinks.
        /// </summary>
        int totalWeight_DropLinkElemList;

        bool mIsRpDrop;
        List<DropElem> mDropElemList = new List<DropElem>();

        List<DropLinkElem> mDropLinkElemList = new List<DropLinkElem>();

        public DropInfo()
        {

        }
        public DropInfo(JObject rawData)
        {
            Deserialize(rawData);
        }

        #region ///////////////////////////////属性
        public int Id { get; set; }

        public List<DropElem> DropElemList
        {
            get
            {
                return mDropElemList;
            }
        }

        public List<DropLinkElem> DropLinkElemList
        {
            get
            {
                return mDropLinkElemList;
            }
        }
        public bool IsRpDrop
        {
            get
            {
                return mIsRpDrop;
            }
        }
        #endregion


        public List<TidCnt> DropSelf()
        {
            List<TidCnt> ret = new List<TidCnt>();
            int rdWeight = RandomInstance.Rd.Next(1, totalWeight_DropElemList + 1);
            DropElem de = SelectDropElem(DropElemList, rdWeight);
            // When no entry is picked, the caller gets an empty list rather than null.
            if (de != null)
            {
                de.TCList.ForEach(_ =>
                {
                    ret.Add(new TidCnt(_));
                });
            }
            return ret;
        }

        public List<int> DropSubLinks(int rpVal)
        {
            List<int> ret = new List<int>();

            int linkval = rpVal;
            if (IsRpDrop)
            {
                // With IsRpDrop, the caller's value, passed through LimitBetween with the bounds 1
                // and the total weight, is used as the draw instead of a random number.
                linkval = rpVal.LimitBetween(1, totalWeight_DropLinkElemList);
            }
            else
            {
                linkval = RandomInstance.Rd.Next(1, totalWeight_DropLinkElemList + 1);
            }
            DropLinkElem de = SelectDropLinkElem(DropLinkElemList, linkval);
            if (de != null)
            {
                de.LinkIdList.ForEach(_ =>
                {
                    ret.Add(_);
                });
            }
            return ret;
        }

        public override int GetId()
        {
            return Id;
        }
        /// <summary>
        /// Walks the list keeping a running weight sum and returns the first entry whose sum
        /// reaches rdWeight. For example, with weights 3, 0 and 7, a draw of 3 returns the first
        /// entry, and a draw of 4 skips the zero-weight entry and returns the third. Returns null
        /// when the draw exceeds the full sum.
        /// </summary>
        DropElem SelectDropElem(List<DropElem> list, int rdWeight)
        {
            int tmpW = 0;
            foreach (DropElem de in list)
            {
                tmpW += de.Weight;
                if (tmpW >= rdWeight)
                {
                    return de;
                }
            }
            return null;
        }
        /// <summary>
        /// Same cumulative walk as SelectDropElem, applied to link entries.
        /// </summary>
        DropLinkElem SelectDropLinkElem(List<DropLinkElem> list, int rdWeight)
        {
            int tmpW = 0;
            foreach (DropLinkElem de in list)
            {
                tmpW += de.Weight;
                if (tmpW >= rdWeight)
                {
                    return de;
                }
            }
            return null;
        }


        void CalcTotalWeight()
        {
            totalWeight_DropElemList = DropElemList.Sum(_ => _.Weight);
        }
        void CalcTotalLinkDropWeight()
        {
            totalWeight_DropLinkElemList = DropLinkElemList.Sum(_ => _.Weight);
        }
        public override void Deserialize(JObject rawData)
        {
            Id = ((JToken)rawData["Id"]).Value<int>();
            // The item list is cleared before refilling, so rerunning Deserialize replaces its
            // contents.
            DropElemList.Clear();
            JArray rewardlist = ((JToken)rawData["DropElemList"]).Value<JArray>();
            foreach (JToken rtoken in rewardlist)
            {
                DropElemList.Add(new DropElem(((JToken)rtoken).Value<JObject>()));
            }
            JArray linklist = ((JToken)rawData["DropLinkElemList"]).Value<JArray>();
            foreach (JToken ltoken in linklist)
            {
                DropLinkElemList.Add(new DropLinkElem(((JToken)ltoken).Value<JObject>()));
            }
            mIsRpDrop = ((JToken)rawData["IsRpDrop"]).Value<bool>();
            // Totals are computed only after both lists are filled, since the draws in DropSelf
            // and DropSubLinks rely on them.
            CalcTotalWeight();
            CalcTotalLinkDropWeight();
        }
        public override JObject Serialize()
        {
            throw new NotImplementedException();
        }
    }
}
