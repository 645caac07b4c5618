/*
 * Passive cabala with no behavior of its own beyond what ChaPassitiveCabalaBase provides.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class ChaCabala_BaiCao : ChaPassitiveCabalaBase
    {
        public ChaCabala_BaiCao(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {   
        }
    }
}
