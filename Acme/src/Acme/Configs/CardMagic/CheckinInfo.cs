/*
 * Holds one check-in row, keyed by Id, with its name, description and award list. Deserialize
 * fills it from JSON, either through the JObject constructor or later on an empty instance.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
namespace Acme.Configs.CardMagic
{
    public class CheckinInfo : InfoBase
    {
        public CheckinInfo() { }
        public CheckinInfo(JObject rawData) { Deserialize(rawData); }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
        private List<TidCnt> mAwards = new List<TidCnt>();
        public List<TidCnt> Awards { get { return mAwards; } }

        public override int GetId() { return Id; }
        public override void Deserialize(Newtonsoft.Json.Linq.JObject rawData)
        {
            Id = rawData["Id"].Value<int>();
            Name = rawData["Name"].Value<string>();
            Desc = rawData["Desc"].Value<string>();

            var awards = rawData["Awards"].Value<JArray>();
            // Cleared first so a repeated Deserialize replaces the awards; each entry is filled
            // through TidCnt.Deserialize.
            Awards.Clear();
            foreach (var awgs in awards)
            {
                TidCnt eid = new TidCnt();
                eid.Deserialize(awgs.Value<JObject>());
                Awards.Add(eid);
            }
        }
    }
}
