/*
 * Queues a trigger notice, then, for each character of the opposing summoner found through
 * Game.GetOppSummoner, queues a gain of ChaBuf_JianGong.ID at level 0.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using Acme.Configs.CardMagic;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class KingCabala_QuanTiJianGong : ChaCabalaBase
    {
        public KingCabala_QuanTiJianGong(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }
        public override void Run(CtxBase ctx)
        {
            Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this));

            var oppSummoner = Game.GetOppSummoner(Summoner);
            var chaList = oppSummoner.GetChaList();
            foreach (var elem in chaList)
            {
                // A fresh copy is made per character, so each gain op holds its own reference
                // data.
                var caba = new CabalaRefData(CabalaRef);
                caba.SetCabaIdAndLv(ChaBuf_JianGong.ID, 0);
                Game.CacheOp(new ChaGainCabalaOp(elem, caba));
            }
        }
    }
}
