/*
 * Timed buff that, when attached, sets its own expiry from Val_Duration seconds and raises the
 * character's bow cabala Val by ValPer_Att percent of that Val's current total.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class ChaBuf_JingGangJianShi : ChaCabalaBase
    {
        public ChaBuf_JingGangJianShi(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo) { }

        public override void Run(CtxBase ctx)
        {
        }

        public override void OnAddToCha()
        {
            base.OnAddToCha();

            CabaValOrgExObj duration = CabalaRef.GetPara("Val_Duration");
            // The duration is converted from seconds through ChaCabala_Speed before it is
            // truncated to int, so the expiry is set even when no bow exists.
            SetRemainExpireDuration((int)ChaCabala_Speed.GetSpeedTimeFromSeconds(duration.GetTotalVal()));

            ChaCabala_Bow bowCabala = Cha.GetChaCabala<ChaCabala_Bow>();
            if (bowCabala != null)
            {
                float valPer = CabalaRef.GetPara("ValPer_Att").GetTotalVal();

                CabaValOrgExObj bowValObj = bowCabala.CabalaRef.GetPara("Val");
                float bowVal = bowValObj.GetTotalVal();
                // Example: a bow total of 18 with ValPer_Att 50 gives 9, and 15 with 30 gives 4.5,
                // truncated to 4. The extra is keyed by this buff's AutoId.
                int exVal = (int)(bowVal * (valPer / 100));
                CabaExSrcVal exSrcVal = new CabaExSrcVal();
                exSrcVal.Src = this.AutoId.ToString();
                exSrcVal.SetVal(exVal);
                bowValObj.SetEx(exSrcVal.Src, exSrcVal);
            }
        }
    }
}
