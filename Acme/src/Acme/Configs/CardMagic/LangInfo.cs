/*
 * Holds one text row whose Id and Key columns are fixed and whose every other column is a language
 * code mapped to text; GetContent reads that map.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic
{
	public class LangInfo : InfoBase
	{
		protected int mId;
		protected string mKey = string.Empty;
		// mLangContentDict[LangCode] = content
		protected Dictionary<string, string> mLangContentDict = new Dictionary<string, string>();
		public LangInfo()
		{
		}

		#region 自定义 属性
		public int Id
		{
			get { return mId; }
		}

		public string Key
		{
			get { return mKey; }
		}

		public Dictionary<string, string> LangContentDict
		{
			get { return mLangContentDict; }
		}

		#endregion

		#region Public Api
		public string GetContent( string langCode )
		{
			if( mLangContentDict.ContainsKey( langCode ) )
			{
				return mLangContentDict[ langCode ];
			}
			// An unknown code gives an empty string, not null, so callers get no text rather than
			// a fallback.
			return string.Empty;
		}
		#endregion

		#region 实现
		public override int GetId()
		{
			return Id;
		}

		public override void Deserialize( JObject rawData )
		{
			mId = rawData[ "Id" ].Value<int>();
			mKey = rawData[ "Key" ].Value<string>().Trim();

			// For example, {"Id":5,"Key":"a","en":"Hi","fr":"Salut"} sets Id to 5 and Key to "a",
			// and leaves en and fr in the dictionary.
			foreach( KeyValuePair<string, JToken> item in rawData )
			{
				if( item.Key == "Id" )
				{
					mId = item.Value.Value<int>();
				}
				else if( item.Key == "Key" )
				{
					mKey = item.Value.Value<string>();
				}
				else
				{
					// The dictionary isn't cleared first, so each instance is deserialized once; a
					// second call would throw on the repeated language keys.
					mLangContentDict.Add( item.Key, item.Value.Value<string>() );
				}
			}
		}
		#endregion
	}
}
