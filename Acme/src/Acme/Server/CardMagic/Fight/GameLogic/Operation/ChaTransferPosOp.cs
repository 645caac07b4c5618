/*
 * Applies a requested position transfer. It schedules the move on the character and charges the
 * transfer fee, unless the request's tick is already behind the local clock.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Svc;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class ChaTransferPosOp : ChaOpBase
    {
        public static float CONSUME_FEE = 0;
        FC_Fight_ChaTransferPos mPbData;
        public ChaTransferPosOp(ChaEntity cha, FC_Fight_ChaTransferPos protoData)
            : base(cha)
        {
            mPbData = protoData;
        }

        public override void Run()
        {
            // A transfer stamped earlier than the local tick can no longer happen on time, but one
            // on the same tick still goes ahead. Here the op hands the delay to FightSvc and
            // charges nothing.
            if (mPbData.TransferData.TransferTime < Game.GSpeedTime)
            {
                //不知道什么情况，会导致前台结算不到，导致步数不对，需要重新连接
                string cuoWuStr = "[快了]，客户端跑的太快了，无法同步，进行重新连接。";
                UnityEngine.Debug.LogError(cuoWuStr);
                Singleton<FightSvc>.Instance.NetOverDelay();
                return;
            }
            mCha.SchTransferToPos(mPbData.TransferData);
            // The fee is passed as a negative amount. At the default 0 it changes nothing.
            Summoner.AddFeeVal(-CONSUME_FEE);
        }
    }
}
