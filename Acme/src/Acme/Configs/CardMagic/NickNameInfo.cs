/*
 * A nickname row that reads and reports only its Id.
 */
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic
{
	public class NickNameInfo : InfoBase
	{
		public int Id { get; set; }

		public override int GetId ()
		{
			return this.Id;
		}

		public override void Deserialize (JObject rawData)
		{
			this.Id = rawData ["Id"].Value<int> ();
		}
	}
}
