/*
 * Applies a client's rune-use message. A message whose activation time is already behind the
 * game's speed time forces a resync. Otherwise the rune found by CabaId is activated and the
 * fire-rune event is raised.
 */
using Acme.Protoes;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.Common;
using Acme.Svc;
using System.Text;
using UnityEngine;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class FireRuneOp : SummonerOpBase
    {
        FC_Fight_UseRune mPbData = null;

        public FireRuneOp(SummonerEntity summoner, FC_Fight_UseRune protoData)
            : base(summoner)
        {
            mPbData = protoData;
        }

        public override void Run()
        {
            // An ActiveTime earlier than GSpeedTime means that moment has already been simulated.
            // The op is dropped and NetOverDelay is called instead of applying it late.
            if (mPbData.ActiveTime < this.Game.GSpeedTime)
            {
                string errInfo = "Rune [快了]，客户端跑的太快了，无法同步，进行重新连接。";
                Debug.LogError(errInfo);

                Singleton<FightSvc>.Instance.NetOverDelay();
                return;
            }

            KRuneEntity targetRune = Summoner.GetRuneByCabaId(mPbData.CabaId);
            targetRune.SetActiveAndToCDTime(mPbData.ActiveTime, mPbData.ToCDTime, mPbData.TarChaId);
           
            Singleton<FightSvc>.Instance.RaiseFireRuneEvent(targetRune);
        }

    }
}
