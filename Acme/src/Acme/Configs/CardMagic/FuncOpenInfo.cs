/*
 * Maps one FuncOpen config row, made of an id, a title, content text and a required level, onto
 * properties, with Id returned as the row id.
 */
using Acme.Server.CardMagic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;
using Acme.Server.Common;

namespace Acme.Configs.CardMagic
{
    public class FuncOpenInfo : InfoBase
    {
        public FuncOpenInfo()
        {
        }

        /// <summary>
        /// This constructor fills the properties at once; the empty one leaves them at their
        /// defaults until Deserialize is called.
        /// </summary>
        public FuncOpenInfo(Newtonsoft.Json.Linq.JObject rawData)
        {
            Deserialize(rawData);
        }

        public int Id { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public int NeedLevel { get; set; }


        public override int GetId()
        {
            return Id;
        }

        public override void Deserialize(JObject rawData)
        {
            /////////////////////以下等号右边是模板字段名，要和配表的标题要一一对应
            Id = ((JToken)rawData["Id"]).Value<int>();
            Title = ((JToken)rawData["Title"]).Value<string>();
            Content = ((JToken)rawData["Content"]).Value<string>();
            NeedLevel = ((JToken)rawData["NeedLevel"]).Value<int>();
            /////////////////////
        }
    }
}
