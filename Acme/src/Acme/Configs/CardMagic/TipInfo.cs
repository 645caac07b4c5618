/*
 * Holds one row of the tip table: an id, a category number and the tip text, all read from
 * required JSON fields. GetId returns the id as the row key.
 */
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic
{
	/// <summary>
	/// 提示表 对应 TipCfg.json
	/// </summary>
	public class TipInfo : InfoBase
	{
		public TipInfo()
		{
		}
		private int mId;
		public int Id
		{
			get{ return mId;}
		}
		private int mCat;
		public int Cat
		{
			get{ return mCat;}
		}
		private string mContent = string.Empty;
		public string Content
		{
			get{ return mContent;}
		}
        /// <summary>
        /// 获取 
        /// </summary>
        public string GetContent(string langCode)
		{
			return mContent;
		}

		public override int GetId ()
		{
			return mId;
		}

		public override void Deserialize (JObject rawData)
		{
			mId = rawData["Id"].Value<int>();
			mCat = rawData["Cat"].Value<int>();
			mContent = rawData["Content"].Value<string>();
		}

	}
}
