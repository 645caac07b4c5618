/*
 * Timed debuff that lowers the character's sword and bow Val by ValPer percent of their current
 * totals. Run does all the work and never reads its context, which lets OnAddToCha call it with
 * null right after attaching.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class ChaBuf_WenYi : ChaCabalaBase
    {
        public ChaBuf_WenYi(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        public override void Run(CtxBase ctx)
        {
            CabaValOrgExObj duration = CabalaRef.GetPara("Val_Duration");
            float valPer = CabalaRef.GetPara("ValPer").GetTotalVal();
            // Expiry is reset from Val_Duration seconds on every Run call, not only on attach.
            SetRemainExpireDuration((int)ChaCabala_Speed.GetSpeedTimeFromSeconds(duration.GetTotalVal()));

            ChaCabala_Sword swordCabala = Cha.GetChaCabala<ChaCabala_Sword>();
            ChaCabala_Bow bowCabala = Cha.GetChaCabala<ChaCabala_Bow>();

            if (swordCabala != null)
            {
                CabaValOrgExObj swordValObj = swordCabala.CabalaRef.GetPara("Val");
                float swordVal = swordValObj.GetTotalVal();
                // Negating before the cast makes truncation go toward zero. Example: a sword at 30
                // with ValPer 25 gives -7.5, stored as -7 and keyed by this buff's AutoId.
                int exVal = (int)(-swordVal * (valPer / 100));
                CabaExSrcVal exSrcVal = new CabaExSrcVal();
                exSrcVal.Src = this.AutoId.ToString();
                exSrcVal.SetVal(exVal);
                swordValObj.SetEx(exSrcVal.Src, exSrcVal);
            }

            if (bowCabala != null)
            {
                CabaValOrgExObj bowValObj = bowCabala.CabalaRef.GetPara("Val");
                float bowVal = bowValObj.GetTotalVal();
                // The bow uses the same formula independently, and either weapon may be missing.
                int exVal = (int)(-bowVal * (valPer / 100));
                CabaExSrcVal exSrcVal = new CabaExSrcVal();
                exSrcVal.Src = this.AutoId.ToString();
                exSrcVal.SetVal(exVal);
                bowValObj.SetEx(exSrcVal.Src, exSrcVal);
            }
        }

        public override void OnAddToCha()
        {
            base.OnAddToCha();
            // Passing null is harmless because Run never reads ctx.
            Run(null);
        }
    }
}
