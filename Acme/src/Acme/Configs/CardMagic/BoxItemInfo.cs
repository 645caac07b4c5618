/*
 * Box item config. After the base item fields are read, the drop id comes from ExtraData, and the
 * entity class is named BoxItemEntity.
 */
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic
{
    public class BoxItemInfo : ItemInfo
    {
        /// <summary>
        /// Parsed once, when the type is initialized.
        /// </summary>
        public static int VirtualBoxId_Task = "0x08000600".ParseToInt32();

        public int DropId;
        public BoxItemInfo()
        {
            mClassName = "BoxItemEntity";
        }

        public override void Deserialize(JObject rawData)
        {
            base.Deserialize(rawData);

            this.DropId = this.ExtraData.GetValue<int>("DropId");
        }

    }
}
