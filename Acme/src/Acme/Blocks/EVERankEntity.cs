/*
 * Plain holder of rank state: the last daily award pickup date as a string, and the ranking. Both
 * are public fields set from outside.
 */
using Acme.Server.Common;
using Acme.Svc;
using Acme.Configs.CardMagic.Constant;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;
using Acme.Protoes;


namespace Acme.Blocks
{
    public class EVERankEntity
    {
        // 上次拾取日常排名奖励的日期
        public string LastPickupDailyAwardsDate = string.Empty;

        // 排名
        public int Ranking = 0;

        public EVERankEntity()
        {
        }
    }
}
