/*
 * Deals MoFaJianShe damage with no attacker, as an HP loss followed by a death check.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Configs.CardMagic;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class BeAttByMoFaJianSheOp : ChaOpBase
    {
        private int mHurtNum;

        public BeAttByMoFaJianSheOp(ChaEntity cha, int hurtNum)
            : base(cha)
        {
            mHurtNum = hurtNum;
        }

        public override void Run()
        {
            Ctx_Att ctx = new Ctx_Att() { 
                Atter = null, 
                AttType = AttackType.MoFaJianShe,
            };

            // The tag is this class name. The check comes after the HP loss, and because Atter is
            // null it credits no kill.
            Game.CacheOp(
                new ChangeChaHpOp(
                    Cha, -mHurtNum, this.GetType().Name ));

            Game.CacheOp(new CheckDieOp(Cha, ctx));
        }
    }
}
