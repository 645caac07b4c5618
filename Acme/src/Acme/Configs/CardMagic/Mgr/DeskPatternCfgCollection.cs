/*
 * Loads desk pattern rows from the "DeskPatternCfg" file into the base id map, with no lookups
 * beyond the base ones.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic.Mgr
{
	public class DeskPatternCfgCollection : CfgCollectionBase<DeskPatternCfgCollection, DeskPatternInfo>
	{
		public DeskPatternCfgCollection()
		{

		}

		public override void LoadCollection( CfgRepo repo )
		{
			base.LoadCollection( repo, "DeskPatternCfg" );
		}
	}
}
