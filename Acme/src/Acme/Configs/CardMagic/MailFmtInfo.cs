/*
 * Holds one mail format row, keyed by Id, with its format key and content text read from JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic
{
	public class MailFmtInfo : InfoBase
	{
		public MailFmtInfo()
		{
		}

		public MailFmtInfo( JObject rawData )
		{
			Deserialize( rawData );
		}

		#region 自定义 属性
		public int Id
		{
			get;
			set;
		}

		public string FmtKey
		{
			get;
			set;
		}

		public string Content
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
			// No fallbacks are given, so Id, FmtKey and Content must each be present.
			Id = rawData[ "Id" ].Value<int>();
			FmtKey = rawData[ "FmtKey" ].Value<string>();
			Content = rawData[ "Content" ].Value<string>();
		}
		#endregion
	}
}
