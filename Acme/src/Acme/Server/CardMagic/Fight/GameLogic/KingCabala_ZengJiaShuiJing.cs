/*
 * Queues a trigger notice, then adds the total of the "Val" parameter directly to its summoner
 * through AddFeeVal, not through a queued op.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using Acme.Configs.CardMagic;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class KingCabala_ZengJiaShuiJing : ChaCabalaBase
    {
        public KingCabala_ZengJiaShuiJing(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }
        public override void Run(CtxBase ctx)
        {
            Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this));

            var val = CabalaRef.GetPara("Val").GetTotalVal();
            Summoner.AddFeeVal(val);
        }
    }
}
