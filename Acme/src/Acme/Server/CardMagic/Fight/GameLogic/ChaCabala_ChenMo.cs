/*
 * Cabala whose Run queues a trigger notification. It then queues, for each opposing character not
 * at B_C, a gain of a level-0 ChaBuf_ChenMo buff built from this cabala's ref data.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using System.Collections.Generic;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class ChaCabala_ChenMo : ChaCabalaBase
    {
        private List<EChaPos> mAttPosList;
        public ChaCabala_ChenMo(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
            mAttPosList = new List<EChaPos>() { EChaPos.F_L, EChaPos.F_C, EChaPos.F_R, EChaPos.B_L, EChaPos.B_R };
        }

        public override void Run(CtxBase ctx)
        {
            Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this, 0f));

            SummonerEntity oppSummoner = Game.GetOppSummoner(Summoner);
            // The filter excludes only B_C, so characters at every other position are included.
            List<ChaEntity> oppMemberList = oppSummoner.GetChaList((x) => { return x.ChaPos != EChaPos.B_C; });
            foreach (ChaEntity m in oppMemberList)
            {
                // A new CabalaRefData is built for each target, so each gained buff gets its own
                // ref data object carrying the ChenMo buff ID.
                CabalaRefData newRefInfo = new CabalaRefData(CabalaRef);
                newRefInfo.SetCabaIdAndLv(ChaBuf_ChenMo.ID, 0);
                Game.CacheOp(new ChaGainCabalaOp(m, newRefInfo, string.Empty));
            }
        }
    }
}
