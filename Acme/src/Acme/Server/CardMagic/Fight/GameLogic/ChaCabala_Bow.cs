/*
 * Bow attack cabala: on each Run it picks a target on the opposing side and queues a bow attack op
 * against it. Targeting first takes the character returned by GetRdChaWithChaoFengSkill. Failing
 * that, it takes the first living character in a position list chosen by the holder's side. A bow
 * in the back row deals half damage unless its holder also has ChaCabala_QuanLiYiFu.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class ChaCabala_Bow : ChaCabalaBase
    {
        /// <summary>
        /// Maps the holder's position to the opponent positions it may hit, in priority order.
        /// Right-side holders search F_R, B_R, F_C, B_C, and left-side holders search F_L, B_L,
        /// F_C, B_C.
        /// </summary>
        private Dictionary<EChaPos, List<EChaPos>> mAttPosDict;
        private List<EChaPos> mHalfAttPosList;

        public ChaCabala_Bow(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
            mAttPosDict = new Dictionary<EChaPos, List<EChaPos>>()
            {
                { EChaPos.F_R, new List<EChaPos>() { EChaPos.F_R, EChaPos.B_R,EChaPos.F_C,EChaPos.B_C} },
                { EChaPos.F_L, new List<EChaPos>() { EChaPos.F_L, EChaPos.B_L,EChaPos.F_C,EChaPos.B_C} },
                { EChaPos.B_L, new List<EChaPos>() { EChaPos.F_L, EChaPos.B_L,EChaPos.F_C,EChaPos.B_C} },
                { EChaPos.B_R, new List<EChaPos>() { EChaPos.F_R, EChaPos.B_R,EChaPos.F_C,EChaPos.B_C} },
            };
            mHalfAttPosList = new List<EChaPos>() { EChaPos.B_L, EChaPos.B_R };
        }

        public override void Run(CtxBase ctx)
        {
            // Holders at positions missing from the table, such as F_C or B_C, never attack.
            if (!mAttPosDict.ContainsKey(Cha.ChaPos))
                return;

            SummonerEntity oppSummoner = Game.GetOppSummoner(Summoner);
            List<EChaPos> foundPosList = mAttPosDict[Cha.ChaPos];
            ChaEntity targetCha = null;

            //check chaofeng skill
            targetCha = oppSummoner.GetRdChaWithChaoFengSkill();
            if (targetCha == null)
            {
                //check default
                foreach (EChaPos p in foundPosList)
                {
                    ChaEntity cha = oppSummoner.GetCha(p, false);
                    // The list is scanned in order, and an empty slot or a zero-HP occupant is
                    // skipped.
                    if (cha != null && cha.Hp > 0)
                    {
                        targetCha = cha;
                        break;
                    }
                }
            }

            int attVal = GetValOfInt("Val");
            bool isHalfAvg = Cha.GetChaCabala<ChaCabala_QuanLiYiFu>() == null;
            if (isHalfAvg && mHalfAttPosList.Contains(Cha.ChaPos))
            {
                // Halving uses integer division with a floor of 1: Val 7 gives 3, and Val 1 gives
                // 0, which is raised to 1.
                attVal = Math.Max(1,attVal/2);
            }

            //attack
            if (targetCha != null)
            {
                // With no target, nothing is queued, so the bow's turn passes without an attack.
                Ctx_Att attCtx = new Ctx_Att();
                Game.CacheOp(new ChaAttBeganOp(Cha, targetCha, AttackType.Bow, attVal, attCtx));
            }
        }
    }
}
