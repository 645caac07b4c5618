/*
 * When run, raises the character's cabala-triggered notification with an optional delay. As a
 * ChaOpBase, it is skipped if the character died before its turn.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.Common;
using UnityEngine;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class Noti_ChaCabalaIsTriggeredOp : ChaOpBase
    {
        ChaCabalaBase mCaba = null;
        float mDelay = 0f;
        
        public Noti_ChaCabalaIsTriggeredOp(ChaEntity cha, ChaCabalaBase caba, float delay = 0f)
            : base(cha)
        {
            mCaba = caba;
            mDelay = delay;
        }

        public override void Run()
        {
            this.mCha.Raise_TriggerCabala(mCaba, mDelay);
        }

    }
}
