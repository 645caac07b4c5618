/*
 * Queues a trigger notice, then, for each character of its own summoner, queues a gain of
 * ChaCabala_WuWei.ID at level 1, built from a copy of this cabala's reference.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using Acme.Configs.CardMagic;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class KingCabala_WuWei : ChaCabalaBase
    {
        public KingCabala_WuWei(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }
        public override void Run(CtxBase ctx)
        {
            Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this));

            var chaList = Summoner.GetChaList();
            foreach (var elem in chaList)
            {
                var caba = new CabalaRefData(CabalaRef);
                caba.SetCabaIdAndLv(ChaCabala_WuWei.ID, 1);
                Game.CacheOp(new ChaGainCabalaOp(elem, caba));
            }
        }
    }
}
