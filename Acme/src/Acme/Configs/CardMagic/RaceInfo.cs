/*
 * Holds one row of the race table: the race id as an ERace, an icon, a name and a description,
 * each read from the JSON field of the same name. GetId returns the enum as its integer value, so
 * rows are keyed by the race number.
 */
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic
{
	public  class RaceInfo : InfoBase
	{
		public RaceInfo()
		{
		}
		private ERace mId;
		public ERace Id
		{
			get{ return mId;}
		}
		private string mIcon = string.Empty;
		public string Icon
		{
			get{ return mIcon;}
		}
		private string mName = string.Empty;
		public string Name
		{
			get{ return mName;}
		}
		private string mDesc = string.Empty;
		public string Desc
		{
			get{ return mDesc;}
		}
		/// <summary>
		/// 获取 语言版本
		/// </summary>
		public string GetName(string langCode)
		{
			return mName;
		}
		public string GetDesc(string langCode)
		{
			return mDesc;
		}

		public override int GetId ()
		{
			return (int)mId;
		}

		public  override void Deserialize(JObject rawData)
		{
			// Id is read as an int and cast to ERace; a number with no named member is still
			// stored as it is.
			mId = (ERace)rawData["Id"].Value<int>();
			mIcon = rawData["Icon"].Value<string>();
			mName = rawData["Name"].Value<string>();
			mDesc = rawData["Desc"].Value<string>();
		}
	}
}
