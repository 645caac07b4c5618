/*
 * Loads arena level rows from "ArenaLvCfg" and finds the level whose cup range holds a given
 * count.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic.Mgr
{
	public class ArenaLvCfgCollection : CfgCollectionBase<ArenaLvCfgCollection, ArenaLvInfo>
	{
		public ArenaLvCfgCollection()
		{

		}

		public override void LoadCollection( CfgRepo repo )
		{
			base.LoadCollection( repo, "ArenaLvCfg" );
		}

		public ArenaLvInfo GetArenaLvInfoByCupCnt( int cupCnt )
		{
			foreach( var item in mDataMap )
			{
				// The range is half-open: with Min 100 and Max 200, a count of 100 matches and 200
				// does not; null comes back when no row matches.
				if( item.Value.CupCnt_Min <= cupCnt
					&& item.Value.CupCnt_Max > cupCnt
					)
				{
					return item.Value;
				}
			}
			return null;
		}
	}
}
