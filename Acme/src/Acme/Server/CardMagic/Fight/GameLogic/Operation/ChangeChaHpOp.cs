/*
 * Changes a character's HP by an offset and raises an HP event with the change that actually took
 * effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class ChangeChaHpOp : ChaOpBase
    {
        public static List<string> VALID_CURE_CABA_LIST = new List<string> { 
            typeof(ChaCabala_ZhiLiao).Name, typeof(ChaCabala_QuanTiZhiLiao).Name };

        private int mOffset;

        private string mTag = string.Empty;

        public ChangeChaHpOp(ChaEntity cha, int offset, string tag)
            : base(cha)
        {
            // Only healing tagged as ZhiLiao or QuanTiZhiLiao is passed through the target's MuTa
            // buff. This happens when the op is built, so it uses the buff as it is at that
            // moment.
            if (offset > 0 && VALID_CURE_CABA_LIST.Contains(tag)) {
                ChaBuf_MuTa beCureCaba = Cha.GetChaCabala<ChaBuf_MuTa>();
                if (beCureCaba != null) {
                    offset = beCureCaba.GetVal_BeCure(offset);
                }
            }
            mOffset = offset;
            mTag = tag;
        }

        public override void Run()
        {
            int oldHp = Cha.Hp;
            // The result is clamped to 0..MaxHp. With Hp 5 and MaxHp 10, +8 gives 10 and reports
            // +5, and -8 gives 0 and reports -5.
            Cha.Hp = Math.Max(0, Math.Min(Cha.MaxHp, Cha.Hp + mOffset));
            Cha.RaiseHpChangedEvent(Cha.Hp - oldHp, mTag);
        }
    }
}
