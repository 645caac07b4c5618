/*
 * Loads drop rows from the "DropCfg" file into the base id map; all lookups go through the base
 * class.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic.Mgr
{
	public class DropCfgCollection : CfgCollectionBase<DropCfgCollection, DropInfo>
	{
		public DropCfgCollection()
		{
		}

		public override void LoadCollection( CfgRepo repo )
		{
			base.LoadCollection( repo, "DropCfg" );
		}
	}
}
