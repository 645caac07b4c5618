/*
 * Sets "MonsterCardItemEntity" as the class name for monster card items and otherwise deserializes
 * exactly as its base.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic
{
	public class MonsterCardItemInfo : CardItemInfo
	{
		public MonsterCardItemInfo()
		{
			mClassName = "MonsterCardItemEntity";
		}

		public override void Deserialize( JObject rawData )
		{
			base.Deserialize( rawData );
		}
	}
}
