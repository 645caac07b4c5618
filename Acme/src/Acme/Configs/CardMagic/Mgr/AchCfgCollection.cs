/*
 * Loads the AchCfg table from the repository as AchInfo rows.
 */
using Acme.Server;

namespace Acme.Configs.CardMagic.Mgr
{
    public class AchCfgCollection : CfgCollectionBase<AchCfgCollection, AchInfo>
    {
        public override void LoadCollection(CfgRepo repo)
        {
            base.LoadCollection(repo, "AchCfg");
        }
    }
}
