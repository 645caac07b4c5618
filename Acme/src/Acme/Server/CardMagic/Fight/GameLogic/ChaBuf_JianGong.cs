/*
 * Timed buff that, when attached, lowers the Val parameter of each attack cabala the character
 * holds (sword, bow, magic, Rd) by the flat amount in its own Val. It sets its expiry from
 * Val_Duration seconds first, then collects whichever of the four cabalas exist.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;
using System.Collections.Generic;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class ChaBuf_JianGong : ChaCabalaBase
    {
        public ChaBuf_JianGong(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }
        public static int ID { get { return 5000008; } }
        public override void Run(CtxBase ctx)
        {
        }

        public override void OnAddToCha()
        {
            base.OnAddToCha();
            float val = CabalaRef.GetPara("Val").GetTotalVal();

            CabaValOrgExObj duration = CabalaRef.GetPara("Val_Duration");
            SetRemainExpireDuration((int)ChaCabala_Speed.GetSpeedTimeFromSeconds(duration.GetTotalVal()));

            // Only cabalas the character actually has are added, in the order sword, bow, magic,
            // Rd.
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
            ChaCabala_Magic magic = Cha.GetChaCabala<ChaCabala_Magic>();
            if (magic != null)
            {
                chaAttCabalaList.Add(magic);
            }
            ChaCabala_Rd rd = Cha.GetChaCabala<ChaCabala_Rd>();
            if (rd != null)
            {
                chaAttCabalaList.Add(rd);
            }

            foreach (ChaCabalaBase attCabala in chaAttCabalaList)
            {
                CabaValOrgExObj valObj = attCabala.CabalaRef.GetPara("Val");
                CabaExSrcVal exSrcVal = new CabaExSrcVal();
                exSrcVal.Src = this.AutoId.ToString();
                // The amount is negated before it is stored, so Val 5 records an extra of -5 on
                // each collected cabala, keyed by this buff's AutoId. A negative Val in the config
                // would raise attack instead.
                exSrcVal.SetVal(-val);
                valObj.SetEx(exSrcVal.Src, exSrcVal);
            }
        }
    }
}
