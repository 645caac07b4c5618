/*
 * Queues a trigger notice and reads the "Val" parameter's total as an int. Then, for each
 * character of the opposing summoner, it queues an hp change of minus that value followed by a die
 * check.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using Acme.Configs.CardMagic;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class KingCabala_QuanTiShangHai : ChaCabalaBase
    {
        public KingCabala_QuanTiShangHai(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }
        public override void Run(CtxBase ctx)
        {
            Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this));
            int changeVal = (int)CabalaRef.GetPara("Val").GetTotalVal();
            var oppSummoner = Game.GetOppSummoner(Summoner);
            var chaList = oppSummoner.GetChaList();
            foreach (var elem in chaList)
            {
                // The value is negated so that ChangeChaHpOp lowers hp. A Val of 30 gives a change
                // of -30 to every opposing character.
                int val = -changeVal;

                Game.CacheOp(new ChangeChaHpOp(elem, val, this.GetType().Name));
                Game.CacheOp(new CheckDieOp(elem, new Ctx_Att()));
            }

        }
    }
}
