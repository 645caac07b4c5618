/*
 * Loads KKAwardCfg, then fills each row's TotalAwards from one shared TCDict that has been fed the
 * Awards of rows 0 through that row.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic.Mgr
{
	public class KKAwardCfgCollection : CfgCollectionBase<KKAwardCfgCollection, KKAwardInfo>
	{
		public override void LoadCollection(CfgRepo repo)
		{
			LoadCollection(repo, "KKAwardCfg");
			int totalAwardLv = mDataMap.Count;
			TCDict tcAwardDict = new TCDict ();
			// Rows are fetched by ids 0 to Count-1, so the ids must form exactly that range.
			for (int lv = 0; lv < totalAwardLv; lv++) {
				KKAwardInfo awardInfo = GetCfgRow (lv);
				tcAwardDict.AddTCList (awardInfo.Awards);
				awardInfo.TotalAwards.AddRange (tcAwardDict.ToTCList ());
			}
		}
	}
}
