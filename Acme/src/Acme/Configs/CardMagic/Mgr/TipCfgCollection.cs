/*
 * Loads TipCfg, caches its rows as a list once, and returns a random tip, or null when there are
 * none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Acme.Server.Common;

namespace Acme.Configs.CardMagic.Mgr
{
	public class TipCfgCollection : CfgCollectionBase<TipCfgCollection, TipInfo>
	{
		private List<TipInfo> mList = new List<TipInfo>();

		public override void LoadCollection(CfgRepo repo)
		{
			base.LoadCollection(repo, "TipCfg");
			// Cached once here so that GetRdInfo avoids copying the values on each call.
			mList = mDataMap.Values.ToList ();
		}

		public TipInfo GetRdInfo()
		{
			if (mList.Count == 0) {
				return null;
			}
			var rdIdx = RandomInstance.Rd.Next (0, mList.Count);
			return mList [rdIdx];
		}
	}
}
