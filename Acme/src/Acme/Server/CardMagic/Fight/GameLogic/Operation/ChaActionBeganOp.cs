/*
 * Caches the character's ChaActionBegan cabalas with an empty context.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Configs.CardMagic;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class ChaActionBeganOp : ChaOpBase
    {
        public ChaActionBeganOp(ChaEntity cha)
            : base(cha)
        {
        }

        public override void Run()
        {
            CtxBase ctx = new CtxBase();
            Cha.CacheCabalas((int)CabalaTriggerCastPoint.ChaActionBegan, ctx);
        }
    }
}
