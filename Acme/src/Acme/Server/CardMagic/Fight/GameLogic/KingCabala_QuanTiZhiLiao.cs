/*
 * Queues a trigger notice, then queues a heal for each character of its own summoner, sized as a
 * percent of that character's own max hp.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using Acme.Configs.CardMagic;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class KingCabala_QuanTiZhiLiao : ChaCabalaBase
    {
        public KingCabala_QuanTiZhiLiao(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }
        public override void Run(CtxBase ctx)
        {
            Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this));
            int valPer = (int)CabalaRef.GetPara("ValPer").GetTotalVal();
            var chaList = Summoner.GetChaList();
            foreach (var elem in chaList)
            {
                // The result is truncated. MaxHp 850 with ValPer 15 gives 127.5, which is queued
                // as +127.
                int changeVal = (int)(elem.MaxHp * (valPer / 100.0d));
                Game.CacheOp(new ChangeChaHpOp(elem, changeVal, this.GetType().Name));
            }
        }
    }
}
