/*
 * Timed buff that, when attached, adds a flat amount from its own Val to the Val parameter of each
 * attack cabala the character holds: sword, bow, magic and Rd. It first sets its expiry from
 * Val_Duration seconds. It then gathers whichever of the four cabalas exist and writes one extra
 * entry into each.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;
using System.Collections.Generic;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class ChaBuf_JiaGong : ChaCabalaBase
    {
        public ChaBuf_JiaGong(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }
        public static int ID { get { return 5000006; } }

        public override void Run(CtxBase ctx)
        {

        }

        public override void OnAddToCha()
        {
            base.OnAddToCha();
            float val = CabalaRef.GetPara("Val").GetTotalVal();

            CabaValOrgExObj duration = CabalaRef.GetPara("Val_Duration");
            SetRemainExpireDuration((int)ChaCabala_Speed.GetSpeedTimeFromSeconds(duration.GetTotalVal()));

            // Missing cabalas are skipped, so a character holding only a bow gets a single entry.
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
                // Every entry uses this buff's AutoId as its source key, with one entry per
                // cabala's own parameter object. Example: Val 5 adds an extra of 5 to both sword
                // and bow Val when both exist. Unlike the percentage buffs, the bonus does not
                // depend on the weapon's current value.
                exSrcVal.Src = this.AutoId.ToString();
                exSrcVal.SetVal(val);
                valObj.SetEx(exSrcVal.Src, exSrcVal);
            }
        }
    }
}
