/*
 * Holds one cabala entry, an id and a level, read from a JSON object; the JObject constructor
 * calls Deserialize, and both values are exposed only through read-only properties.
 */
using System;
using Acme.Server.CardMagic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;
using Acme.Server.Common;

namespace Acme.Configs.CardMagic
{
    public class CabaData : IJsonValueSerializable
    {

        int mCabalaId;
        /// <summary>
        /// Starts at 1, but Deserialize replaces it with the row value, so the default only holds
        /// for objects built with the empty constructor.
        /// </summary>
        int mCabalaLevel = 1;


        public CabaData()
        {

        }
        public CabaData(JObject rawData)
        {
            Deserialize(rawData);
        }

        #region ///////////////////////////////属性

        public int CabalaId
        {
            get
            {
                return mCabalaId;
            }
        }
        public int CabalaLevel
        {
            get
            {
                return mCabalaLevel;
            }
        }
        #endregion

        public void Deserialize(JObject rawData)
        {
            mCabalaId = ((JToken)rawData["CabalaId"]).Value<int>();
            mCabalaLevel = ((JToken)rawData["CabalaLevel"]).Value<int>();
        }
        public JObject Serialize()
        {
            throw new NotImplementedException();
        }
    }
}
