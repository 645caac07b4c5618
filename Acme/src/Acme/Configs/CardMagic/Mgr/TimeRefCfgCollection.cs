/*
 * Loads the TimeRefCfg table, with no lookups beyond the base class.
 */
using Newtonsoft.Json.Linq;


namespace Acme.Configs.CardMagic.Mgr
{
	public class TimeRefCfgCollection : CfgCollectionBase<TimeRefCfgCollection, TimeRefInfo>
	{
		public override void LoadCollection(CfgRepo repo)
		{
			LoadCollection(repo, "TimeRefCfg");
		}
	}
}
