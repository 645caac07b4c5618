/*
 * Maps one desk pattern config row to an integer Pattern and a display Name; the pattern number
 * also serves as the row id that GetId returns.
 */
using Acme.Server.CardMagic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;
using Acme.Server.Common;

namespace Acme.Configs.CardMagic
{
    public class DeskPatternInfo : InfoBase
    {
        public DeskPatternInfo()
        {
        }

        public DeskPatternInfo(Newtonsoft.Json.Linq.JObject rawData)
        {
            Deserialize(rawData);
        }

        public int Pattern { get; set; }
        public string Name { get; set; }


        /// <summary>
        /// The pattern number is the key, so two rows with the same Pattern share an id.
        /// </summary>
        public override int GetId()
        {
            return Pattern;
        }

        public override void Deserialize(JObject rawData)
        {
            /////////////////////以下等号右边是模板字段名，要和配表的标题要一一对应
            Pattern = ((JToken)rawData["Pattern"]).Value<int>();
            Name = ((JToken)rawData["Name"]).Value<string>();
            /////////////////////
        }
    }
}
