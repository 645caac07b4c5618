/*
 * Loads error code rows from the "GameErrCodeCfg" file, whose name differs from the class name,
 * into the base id map.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic.Mgr
{
	public class ErrCodeCfgCollection : CfgCollectionBase<ErrCodeCfgCollection, ErrCodeInfo>
	{
		public ErrCodeCfgCollection()
		{
		}

		public override void LoadCollection( CfgRepo repo )
		{
			base.LoadCollection( repo, "GameErrCodeCfg" );
		}
	}
}
