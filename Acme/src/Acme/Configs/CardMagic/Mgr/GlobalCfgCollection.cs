/*
 * Loads GlobalCfg and indexes its rows by their Key string, so callers fetch a global value by
 * name and get null when no row has it.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic.Mgr
{
	public class GlobalCfgCollection : CfgCollectionBase<GlobalCfgCollection, GlobalInfo>
	{
		private Dictionary<string, GlobalInfo> mKeyInfoMap = new Dictionary<string, GlobalInfo>();

		public override void LoadCollection(CfgRepo repo)
		{
			LoadCollection(repo, "GlobalCfg");
			foreach (var info in mDataMap) {
				var rawInfo = info.Value;
				// Duplicate Key values make Dictionary.Add throw ArgumentException during loading.
				mKeyInfoMap.Add (rawInfo.Key, rawInfo);
			}
		}

		public GlobalInfo GetInfoByKey(string key)
		{
			GlobalInfo info = null;
			mKeyInfoMap.TryGetValue (key, out info);
			return info;
		}
	}
}
