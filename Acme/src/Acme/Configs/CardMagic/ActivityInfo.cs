/*
 * Holds one activity config row, filled from a JSON object by Deserialize, either at once through
 * the JObject constructor or later on an empty instance. GetId returns ActivityId as the row key,
 * and the two MailFmt fields hold the mail title and content text read as plain strings.
 */
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic
{
    public class ActivityInfo : InfoBase
    {
        public ActivityInfo() { }
        public ActivityInfo(JObject rawData) { Deserialize(rawData); }
        public int ActivityId { get; set; }
        public string ActivityName { get; set; }
        public string Desc { get; set; }
        public string MailFmt_Title { get; set; }
        public string MailFmt_Content { get; set; }

        public override int GetId() { return ActivityId; }
        public override void Deserialize(Newtonsoft.Json.Linq.JObject rawData)
        {
            ActivityId = rawData["ActivityId"].Value<int>();
            ActivityName = rawData["ActivityName"].Value<string>();
            Desc = rawData["Desc"].Value<string>();
            MailFmt_Title = rawData["MailFmt_Title"].Value<string>();
            MailFmt_Content = rawData["MailFmt_Content"].Value<string>();
        }
    }
}
