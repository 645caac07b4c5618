/*
 * Loads the QualityCfg table, with no lookups beyond those of the base class.
 */
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic.Mgr
{
    public class QualityCfgCollection : CfgCollectionBase<QualityCfgCollection, QualityInfo>
    {
        public override void LoadCollection(CfgRepo repo)
        {
            LoadCollection(repo, "QualityCfg");
        }
    }
}
