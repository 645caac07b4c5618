/*
 * A quest row with an id, name, description, function description and award list. Names and
 * descriptions can be localized through LangCfgCollection by language id, falling back to the raw
 * text.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Acme.Server.Common;
using Acme.Configs.CardMagic.Mgr;

namespace Acme.Configs.CardMagic
{
	public class QuestInfo : InfoBase
	{
		protected int mName_LangId;
		protected int mDesc_LangId;
		public QuestFuncDescription QuestFuncDescription;
		private List<TidCnt> mAwards = new List<TidCnt>();

		public QuestInfo()
		{
			
		}
        public QuestInfo(JObject rawData) : this()
		{
			Deserialize (rawData);
		}

		public int Id {
			get;
			set;
		}

		public string Name {
			get;
			set;
		}

		public string Desc {
			get;
			set;
		}

		public List<TidCnt> Awards {
			get {
				return mAwards;
			}
		}

		public string GetNameByLangCode(string langCode)
		{
			// A language id of 0 means no translation, and a missing LangCfgCollection row also
			// falls back to Name. LangCfgCollection must be loaded before this is used.
			if (mName_LangId != 0) {
				var langInfo = Singleton<LangCfgCollection>.Instance.GetCfgRow (mName_LangId);
				if (langInfo != null) {
					return langInfo.GetContent (langCode);
				}
			}
			return Name;
		}


		public string GetDescByLangCode(string langCode)
		{
			// Uses the same lookup and fallback as for the name, but with Desc_LangId.
			if (mDesc_LangId != 0) {
				var langInfo = Singleton<LangCfgCollection>.Instance.GetCfgRow (mDesc_LangId);
				if (langInfo != null) {
					return langInfo.GetContent (langCode);
				}
			}
			return Desc;
		}

		public override void Deserialize(JObject rawData)
		{
			base.Deserialize(rawData);
			this.Id = rawData.Value<int> ("Id");
			this.Name = rawData.Value<string> ("Name");
			this.Desc = rawData.Value<string> ("Desc");
			// QuestFuncDescription must be an object in the row; its Condis are parsed there.
			this.QuestFuncDescription = new QuestFuncDescription (rawData.Value<JObject> ("QuestFuncDescription"));
			var awardList = rawData["Awards"].Value<JArray> ();
			// Cleared first, so deserializing again replaces the awards rather than appending to
			// them.
			Awards.Clear ();
			foreach (var row in awardList) {
				var award = new TidCnt ();
				award.Deserialize (row.Value<JObject> ());
				Awards.Add (award);
			}
			this.mName_LangId = rawData.Value<int> ("Name_LangId");
			this.mDesc_LangId = rawData.Value<int> ("Desc_LangId");
		}

		public override int GetId()
		{
			return this.Id;
		}
	}
}
