/*
 * Loads the ActivityCfg table from the repository as ActivityInfo rows through the shared base
 * loader.
 */
using Acme.Server;

namespace Acme.Configs.CardMagic.Mgr
{
    public class ActivityCfgCollection : CfgCollectionBase<ActivityCfgCollection, ActivityInfo>
    {
        public override void LoadCollection(CfgRepo repo)
        {
            base.LoadCollection(repo, "ActivityCfg");
        }
    }
}
