/*
 * AI for AILevel_Host; it adds nothing, so Run stays the empty base version.
 */
using Acme.Server.CardMagic.Fight.GameLogic.Operation;

namespace Acme.Server.CardMagic.Fight.GameLogic.AIs
{
    public class AI_Hosting : AIBase
    {
        public AI_Hosting(SummonerEntity summoner)
            : base(summoner)
        {
        }
        
    }
}
