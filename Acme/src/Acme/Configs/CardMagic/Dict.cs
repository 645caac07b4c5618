/*
 * Id/count pairs and the dictionaries that add up counts by id. EidCnt and TidCnt read and write
 * JObject rows. Their Deserialize assigns a field only when the out-overload reports the key was
 * read, so missing keys leave the earlier value in place. TidCnt takes its Tid as a string and
 * parses it, while EidCnt reads Eid directly as long. TCDict and ECDict add counts for repeated
 * ids, so merging several lists collapses duplicates into one summed entry.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Acme.Server.Common;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic
{
    /// <summary>
    /// EidCnt
    /// </summary>
    public class EidCnt
    {
        public long Eid;
        public int Cnt;

        public EidCnt() { }

        /// <summary>
        /// The count is copied as is, and the tid goes through ItemInfo.GetBaseEid to become an
        /// eid.
        /// </summary>
        public EidCnt(TidCnt tc)
        {
            this.Eid = ItemInfo.GetBaseEid(tc.Tid);
            this.Cnt = tc.Cnt;
        }

        /// <summary>
        /// Chains to the empty constructor first, so any key absent from rawData leaves its field
        /// at 0.
        /// </summary>
        public EidCnt(JObject rawData)
            : this()
        {
            this.Deserialize(rawData);
        }

        /// <summary>
        /// Both fields are value types, so the copy shares nothing with the source.
        /// </summary>
        public EidCnt(EidCnt self)
        {
            this.Eid = self.Eid;
            this.Cnt = self.Cnt;
        }

        public virtual void Deserialize(JObject rawData)
        {
            long tmpEid;
            // The field keeps its earlier value when the key can't be read, so a partial row
            // updates only what it holds.
            if (rawData.GetValue<long>("Eid", out tmpEid))
            {
                this.Eid = tmpEid;
            }
            int tmpCnt;
            if (rawData.GetValue<int>("Cnt", out tmpCnt))
            {
                this.Cnt = tmpCnt;
            }
        }

        public virtual JObject Serialize()
        {
            JObject jObj = new JObject();
            jObj["Eid"] = this.Eid;
            jObj["Cnt"] = this.Cnt;
            return jObj;
        }
    }

    /// <summary>
    /// Keeps Tid and Cnt
    /// </summary>
    public class TidCnt
    {
        public int Tid;
        public int Cnt;

        public TidCnt() { }

        public TidCnt(JObject rawData)
            : this()
        {
            this.Deserialize(rawData);
        }

        public TidCnt(TidCnt self)
        {
            this.Tid = self.Tid;
            this.Cnt = self.Cnt;
        }

        /// <summary>
        /// The foreach casts every element to JObject. A non-object element throws
        /// InvalidCastException, and a null array throws. An empty array gives an empty list. Order
        /// is preserved.
        /// </summary>
        public static List<TidCnt> CreateList(JArray rawData)
        {
            List<TidCnt> ret = new List<TidCnt>();
            foreach (JObject item in rawData)
            {
                ret.Add(new TidCnt(item));
            }

            return ret;
        }

        public virtual void Deserialize(JObject rawData)
        {
            string tmpTid;
            // The tid is read as text and then converted with ParseToInt32, so config rows can
            // write tids in the same string form used in CertainItemTid.
            if (rawData.GetValue<string>("Tid", out tmpTid))
            {
                this.Tid = tmpTid.ParseToInt32();
            }
            int tmpCnt;
            if (rawData.GetValue<int>("Cnt", out tmpCnt))
            {
                this.Cnt = tmpCnt;
            }
        }

        public virtual JObject Serialize()
        {
            JObject jObj = new JObject();
            jObj["Tid"] = this.Tid;
            jObj["Cnt"] = this.Cnt;
            return jObj;
        }
    }
    /// <summary>
    /// Map from tid to total count; AddTC adds to an existing entry instead of replacing it.
    /// </summary>
    public class TCDict : Dictionary<int, int>
    {
        public TCDict() { }

        public static TCDict Create(List<TidCnt> tcList)
        {
            TCDict ret = new TCDict();
            ret.AddTCList(tcList);
            return ret;
        }

        /// <summary>
        /// 添加tc
        /// </summary>
        public void AddTC(int tid, int cnt)
        {
            // Example: AddTC(5, 2) then AddTC(5, 3) leaves this[5] == 5. A negative cnt lowers the
            // total.
            if (!this.ContainsKey(tid))
            {
                this.Add(tid, cnt);
            }
            else
            {
                this[tid] += cnt;
            }
        }

        /// <summary>
        /// 添加tc
        /// </summary>
        public void AddTC(TidCnt tc)
        {
            this.AddTC(tc.Tid, tc.Cnt);
        }

        public void AddTCList(List<TidCnt> tcList)
        {
            foreach (TidCnt tc in tcList)
            {
                this.AddTC(tc);
            }
        }

        /// <summary>
        /// Merges another TCDict entry by entry through AddTC; the source dictionary is not
        /// changed.
        /// </summary>
        public void AddECDict(TCDict tcDict)
        {
            foreach (var kvp in tcDict)
            {
                this.AddTC(kvp.Key, kvp.Value);
            }
        }

        /// <summary>
        /// Builds new TidCnt objects in the enumeration order of the dictionary, which the
        /// Dictionary type does not guarantee.
        /// </summary>
        public List<TidCnt> ToTCList()
        {
            List<TidCnt> ret = new List<TidCnt>();
            foreach (var kvp in this)
            {
                ret.Add(new TidCnt() { Tid = kvp.Key, Cnt = kvp.Value });
            }
            return ret;
        }
    }

    /// <summary>
    /// Same adding behaviour as TCDict, keyed by long eid instead of int tid.
    /// </summary>
    public class ECDict : Dictionary<long, int>
    {
        public ECDict() { }

        public static ECDict Create(List<EidCnt> ecList)
        {
            ECDict ret = new ECDict();
            ret.AddECList(ecList);
            return ret;
        }

        /// <summary>
        /// 添加ec
        /// </summary>
        public void AddEC(long eid, int cnt)
        {
            // Example: AddEC(9, 1) twice leaves this[9] == 2.
            if (!this.ContainsKey(eid))
            {
                this.Add(eid, cnt);
            }
            else
            {
                this[eid] += cnt;
            }
        }

        /// <summary>
        /// 添加ec
        /// </summary>
        public void AddEC(EidCnt ec)
        {
            this.AddEC(ec.Eid, ec.Cnt);
        }

        public void AddECList(List<EidCnt> ecList)
        {
            foreach (EidCnt ec in ecList)
            {
                this.AddEC(ec);
            }
        }

        public void AddECDict(ECDict ecDict)
        {
            foreach (var kvp in ecDict)
            {
                this.AddEC(kvp.Key, kvp.Value);
            }
        }

        /// <summary>
        /// Each pair becomes a new EidCnt, so editing the list does not change the dictionary.
        /// </summary>
        public List<EidCnt> ToECList()
        {
            List<EidCnt> ret = new List<EidCnt>();
            foreach (var kvp in this)
            {
                ret.Add(new EidCnt() { Eid = kvp.Key, Cnt = kvp.Value });
            }
            return ret;
        }

    }
}
