/*
 * Config for consumable cards: it sets the entity class name and, after the base card fields are
 * read, prefixes the icon path with a folder.
 */
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic
{
    public class ComsumeCardItemInfo : CardItemInfo
    {
        public ComsumeCardItemInfo() : base()
        {
            mClassName = "ComsumeCardItemEntity";
        }

        public override void Deserialize(JObject rawData)
        {
            base.Deserialize(rawData);
            // Example: an icon value of "A1" becomes "ComsumeCards/A1".
            mIcon = string.Format("ComsumeCards/{0}", this.mIcon);
        }

    }
}
