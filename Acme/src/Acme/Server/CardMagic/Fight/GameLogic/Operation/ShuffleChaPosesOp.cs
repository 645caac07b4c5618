/*
 * Randomly moves a summoner's non-king characters to distinct slots among five fixed positions,
 * drawing from the game's random source. Each move is then applied immediately through
 * ChangeChaPosOp.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using System.Collections.Generic;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class ShuffleChaPosesOp : SummonerOpBase
    {
        /// <summary>
        /// Filled once per instance and consumed by Run, so each op instance can shuffle only once.
        /// </summary>
        List<EChaPos> mToPostList = null;

        public ShuffleChaPosesOp(SummonerEntity summoner)
            : base(summoner)
        {
            List<EChaPos> tarPoses = new List<EChaPos>();
            tarPoses.Add(EChaPos.F_L);
            tarPoses.Add(EChaPos.F_C);
            tarPoses.Add(EChaPos.F_R);
            tarPoses.Add(EChaPos.B_L);
            tarPoses.Add(EChaPos.B_R);

            mToPostList = tarPoses;
        }

        public override void Run()
        {
            List<ChaEntity> chas = Summoner.GetChaList(true);
            // The king is excluded and keeps its position.
            chas.Remove(Summoner.KingCha);

            if (chas.Count == 0)
            {
                return;
            }

            Dictionary<int, EChaPos> infoDict = new Dictionary<int, EChaPos>();
            foreach (ChaEntity targetCha in chas)
            {
                // Next(0, Count*10)/10 yields an index in [0, Count). With 4 slots left, the draw
                // is in 0..39, and a draw of 27 gives index 2.
                int index = this.Game.Rd.Next(0, mToPostList.Count * 10);
                index = index / 10;

                infoDict.Add(targetCha.Id, mToPostList[index]);
                // Removing the used slot keeps positions distinct, which requires at most five
                // non-king characters.
                mToPostList.RemoveAt(index);
            }

            // All slots are chosen before any move runs. The moves run inline rather than being
            // queued, so they finish within this op.
            foreach (ChaEntity targetCha in chas)
            {
                EChaPos targetPos = infoDict[targetCha.Id];
                ChangeChaPosOp op = new ChangeChaPosOp(targetCha, targetPos);
                op.Run();
            }
        }
    }
}
