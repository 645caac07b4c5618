/*
 * Loads the CheckinCfg table from the repository as CheckinInfo rows.
 */
using Acme.Server;

namespace Acme.Configs.CardMagic.Mgr
{
    public class CheckinCfgCollection : CfgCollectionBase<CheckinCfgCollection, CheckinInfo>
    {
        public override void LoadCollection(CfgRepo repo)
        {
            base.LoadCollection(repo, "CheckinCfg");
        }
    }
}
