/*
 * Loads FuncOpenCfg and adds two lookups beside the id table. One is a Title index built once,
 * right after loading. The other is a linear scan that returns a new list of rows whose NeedLevel
 * equals the given level exactly.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;


namespace Acme.Configs.CardMagic.Mgr
{
	public class FuncOpenCfgCollection : CfgCollectionBase<FuncOpenCfgCollection, FuncOpenInfo>
	{
		private Dictionary<string, FuncOpenInfo> mTitleDataMap = new Dictionary<string, FuncOpenInfo>();

		public override void LoadCollection(CfgRepo repo)
		{
			LoadCollection(repo, "FuncOpenCfg");
			foreach (var item in mDataMap) {
				// Dictionary.Add throws ArgumentException if two rows share a Title, so titles
				// must be unique.
				mTitleDataMap.Add (item.Value.Title, item.Value);
			}
		}

		public FuncOpenInfo GetInfoByTitle(string title)
		{
			if (mTitleDataMap.ContainsKey (title)) {
				return mTitleDataMap [title];
			} else {
				return null;
			}
		}

		public List<FuncOpenInfo> GetFuncOpenInfoListByLevel(int lv)
		{
			var result = new List<FuncOpenInfo> ();
			foreach (var item in mDataMap) {
				if (item.Value.NeedLevel == lv) {
					result.Add (item.Value);
				}
			}
			return result;
		}
	}
}
