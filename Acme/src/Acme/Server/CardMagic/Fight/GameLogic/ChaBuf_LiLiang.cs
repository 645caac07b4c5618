/*
 * Buff that, when attached, expires after the number of rounds read from Val_Round and raises the
 * sword and bow cabala Val by ValPer percent of each one's current total.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;
using System.Collections.Generic;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class ChaBuf_LiLiang : ChaCabalaBase
    {
        public ChaBuf_LiLiang(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }
        public static int ID { get { return 5000012; } }

        public override void Run(CtxBase ctx)
        {

        }

        public override void OnAddToCha()
        {
            base.OnAddToCha();
            float valPer = CabalaRef.GetPara("ValPer").GetTotalVal();

            CabaValOrgExObj duration = CabalaRef.GetPara("Val_Round");
            // Expiry is counted in rounds here rather than converted from seconds as in the
            // duration-based buffs; a fractional round count is truncated.
            SetRemainExpireRound((int)duration.GetTotalVal());

            List<ChaCabalaBase> chaAttCabalaList = new List<ChaCabalaBase>();
            ChaCabala_Sword sword = Cha.GetChaCabala<ChaCabala_Sword>();
            if (sword != null)
            {
                chaAttCabalaList.Add(sword);
            }
            ChaCabala_Bow bow = Cha.GetChaCabala<ChaCabala_Bow>();
            if (bow != null)
            {
                chaAttCabalaList.Add(bow);
            }

            // Each weapon's bonus is computed from its own total. Example: ValPer 20 with a sword
            // at 30 and a bow at 12 gives extras of 6 and 2 (2.4 truncated), both keyed by this
            // buff's AutoId. With neither weapon present, the loop does nothing.
            foreach (ChaCabalaBase attCabala in chaAttCabalaList)
            {
                CabaValOrgExObj valObj = attCabala.CabalaRef.GetPara("Val");
                int val = (int)(valObj.GetTotalVal() * (valPer/100));
                CabaExSrcVal exSrcVal = new CabaExSrcVal();
                exSrcVal.Src = this.AutoId.ToString();
                exSrcVal.SetVal(val);
                valObj.SetEx(exSrcVal.Src, exSrcVal);
            }
        }
    }
}
