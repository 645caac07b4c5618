/*
 * Abstract base for config rows. Subclasses supply GetId and override Deserialize, which does
 * nothing here. Serialize returns null unless it is overridden. FillLvXxxMap spreads a per-level
 * JSON array over levels 1 to maxLevel.
 */
using System;
using Acme.Server.Common;
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic
{
    public abstract class InfoBase : IJsonValueSerializable
    {
        #region Operators
        public abstract int GetId();
        protected InfoBase()
        {
        }
        #endregion

        #region Deserialize

        public virtual void Deserialize(JObject rawData)
        {
        }

        public virtual JObject Serialize()
        {
            return null;
        }

        /// <summary>
        /// When the array is shorter than maxLevel, the last value is carried forward. Example:
        /// maxLevel 4 and [10, 20] give cb(1,10), cb(2,20), cb(3,20), cb(4,20). An empty array
        /// passes default(TVal) for every level, and maxLevel below 1 makes no calls.
        /// </summary>
        protected void FillLvXxxMap<TVal>(int maxLevel, JArray arr, Action<int, TVal> cb){
            int arrLen = arr.Count;
            TVal val = default(TVal);
            for (int curLv = 1; curLv <= maxLevel;curLv++ )
            {
                int index = curLv - 1;
                if (index < arrLen)
                    val = arr[index].Value<TVal>();
                cb(curLv, val);
            }
        }
        #endregion
    }
}
