/*
 * Queues a trigger notice for its character, then, for each character of its own summoner, queues
 * a gain of ChaBuf_JiaGong.ID at level 0. The context argument is unused.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using Acme.Configs.CardMagic;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class KingCabala_QuanTiJiaGong : ChaCabalaBase
    {
        public KingCabala_QuanTiJiaGong(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }
        public override void Run(CtxBase ctx)
        {
            Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this));

            var chaList = Summoner.GetChaList();
            foreach (var elem in chaList)
            {
                // A fresh copy is made per character, so each gain op holds its own reference
                // data.
                var caba = new CabalaRefData(CabalaRef);
                caba.SetCabaIdAndLv(ChaBuf_JiaGong.ID, 0);
                Game.CacheOp(new ChaGainCabalaOp(elem, caba));
            }
        }
    }
}
