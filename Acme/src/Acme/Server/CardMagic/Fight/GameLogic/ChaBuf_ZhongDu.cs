/*
 * Round-based debuff that raises HP damage from sword and bow attacks by ValPer_Hurt percent. When
 * the debuff is applied again, Overlay passes the new round count to the expiry.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class ChaBuf_ZhongDu : ChaCabalaBase
    {
        public ChaBuf_ZhongDu(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        public override void Run(CtxBase ctx)
        {
            Ctx_Att ctx_Att = ctx as Ctx_Att;
            if (ctx_Att != null)
            {
                if (ctx_Att.AttType == AttackType.Sword || ctx_Att.AttType == AttackType.Bow)
                {
                    float valPer = CabalaRef.GetPara("ValPer_Hurt").GetTotalVal();
                    // Example: HurtHpNum 10 with ValPer_Hurt 50 becomes 15. Other attack types are
                    // unchanged.
                    ctx_Att.HurtHpNum = (int)(ctx_Att.HurtHpNum * ((100 + valPer) / 100));
                }
            }
        }

        public override void OnAddToCha()
        {
            base.OnAddToCha();
            CabaValOrgExObj valObj = CabalaRef.GetPara("Val_Round");
            SetRemainExpireRound((int)valObj.GetTotalVal());
        }

        public override void Overlay(CabalaRefData refInfo, string srcTag)
        {
            base.Overlay(refInfo, srcTag);
            // The round count is read from the incoming refInfo rather than the stored CabalaRef,
            // so the new application's value is the one handed to SetRemainExpireRoundIfLarger.
            CabaValOrgExObj valObj = refInfo.GetPara("Val_Round");
            int val = (int)valObj.GetTotalVal();
            SetRemainExpireRoundIfLarger(val);
        }
    }
}
