/*
 * Caches a death for a character whose HP is 0 or less and fires the attacker's ChaKilled cabalas
 * if the context names one.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Configs.CardMagic;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class CheckDieOp : ChaOpBase
    {
        protected Ctx_Att mAttCtx;

        public CheckDieOp(ChaEntity cha, Ctx_Att attCtx)
            : base(cha)
        {
            mAttCtx = attCtx;
        }

        public override void Run()
        {
            // HP is read when the op runs, so HP changes that ran earlier in the looper count. A
            // live character gets nothing.
            if (Cha.Hp <= 0)
            {
                Game.CacheOp(new ChaDieOp(Cha, string.Empty));
                if (mAttCtx != null && mAttCtx.Atter != null)
                {
                    mAttCtx.Atter.CacheCabalas((int)CabalaTriggerCastPoint.ChaKilled, mAttCtx);
                }
            }
        }
    }
}
