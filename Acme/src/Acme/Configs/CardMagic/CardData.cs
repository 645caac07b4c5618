/*
 * Describes one card read from a JSON row: its template id, its level and a list of cabala
 * entries, each parsed into a CabaData by that type's JObject constructor. Deserialize is the only
 * path that fills the fields, and the list grows as the nested array is walked.
 */
using System;
using System.Collections.Generic;
using Acme.Server.CardMagic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;
using Acme.Server.Common;

namespace Acme.Configs.CardMagic
{
    public class CardData : IJsonValueSerializable
    {

        int mCardTid;
        int mCardLevel = 1;
        List<CabaData> mCabaDataList = new List<CabaData>();

        public CardData()
        {

        }
        public CardData(JObject rawData)
        {
            Deserialize(rawData);
        }

        #region ///////////////////////////////属性

        public int CardTid
        {
            get
            {
                return mCardTid;
            }
        }
        public int CardLevel
        {
            get
            {
                return mCardLevel;
            }
        }
        public List<CabaData> CabaDataList
        {
            get
            {
                return mCabaDataList;
            }
        }
        #endregion

        public void Deserialize(JObject rawData)
        {
            /////////////////////以下等号右边是模板字段名，要和配表的标题要一一对应

            mCardTid = ((JToken)rawData["CardTid"]).Value<string>().ParseToInt32();
            mCardLevel = ((JToken)rawData["CardLevel"]).Value<int>();

            // The cabala array is fetched with null as the fallback; when it comes back null the
            // list stays empty. Each element must be a JSON object, because the loop below casts
            // it to JObject.
            var jArrayCaba = rawData.GetValue<JArray>("CabaDataList", null);
            if (jArrayCaba != null)
            {
                foreach (JObject jObjCaba in jArrayCaba)
                {
                    mCabaDataList.Add(new CabaData(jObjCaba));
                }
            }

            /////////////////////
        }
        public JObject Serialize()
        {
            throw new NotImplementedException();
        }
    }
}
