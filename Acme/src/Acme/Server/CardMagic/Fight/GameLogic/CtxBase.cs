/*
 * Context objects passed through fight logic. Ctx_Att carries an attack between two characters,
 * Ctx_KingCabala a target id and Ctx_Cha a single character, and all derive from the empty
 * CtxBase.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;
using System;
using System.Linq;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class CtxBase
    {
        public CtxBase()
        {

        }
        
    }

    public class Ctx_Att : CtxBase
    {
        public ChaEntity Atter;
        public ChaEntity BeAtter;
        public int AttNum;
        public int HurtHpNum;
        public int DefNum;
        public AttackType AttType = AttackType.Sword;
        public bool IsHitted = true;

        public Ctx_Att()
        {

        }
        
        /// <summary>
        /// Damage is attack minus defence, floored at zero: AttNum 12 with DefNum 8 gives 4, and
        /// AttNum 5 with DefNum 8 gives 0.
        /// </summary>
        public int GetHurtNum()
        {
            return Math.Max(0, this.AttNum - this.DefNum);
        }
    }

    public class Ctx_KingCabala : CtxBase
    {
        public int ToTarId;
        
        public Ctx_KingCabala()
        {

        }
    }

    public class Ctx_Cha : CtxBase
    {
        public ChaEntity Cha;

        public Ctx_Cha()
        {

        }
    }
}
