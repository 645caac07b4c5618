/*
 * Removes four debuff kinds from a character and always raises the clear-debuff event afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class ClearChaDebuffOp : ChaOpBase
    {
        private List<string> mDebufClassNameList;

        public ClearChaDebuffOp(ChaEntity cha)
            : base(cha)
        { 
            // Debuffs are matched by exact runtime class name, so types whose names differ from
            // these four stay in place.
            mDebufClassNameList = new List<string> { 
                typeof(ChaBuf_WenYi).Name,
                typeof(ChaBuf_ZhongDu).Name,
                typeof(ChaBuf_YunXuan).Name,
                typeof(ChaBuf_ChenMo).Name,
            };
        }

        public override void Run()
        {
            List<ChaCabalaBase> debuffList = mCha.GetCabalaList(x => mDebufClassNameList.Contains(x.GetType().Name));
            // The lose op runs at once and only when something matched. The clear-debuff event
            // still fires when nothing was removed.
            if (debuffList.Count > 0) {
                new ChaLoseCabalaListOp(Cha, debuffList).Run(); 
            }
            Noti();
        }

        public void Noti() {
            Cha.RaiseClearDebuffCabalasEvent();
        }
    }
}
