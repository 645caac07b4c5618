/*
 * Holds one key/value config row whose value is stored as text and converted during Deserialize by
 * ParseToT, using the row's ValTypeName lowercased and trimmed.
 */
using System;
using Acme.Server.CardMagic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;
using Acme.Server.Common;

namespace Acme.Configs.CardMagic
{
    public class GlobalInfo : InfoBase
    {
        public GlobalInfo()
        {
        }
        public GlobalInfo(JObject rawData)
        {
            Deserialize(rawData);
        }

        public int Id { get; set; }
        public string Key { get; set; }
        public object Val { get; set; }
        public string Desc { get; set; }
        public string ValTypeName { get; set; }


        /// <summary>
        /// A plain cast of the stored object: T must match the runtime type of Val, for example int
        /// when ParseToT produced an int, or the cast throws InvalidCastException.
        /// </summary>
        public T GetVal<T>()
        {
            return (T)Val;
        }
        public override int GetId()
        {
            return Id;
        }

        public override void Deserialize(JObject rawData)
        {
            /////////////////////以下等号右边是模板字段名，要和配表的标题要一一对应
            Id = ((JToken)rawData["Id"]).Value<int>();
            Key = ((JToken)rawData["Key"]).Value<string>();
            Desc = ((JToken)rawData["Desc"]).Value<string>();
            ValTypeName = ((JToken)rawData["ValTypeName"]).Value<string>();
            string strval = ((JToken)rawData["Val"]).Value<string>();
            // ValTypeName is read before Val because it selects the conversion.
            Val = strval.ParseToT(ValTypeName.ToLower().Trim());
            /////////////////////
        }
    }
}
