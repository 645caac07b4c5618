/*
 * Binds the shared three-of-a-race buff logic of ChaCabala_FatterBase to the Insect race.
 */
using Acme.Server.Common;
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using Newtonsoft.Json.Linq;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    internal class ChaCabala_Fatter_Insect : ChaCabala_FatterBase
    {
        public ChaCabala_Fatter_Insect(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }

        /// <summary>
        /// A race other than None is what lets the base Run go past its first check.
        /// </summary>
        protected override ERace GeRace()
        {
            return ERace.Insect;
        }
    }
}
