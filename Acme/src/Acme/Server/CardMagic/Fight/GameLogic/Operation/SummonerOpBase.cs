/*
 * Base for summoner-owned operations. The op's game is always the summoner's game at construction
 * time.
 */
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public abstract class SummonerOpBase : OpBase
    {
        protected SummonerEntity mSummoner = null;

        public SummonerOpBase(SummonerEntity summoner)
            : base(summoner.Game)
        {
            mSummoner = summoner;
        }

        public SummonerEntity Summoner
        {
            get { return mSummoner; }
        }
    }
}
