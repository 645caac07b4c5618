/*
 * AI for AILevel_Simple and for any unlisted level; inherits the empty Run.
 */
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic.AIs
{
    public class AI_S : AIBase
    {
        public AI_S(SummonerEntity summoner)
            : base(summoner)
        {
        }
    }
}
