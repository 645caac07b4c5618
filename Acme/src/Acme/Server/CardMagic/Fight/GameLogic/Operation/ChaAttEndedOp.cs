/*
 * Ends an attack by running a death check on the target at once, with the attack context, so the
 * attacker gets its ChaKilled trigger.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Configs.CardMagic;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class ChaAttEndedOp : ChaOpBase
    {
        protected Ctx_Att mAttCtx;

        public ChaAttEndedOp(ChaEntity cha, Ctx_Att attCtx)
            : base(cha)
        {
            mAttCtx = attCtx;
        }

        public override void Run()
        {
            new CheckDieOp(this.mAttCtx.BeAtter,this.mAttCtx).Run();
        }
    }
}
