/*
 * Passive cabala with no behavior of its own beyond what ChaPassitiveCabalaBase provides.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class ChaCabala_ChaoFeng: ChaPassitiveCabalaBase
    {
        public ChaCabala_ChaoFeng(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {   
        }
    }
}
