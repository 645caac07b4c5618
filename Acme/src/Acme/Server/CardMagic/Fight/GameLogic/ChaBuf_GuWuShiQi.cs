/*
 * Timed buff that, when attached, sets its own expiry from Val_Duration seconds and raises the
 * character's sword cabala Val by ValPer_Att percent of that Val's current total.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class ChaBuf_GuWuShiQi : ChaCabalaBase
    {
        public ChaBuf_GuWuShiQi(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo) { }

        public override void Run(CtxBase ctx)
        {
        }

        public override void OnAddToCha()
        {
            base.OnAddToCha();

            CabaValOrgExObj duration = CabalaRef.GetPara("Val_Duration");
            // Seconds are converted by ChaCabala_Speed.GetSpeedTimeFromSeconds, and the result is
            // truncated to int for the expiry.
            SetRemainExpireDuration((int)ChaCabala_Speed.GetSpeedTimeFromSeconds(duration.GetTotalVal()));

            ChaCabala_Sword swordCabala = Cha.GetChaCabala<ChaCabala_Sword>();
            if (swordCabala != null)
            {
                float valPer = CabalaRef.GetPara("ValPer_Att").GetTotalVal();

                CabaValOrgExObj swordValObj = swordCabala.CabalaRef.GetPara("Val");
                float swordVal = swordValObj.GetTotalVal();
                // Example: a sword total of 25 with ValPer_Att 30 gives 7.5, truncated to 7, and
                // the extra is keyed by this buff's AutoId. Without a sword cabala, only the
                // expiry is set.
                int exVal = (int)(swordVal * (valPer / 100));
                CabaExSrcVal exSrcVal = new CabaExSrcVal();
                exSrcVal.Src = this.AutoId.ToString();
                exSrcVal.SetVal(exVal);
                swordValObj.SetEx(exSrcVal.Src, exSrcVal);
            }
        }
    }
}
