/*
 * Sacrifices a hand card to change a character's HP. If the target character exists, the card is
 * removed, a delete event is raised, and a ChangeChaHpOp carrying the card's sacrifice HP is
 * queued. Otherwise only a fail event is raised and the card stays in hand.
 */
using Acme.Protoes;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.Common;
using Acme.Svc;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class SacrificeCardOp : SummonerOpBase
    {
        CardBaseEntity mCard = null;
        int mTarChaId = 0;

        public SacrificeCardOp(SummonerEntity summoner, CardBaseEntity card, int tarChaId)
            : base(summoner)
        {
            mCard   = card;
            mTarChaId = tarChaId;
        }

        public override void Run()
        {
            // A null result means no character with that id belongs to this summoner.
            ChaEntity targetCha = mSummoner.GetCha(mTarChaId);
            if (targetCha != null)
            {
                Summoner.RemoveCard(mCard);
                Singleton<FightSvc>.Instance.RaiseDeleteCardEvent(mCard);

                int hp = mCard.GetHp4SacrificeCard();

                // The HP change is queued through the game rather than applied here; this op's
                // type name is passed along with it.
                this.Game.CacheOp(new ChangeChaHpOp(targetCha, hp, this.GetType().Name));
            }
            else
            {
                Singleton<FightSvc>.Instance.RaiseSacrificeCardFailEvent(mCard);
            }
        }
    }
}
