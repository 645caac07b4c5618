/*
 * Takes the opposing summoner's max-hp character as the source. If the context's target is alive,
 * it queues a trigger notice and an XiXueOp, then moves ValPer percent of the source's current hp
 * from the source to the target.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using Acme.Configs.CardMagic;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class KingCabala_XueQiFaZe : ChaCabalaBase
    {
        public KingCabala_XueQiFaZe(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }
        public override void Run(CtxBase ctx)
        {
            var oppSummoner = Game.GetOppSummoner(Summoner);
            var oppKing = oppSummoner.GetCha_MaxHp();
            // Nothing is queued, not even the trigger notice, when the opponent has no such
            // character.
            if (oppKing == null)
            {
                return;
            }
            var ctx1 = ctx as Ctx_KingCabala;
            var toCha = Game.GetCha(ctx1.ToTarId);
            if (toCha != null && toCha.Hp > 0)
            {
                Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this));

                var valPer = CabalaRef.GetPara("ValPer").GetTotalVal();
                // The amount is based on current hp and truncated. Hp 300 with ValPer 10 gives 30,
                // so the source loses 30 and the target gains 30.
                var val = (int)(oppKing.Hp * (valPer / 100.0f));
                Game.CacheOp(new XiXueOp(toCha, oppKing));
                Game.CacheOp(new ChangeChaHpOp(oppKing, -val, this.GetType().Name));
                Game.CacheOp(new ChangeChaHpOp(toCha, val, this.GetType().Name));
            }
        }
    }
}
