/*
 * Card entity for consume cards. After the base constructor builds the item at its level, the
 * constructor looks up and keeps the consume-card level config for that tid and level.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;
using Acme.Server.Common;

namespace Acme.Server.CardMagic.Fight.Blocks
{
    public class ComsumeCardEntity : CardBaseEntity
    {
        protected ComsumeCardLvInfo mLvInfo;
        public ComsumeCardEntity(int autoId, ComsumeCardItemInfo info, int level)
            : base(autoId, info, level)
        {
            mLvInfo = Singleton<ComsumeCardLvCfgCollection>.Instance.GetLvInfo(Info.Tid, Lv);

        }
        public ComsumeCardLvInfo LvInfo
        {
            get
            {
                return mLvInfo;
            }
        }
    }
}
