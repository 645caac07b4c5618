/*
 * Buff whose Run raises a positive attack value in an attack context by ValPer percent; other
 * context types pass through untouched.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class ChaBuf_HuoTa : ChaCabalaBase
    {
        public ChaBuf_HuoTa(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        public static int ID { get { return 3000033; } }

        public override void Run(CtxBase ctx)
        {
            Ctx_Att ctx_Att = ctx as Ctx_Att;
            if (ctx_Att != null)
            {
                if (ctx_Att.AttNum > 0)
                {
                    float valPer = GetTotalVal("ValPer");
                    // Example: AttNum 40 with ValPer 25 becomes 40 * 1.25 = 50. Zero or negative
                    // AttNum is left alone.
                    ctx_Att.AttNum = (int)(ctx_Att.AttNum * ((100 + valPer) / 100));
                }
            }
        }
    }
}
