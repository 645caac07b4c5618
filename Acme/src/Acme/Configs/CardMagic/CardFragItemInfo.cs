/*
 * Item config for card fragments: it adds the tid of the card it belongs to, read from the row
 * after the base ItemInfo fields.
 */
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic
{
    public class CardFragItemInfo : ItemInfo
    {
        private int mCardTid;
        public int CardTid { get { return mCardTid; } }

        public CardFragItemInfo() : base()
        {

        }

        public override void Deserialize(JObject rawData)
        {
            base.Deserialize(rawData);

            mCardTid = rawData.GetValue<int>("CardTid");
        }
    }
}
