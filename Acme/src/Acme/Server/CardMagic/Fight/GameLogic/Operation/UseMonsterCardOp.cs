/*
 * Places a monster card from a client message. A message that is too late forces a resync, and an
 * occupied position reschedules this op one speed tick later. Otherwise the card's fee is paid,
 * the card leaves the hand, and a new character built from the message is set at the position.
 */
using Acme.Protoes;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.Common;
using Acme.Svc;
using UnityEngine;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class UseMonsterCardOp : SummonerOpBase
    {
        FC_Fight_UseMonsterCard mPbData = null;

        public UseMonsterCardOp(SummonerEntity summoner, FC_Fight_UseMonsterCard protoData)
            : base(summoner)
        {
            mPbData = protoData;
        }

        public override void Run()
        {
            G_Fight_ChaData chaData = mPbData.ChaData;
            EChaPos chaPos = (EChaPos)mPbData.ChaPos;
            // The card is looked up by the character id before the timing checks, but it is only
            // used on the success path.
            MonsterCardEntity card = Summoner.GetCard<MonsterCardEntity>(chaData.ChaId);


            // This uses the same rule as rune use: BornTime behind GSpeedTime cannot be applied,
            // so NetOverDelay is called instead.
            if (chaData.BornTime < this.Game.GSpeedTime)
            {
                string errInfo = "[快了]，客户端跑的太快了，无法同步，进行重新连接。";
                Debug.LogError(errInfo);

                Singleton<FightSvc>.Instance.NetOverDelay();
                return;
            }


            // A character already at that position means the board is behind the client.
            ChaEntity targetCha = Summoner.GetCha(chaPos, false);
            if (targetCha != null)
            {
                string errInfo = "[慢了]，客户端走的太慢了，将此Op放到Cache里等等";
                Debug.LogError(errInfo);

                // Retried on the next tick; re-queuing in the waiting list would spin this Update.
                Summoner.SchOperation(this, this.Game.GSpeedTime + 1);
                return;
            }

            // The fee is subtracted by adding its negative; for example, a fee of 3 becomes
            // AddFeeVal(-3), before the card is removed.
            Summoner.AddFeeVal(-card.Info.Fee);
            Summoner.RemoveCard(card);

            ChaEntity chaEntity = new ChaEntity(this.Summoner, chaData);
            Summoner.SetChaAtPos(chaPos, chaEntity);
        }

        
    }
}
