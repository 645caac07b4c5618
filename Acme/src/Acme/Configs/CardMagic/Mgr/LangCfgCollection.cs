/*
 * Builds the language table from several files. The LangCfg file lists keys, and each key k names
 * a file LangCfg_k. Every row from those files goes into both the id table and a Key index.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Acme.Server.Common;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic.Mgr
{
	public class LangCfgCollection : CfgCollectionBase<LangCfgCollection, LangInfo>
	{
		private Dictionary<string, LangInfo> mKeyLangDict = new Dictionary<string, LangInfo>();

		public override void LoadCollection(CfgRepo repo)
		{
			// The base single-file load is not used, so the repo is stored here before any ReadCfg
			// call.
			mRepo = repo;
			List<string> cfgFileNameList = GetLangCfgFileNameList ();
			foreach (var cfgFileName in cfgFileNameList) {
				LoadLangCfg (cfgFileName);
			}
		}

		public LangInfo GetLangByKey(string key)
		{
			if (mKeyLangDict.ContainsKey(key)) {
				return mKeyLangDict[key];
			} else {
				return null;
			}
		}

		private List<string> GetLangCfgFileNameList()
		{
			List<string> cfgFileNameList = new List<string> ();
			JArray langList = ReadCfg ("LangCfg");
			foreach (JObject lang in langList) {
				cfgFileNameList.Add("LangCfg_" + lang.GetValue<string>("Key"));
			}
			return cfgFileNameList;
		}

		private void LoadLangCfg(string cfgName)
		{
			var dataList = ReadCfg (cfgName);
			foreach (JObject data in dataList) {
				LangInfo lang = new LangInfo ();
				lang.Deserialize (data);
				mDataMap.Add (lang.Id, lang);
				// A Key repeated within or across files makes Dictionary.Add throw
				// ArgumentException.
				mKeyLangDict.Add (lang.Key, lang);
			}
		}
	}
}
