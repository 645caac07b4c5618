/*
 * Starts an attack by filling a shared Ctx_Att and, if the attacker may attack a target, inserting
 * the attacking and attack-ended ops into the looper.
 */
using System.Collections.Generic;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Configs.CardMagic;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class ChaAttBeganOp : ChaOpBase
    {
        protected AttackType mAttType = AttackType.Sword;
        protected ChaEntity mBeAtter;
        protected Ctx_Att mCtx;

        /// <summary>
        /// A context passed in is changed in place: attacker, target, type and amount are
        /// overwritten and IsHitted is reset to true. A null context gets a new one.
        /// </summary>
        public ChaAttBeganOp(ChaEntity cha, ChaEntity beAtter, AttackType attType, int attNum, Ctx_Att ctx = null)
            : base(cha)
        {
            mBeAtter = beAtter;
            mAttType = attType;
            mCtx = ctx;
            if (mCtx == null) {
                mCtx = new Ctx_Att();
            }
            mCtx.Atter = Cha;
            mCtx.BeAtter = beAtter;
            mCtx.AttType = mAttType;
            mCtx.AttNum = attNum;
            mCtx.IsHitted = true;
        }

        public override void Run()
        {
            ChaEntity atter = this.Cha;
            if (!CanBeginAttack()) {
                return;
            }

            ChaEntity def = mBeAtter;
            if (def == null) {
                return;
            }

            // Both ops hold the same mCtx, so the end-of-attack death check sees whatever the
            // attacking stages wrote into it.
            Game.ExeLooper.InsertToCacheOpList(
                new List<OpBase> {
                    new ChaAttingOp(Cha, mCtx), 
                    new ChaAttEndedOp(Cha, mCtx), } );
        }

        /// <summary>
        /// A character with 0 HP is refused only for attack types that come at or before Sword in
        /// AttackType order. Every other case may attack.
        /// </summary>
        protected bool CanBeginAttack() {
            if (Cha.Hp == 0 && mAttType <= AttackType.Sword) {
                return false;
            }
            return true;
        }
    }
}
