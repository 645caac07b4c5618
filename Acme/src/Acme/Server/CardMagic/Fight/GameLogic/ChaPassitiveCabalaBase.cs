/*
 * Base for passive character cabalas. Its Run override does nothing, which satisfies the abstract
 * Run for every subclass.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.Common;
using Acme.Server.Common.Extend;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public abstract class ChaPassitiveCabalaBase : ChaCabalaBase
    {
        public ChaPassitiveCabalaBase(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {

        }

        public override void Run(CtxBase ctx)
        {
           // 目前不处理，只為方便过过程提醒
        }
    }
}
