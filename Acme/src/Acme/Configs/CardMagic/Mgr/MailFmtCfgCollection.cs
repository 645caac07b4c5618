/*
 * Loads MailFmtCfg and indexes its rows by FmtKey, so a mail format is fetched by name, with null
 * returned when no row has that key.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic.Mgr
{
	public class MailFmtCfgCollection : CfgCollectionBase<MailFmtCfgCollection, MailFmtInfo>
	{
		private Dictionary<string, MailFmtInfo> mKeyInfoMap = new Dictionary<string, MailFmtInfo>();

		public override void LoadCollection(CfgRepo repo)
		{
			base.LoadCollection(repo, "MailFmtCfg");
			foreach (var info in mDataMap) {
				var rawInfo = info.Value;
				// Two rows with the same FmtKey make Dictionary.Add throw.
				mKeyInfoMap.Add (rawInfo.FmtKey, rawInfo);
			}
		}

		public MailFmtInfo GetInfoByKey(string key)
		{
			MailFmtInfo info = null;
			mKeyInfoMap.TryGetValue (key, out info);
			return info;
		}
	}
}
