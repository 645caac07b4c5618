/*
 * Holds one achievement row read from a JSON object: its id, category, target count, linked item,
 * texts, display order and award list. The JObject constructor runs Deserialize at once, and GetId
 * exposes Id as the row key.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic
{
    public class AchInfo : InfoBase
    {
        public AchInfo() { }
        public AchInfo(JObject rawData) { Deserialize(rawData); }
        public int Id { get; set; }
        private List<TidCnt> mAwards = new List<TidCnt>();
        public string Cat { get; set; }
        public int RefItemId { get; set; } // 关联物品ID，一般关联一个卡牌。
        public int ToNum { get; set; } // 达成条件的数量
        public string Name { get; set; }
        public string Desc { get; set; }
        public List<TidCnt> Awards { get { return mAwards; } }
        public int Order { get; set; }
        public override int GetId() { return Id; }

        public override void Deserialize(Newtonsoft.Json.Linq.JObject rawData)
        {
            Id = rawData["Id"].Value<int>();
            Cat = rawData["Cat"].Value<string>();
            ToNum = rawData["ToNum"].Value<int>();
            RefItemId = rawData["RefItemId"].Value<int>();
            Name = rawData["Name"].Value<string>();
            Desc = rawData["Desc"].Value<string>();

            var jawards = rawData["Awards"].Value<JArray>();
            // Cleared first so deserializing the same row again does not duplicate awards; each
            // array entry becomes one TidCnt.
            Awards.Clear();
            foreach (var rewd in jawards)
            {
                Awards.Add(new TidCnt(rewd.Value<JObject>()));
            }

            Order = rawData["Order"].Value<int>();
        }
    }
}
