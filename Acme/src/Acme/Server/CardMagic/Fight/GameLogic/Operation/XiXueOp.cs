using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.Common;
using Acme.Svc;
using UnityEngine;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    /// <summary>
    /// When run, raises the XiXue event from the source character to this op's character. It is
    /// skipped if that character has died.
    /// </summary>
    public class XiXueOp : ChaOpBase
    {
        ChaEntity mFromCha = null;

        public XiXueOp(ChaEntity cha, ChaEntity fromCha)
            : base(cha)
        {
            mFromCha = fromCha;
        }

        public override void Run()
        {
            Singleton<FightSvc>.Instance.RaiseXiXueEvent(mFromCha, mCha);
        }

    }
}
