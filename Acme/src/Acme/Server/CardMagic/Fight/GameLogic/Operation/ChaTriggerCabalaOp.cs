/*
 * Runs one given cabala with the context captured when the op was built.
 */
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class ChaTriggerCabalaOp : ChaOpBase
    {
        ChaCabalaBase mCaba;
        CtxBase mCtx;

        public ChaTriggerCabalaOp(ChaEntity cha, ChaCabalaBase caba, CtxBase ctx)
            : base(cha)
        {
            mCaba = caba;
            mCtx = ctx;
        }

        public override void Run()
        {
            // The cabala runs when the looper reaches this op, not when the op is built.
            mCaba.Run(mCtx);
        }
    }
}
