/*
 * Holds a blood or water consumable card item. Its per-level settings are read from
 * ComsumeCardLvCfgCollection by template id and the card's current level.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common;

namespace Acme.Blocks
{
    /// <summary>
    /// 血牌、水牌数据实体
    /// </summary>
    public class ComsumeCardItemEntity : CardItemEntity
    {
        public ComsumeCardItemEntity(ComsumeCardItemInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// Adds nothing beyond the base parsing of the extend data.
        /// </summary>
        public override void SetExtendData(string extendData)
        {
            base.SetExtendData(extendData);
        }

        public ComsumeCardLvInfo GetLvInfo()
        {
            return Singleton<ComsumeCardLvCfgCollection>.Instance.GetLvInfo(mItemInfo.Tid, this.Level);
        }

    }
}
