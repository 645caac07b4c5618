/*
 * Carries out a death: marks the character dead, tells each of its cabalas, removes it from its
 * summoner and caches its ChaDied triggers. If too few of its race remain, it strips the KingCha's
 * race buff. It then raises the death event and stops the game if the character stood at B_C.
 */
using System.Collections.Generic;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Configs.CardMagic;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class ChaDieOp : ChaOpBase
    {
        private string mTag = string.Empty;

        public ChaDieOp(ChaEntity cha, string tag = "")
            : base(cha)
        {
            mTag = tag;
        }

        public override void Run()
        {
            Cha.IsDie = true;

            List<ChaCabalaBase> cabaList = Cha.GetCabalaList();
            foreach (var item in cabaList)
            {
                item.OnChaDie();
            }

            Summoner.RemoveCha(Cha); 

            // These triggers are cached only after the character has been removed from its
            // summoner.
            Cha.CacheCabalas((int)CabalaTriggerCastPoint.ChaDied, new CtxBase());

            if (Cha != Summoner.KingCha) {
                //该牌死亡后检测内个族的是否都死亡
                ERace race = Cha.MonsterCard.Info.Race;
                ChaEntity fatter = Summoner.KingCha;
                int raceCardCnt = Summoner.GetChaCnt(race);
                // The count is taken after RemoveCha, so the dead character is not included. For
                // example, a race dropping from three to two loses the KingCha's buff for that
                // race. The removal runs at once rather than being queued.
                if (raceCardCnt < 3) { 
                    int bufId = Acme.Server.CardMagic.Fight.GameLogic.ChaBuf_FatterBase.GetFatterBufId(race);
                    ChaCabalaBase bufCaba = fatter.GetChaCabalaById(bufId);
                    if (bufCaba != null) {
                        new Acme.Server.CardMagic.Fight.GameLogic.Operation.ChaLoseCabalaListOp(fatter, new List<ChaCabalaBase> { bufCaba }).Run();
                    }
                }
            }

            OnAfterDie();
        }

        private void OnAfterDie()
        {
            Summoner.RaiseChaDieEvent(Cha);

            // Game.Stop only requests the stop, and the tick loop completes it.
            if (Cha.ChaPos == EChaPos.B_C)
            {
                this.Game.Stop();
                return;
            }
        }

    }
}
