/*
 * Loads the RaceCfg table, with no lookups beyond the base class.
 */
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic.Mgr
{
	public class RaceCfgCollection : CfgCollectionBase<RaceCfgCollection, RaceInfo>
	{
		public override void LoadCollection(CfgRepo repo)
		{
			LoadCollection(repo, "RaceCfg");
		}
	}
}
