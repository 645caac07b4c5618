/*
 * Item config for cabala fragments: it adds one id, CabaId, read from the row after the base
 * ItemInfo fields.
 */
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic
{
    public class CabaFragItemInfo : ItemInfo
    {
        private int mCabaId;
        public int CabaId { get { return mCabaId; } }

        public CabaFragItemInfo()
            : base()
        {

        }

        public override void Deserialize(JObject rawData)
        {
            base.Deserialize(rawData);
            // Read from the top-level row, unlike BoxItemInfo, which reads its DropId from
            // ExtraData.
            mCabaId = rawData.GetValue<int>("CabaId");
        }
    }
}
