/*
 * Wraps a TCDict of counts keyed by tid, and Get reads one entry from it. Serialize throws
 * NotSupportedException, which is why AmazeMap.Serialize leaves the bag out.
 */
using Acme.Configs.CardMagic;
using Acme.Server.Common;
using Acme.Server.Common.Extend;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Acme.Blocks.Amaze
{
    public class AmazeBag : IJsonValueSerializable
    {
        TCDict mTCDict = new TCDict();


        #region 属性
        public TCDict TCDict
        {
            get { return mTCDict; }
        }

        #endregion


        public AmazeBag()
        {
        }


        /// <summary>
        /// Builds a new TidCnt on each call, with Cnt 0 when the tid is absent, so changing the
        /// result does not write back to the dictionary.
        /// </summary>
        public TidCnt Get(int tid)
        {
            TidCnt tc = new TidCnt() { Tid = tid, Cnt = 0 };
            if (mTCDict.ContainsKey(tid)) tc.Cnt = mTCDict[tid];
            return tc;
        }

        public void Deserialize(JObject rawData)
        {
            if (rawData != null)
            {
            }
        }

        public JObject Serialize()
        {
            throw new NotSupportedException();
        }
    }
}
