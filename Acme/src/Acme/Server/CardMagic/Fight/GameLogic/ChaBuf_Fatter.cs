/*
 * Per-race "fatter" buffs share one base that can scale an attack context's AttNum by the
 * configured ValPer_Att percentage. Two static lookups turn an ERace into the matching subclass's
 * buff ID and into an occasion number, so a caller can pick the buff for a race without naming a
 * subclass. The general Run entry point does nothing here, so the attack bonus applies only when a
 * caller invokes Run_Att directly. Each subclass supplies only its constant ID, and some override
 * Run with an empty body.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public abstract class ChaBuf_FatterBase : ChaCabalaBase
    {
        public ChaBuf_FatterBase(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo) { }

        /// <summary>
        /// Maps a race to the ID of its fatter subclass; any race not listed in the switch falls
        /// through and yields 0.
        /// </summary>
        public static int GetFatterBufId(Acme.Configs.CardMagic.ERace race)
        {
            int bufId = 0;
            switch (race)
            {
                case Acme.Configs.CardMagic.ERace.Mammal:
                    bufId = ChaBuf_Fatter_Mammal.ID;
                    break;
                case Acme.Configs.CardMagic.ERace.Bird:
                    bufId = ChaBuf_Fatter_Bird.ID;
                    break;
                case Acme.Configs.CardMagic.ERace.Fish:
                    bufId = ChaBuf_Fatter_Fish.ID;
                    break;
                case Acme.Configs.CardMagic.ERace.Insect:
                    bufId = ChaBuf_Fatter_Insect.ID;
                    break;
                case Acme.Configs.CardMagic.ERace.Grass:
                    bufId = ChaBuf_Fatter_Grass.ID;
                    break;
            }
            return bufId;
        }

        /// <summary>
        /// Uses the same race order as GetFatterBufId but returns a fixed occasion number per race;
        /// unlisted races also yield 0.
        /// </summary>
        public static int GetFatterOccation(Acme.Configs.CardMagic.ERace race)
        {
            int occation = 0;
            switch (race)
            {
                case Acme.Configs.CardMagic.ERace.Mammal:
                    occation = 571;
                    break;
                case Acme.Configs.CardMagic.ERace.Bird:
                    occation = 572;
                    break;
                case Acme.Configs.CardMagic.ERace.Fish:
                    occation = 573;
                    break;
                case Acme.Configs.CardMagic.ERace.Insect:
                    occation = 574;
                    break;
                case Acme.Configs.CardMagic.ERace.Grass:
                    occation = 575;
                    break;
            }
            return occation;
        }

        /// <summary>
        /// Left empty, so dispatching a generic context through Run changes nothing; the attack
        /// effect lives in Run_Att.
        /// </summary>
        public override void Run(CtxBase ctx)
        {
        }

        public virtual void Run_Att(Ctx_Att ctx)
        {
            float valPer = CabalaRef.GetPara("ValPer_Att").GetTotalVal();
            // valPer is a float, so valPer / 100 gives a fractional factor. Example: AttNum 50
            // with ValPer_Att 20 gives 50 * 1.2 = 60, and AttNum 33 with 10 gives 36.3, which the
            // int cast truncates to 36. A negative ValPer_Att lowers the attack.
            ctx.AttNum = (int)(ctx.AttNum * (1 + valPer / 100));
        }

        public virtual void Run_Hurt(Ctx_Att ctx)
        {
        }
    }

    public class ChaBuf_Fatter_Mammal : ChaBuf_FatterBase
    {
        public ChaBuf_Fatter_Mammal(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo) { }
        public static int ID { get { return 3000019; } }
        public override void Run(CtxBase ctx)
        {
        }
    }

    public class ChaBuf_Fatter_Bird : ChaBuf_FatterBase
    {
        public ChaBuf_Fatter_Bird(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo) { }
        public static int ID { get { return 3000020; } }
    }

    public class ChaBuf_Fatter_Fish : ChaBuf_FatterBase
    {
        public ChaBuf_Fatter_Fish(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo) { }
        public static int ID { get { return 3000021; } }

        public override void Run(CtxBase ctx)
        {
        }
    }

    public class ChaBuf_Fatter_Insect : ChaBuf_FatterBase
    {
        public ChaBuf_Fatter_Insect(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo) { }
        public static int ID { get { return 3000022; } }

        public override void Run(CtxBase ctx)
        {
        }
    }

    public class ChaBuf_Fatter_Grass : ChaBuf_FatterBase
    {
        public ChaBuf_Fatter_Grass(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo) { }
        public static int ID { get { return 3000023; } }

        public override void Run(CtxBase ctx)
        {
        }
    }
}
