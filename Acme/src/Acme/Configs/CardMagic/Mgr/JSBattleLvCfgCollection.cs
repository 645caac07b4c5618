/*
 * Loads the JSBattleLvCfg table, with no lookups beyond those of the base class.
 */
using Newtonsoft.Json.Linq;
using Acme.Server.Common;


namespace Acme.Configs.CardMagic.Mgr
{
	public class JSBattleLvCfgCollection : CfgCollectionBase<JSBattleLvCfgCollection, JSBattleLvInfo>
	{
		public override void LoadCollection(CfgRepo repo)
		{
			LoadCollection(repo, "JSBattleLvCfg");
		}
	}
}
