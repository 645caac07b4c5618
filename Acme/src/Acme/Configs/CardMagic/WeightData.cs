/*
 * Holds a weight entry with OneWeight, a count Cnt that defaults to 1 and an IsDecCnt flag that
 * defaults to false, and reads it from and writes it to JSON. Deserialize only overwrites a field
 * when GetValue reports that the key was found, so missing keys keep their defaults. Serialize
 * always writes all three keys.
 */
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;
using Acme.Server.Common;

namespace Acme.Configs.CardMagic
{
    /// <summary>
    /// 权重数据
    /// </summary>
    public class WeightData : IJsonValueSerializable
    {
        public WeightData(JObject rawData)
        {
            Deserialize(rawData);
        }

        public int OneWeight;
        public int Cnt = 1;
        public bool IsDecCnt = false;

        #region IJsonValueSerializable

        public void Deserialize(JObject rawData)
        {
            int cnt;
            // A missing key leaves the default in place. For example, {"OneWeight":5} gives Cnt 1,
            // OneWeight 5 and IsDecCnt false.
            if (rawData.GetValue<int>("Cnt", out cnt))
            {
                this.Cnt = cnt;
            }

            int _oneWeight;
            if (rawData.GetValue<int>("OneWeight", out _oneWeight))
            {
                this.OneWeight = _oneWeight;
            }

            bool _isDecCnt = false;
            if (rawData.GetValue<bool>("IsDecCnt", out _isDecCnt))
            {
                this.IsDecCnt = _isDecCnt;
            }
        }

        public JObject Serialize()
        {
            JObject result = new JObject();
            result["Cnt"] = this.Cnt;
            result["OneWeight"] = this.OneWeight;
            result["IsDecCnt"] = this.IsDecCnt;
            return result;
        }

        #endregion

    }

}
