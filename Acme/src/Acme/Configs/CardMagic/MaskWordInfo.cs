/*
 * Holds one masked-word row, keyed by Id, with the word read from JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic
{
	public class MaskWordInfo : InfoBase
	{
		public MaskWordInfo()
		{

		}

		public MaskWordInfo( JObject rawData )
		{
			Deserialize( rawData );
		}

		#region 自定义 属性

		public int Id
		{
			get;
			set;
		}

		public string Word
		{
			get;
			set;
		}

		#endregion

		#region 实现

		public override int GetId()
		{
			return Id;
		}

		public override void Deserialize( JObject rawData )
		{
			// Both Id and Word are read without fallbacks.
			Id = rawData[ "Id" ].Value<int>();
			Word = rawData[ "Word" ].Value<string>();
		}
		#endregion
	}
}
