/*
 * Buff whose Run cuts a positive defense value in an attack context by ValPer percent; other
 * context types are ignored.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class ChaBuf_ShuiTa : ChaCabalaBase
    {
        public ChaBuf_ShuiTa(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        public static int ID { get { return 3000032; } }

        public override void Run(CtxBase ctx)
        {
            Ctx_Att ctx_Att = ctx as Ctx_Att;
            if (ctx_Att != null)
            {
                if (ctx_Att.DefNum > 0)
                {
                    float valPer = GetTotalVal("ValPer");
                    // Example: DefNum 20 with ValPer 30 becomes 20 * 0.7 = 14. Zero or negative
                    // DefNum is skipped.
                    ctx_Att.DefNum = (int)(ctx_Att.DefNum * ((100 - valPer) / 100));
                }
            }
        }
    }
}
