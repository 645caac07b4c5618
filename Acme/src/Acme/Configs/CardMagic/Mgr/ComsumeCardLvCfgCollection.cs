/*
 * Collection of consumable-card level rows, loaded from the ComsumeCardLvCfg table and looked up
 * by (tid, level).
 */
namespace Acme.Configs.CardMagic.Mgr
{
    public class ComsumeCardLvCfgCollection : CfgCollectionBase<ComsumeCardLvCfgCollection, ComsumeCardLvInfo>
    {
        public ComsumeCardLvCfgCollection() : base()
        {
        }

        public override void LoadCollection(CfgRepo repo)
        {
            base.LoadCollection(repo, "ComsumeCardLvCfg");
        }

        /// <summary>
        /// Builds the key with the same tid + level formula the rows use for GetId; a missing row
        /// comes back from GetCfgRow.
        /// </summary>
        public ComsumeCardLvInfo GetLvInfo(int tid, int level)
        {
            return this.GetCfgRow(ComsumeCardLvInfo.GenId(tid, level));
        }
    }
}
