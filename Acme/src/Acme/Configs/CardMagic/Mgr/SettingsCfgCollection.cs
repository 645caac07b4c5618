/*
 * Loads SettingsCfg and indexes its rows by Key, so a setting is fetched by name, with null
 * returned when no row has that key.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;


namespace Acme.Configs.CardMagic.Mgr
{
	public class SettingsCfgCollection : CfgCollectionBase<SettingsCfgCollection, SettingsInfo>
	{
		private Dictionary<string, SettingsInfo> mKeyInfoMap = new Dictionary<string, SettingsInfo>();

		public override void LoadCollection(CfgRepo repo)
		{
			LoadCollection(repo, "SettingsCfg");
			foreach (var info in mDataMap) {
				var rawInfo = info.Value;
				// A Key shared by two rows makes Dictionary.Add throw ArgumentException.
				mKeyInfoMap.Add (rawInfo.Key, rawInfo);
			}
		}

		public SettingsInfo GetInfoByKey(string key)
		{
			SettingsInfo info = null;
			mKeyInfoMap.TryGetValue (key, out info);
			return info;
		}
	}
}
