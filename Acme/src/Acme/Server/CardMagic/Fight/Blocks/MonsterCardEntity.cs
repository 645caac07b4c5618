/*
 * Card entity for monster cards. After the base constructor builds the item at its level, the
 * constructor looks up and keeps the monster-card level config for that tid and level.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;
using Acme.Server.Common;

namespace Acme.Server.CardMagic.Fight.Blocks
{
    public class MonsterCardEntity : CardBaseEntity
    {
        protected MonsterCardLvInfo mLvInfo;

        public MonsterCardEntity(int autoId, MonsterCardItemInfo info, int level)
            : base(autoId, info, level)
        {
            mLvInfo = Singleton<MonsterCardLvCfgCollection>.Instance.GetLvInfo(Info.Tid, Lv);

        }
        public MonsterCardLvInfo LvInfo
        {
            get
            {
                return mLvInfo;
            }
        }
    }
}
