/*
 * Loads the TowerLvCfg table, with no lookups beyond the base class.
 */
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic.Mgr
{
	public class TowerLvCfgCollection : CfgCollectionBase<TowerLvCfgCollection, TowerLvInfo>
	{
		public override void LoadCollection(CfgRepo repo)
		{
			LoadCollection(repo, "TowerLvCfg");
		}
	}
}
