/*
 * Wraps card compose, decompose, upgrade and cabala upgrade as request/reply pairs over the shared
 * socket service. Init registers one handler per server reply command. Each Req method builds a
 * request message and sends it without waiting. The reply arrives later at the matching Resp
 * handler, which reports errors to SysEventSvc and raises a public event for subscribers.
 * CardFilterChangedEvent is purely local and sends nothing over the network.
 */
using System;
using Acme.Client.Net;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;

namespace Acme.Svc
{
    public class CardSvc : SvcBase<CardSvc>
    {
        public CardSvc()
        {
            
        }

        public override void Init()
        {
            
            // Each registration pairs a server-to-client command id with its handler; replies are
            // only routed here once Init has run.
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Card_CompCard>(CMD_Card.CMD_SC_Card_CompCard,
                RespCompCard));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Card_DecompCard>(CMD_Card.CMD_SC_Card_DecompCard,
                RespDecompCard));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Card_UpgradeCard>(CMD_Card.CMD_SC_Card_UpgradeCard,
                RespUpgradeCard));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Card_UpgradeCabala>(CMD_Card.CMD_SC_Card_UpgradeCabala,
                RespUpgradeCabala));
        }

        public override void Sweep()
        {
            base.Sweep();
        }

        /// <summary>
        /// Only successful compose replies reach subscribers, because RespCompCard returns early on
        /// error.
        /// </summary>
        public event Action<SC_Card_CompCard> CompCardEvent;

        private void RaiseCompMonsterCardEvent(SC_Card_CompCard pb)
        {
            // With no subscribers the event field is null, and invoking it would throw a
            // NullReferenceException.
            if (CompCardEvent != null)
                CompCardEvent(pb);
        }

        /// <summary>
        /// Compose sends an int CardTid, while decompose and upgrade send a long CardEid.
        /// </summary>
        public void ReqCompCard(int cardTid)
        {
            var pb = new CS_Card_CompCard()
            {
                CardTid = cardTid,
            };
            // The result comes back asynchronously through RespCompCard, not as a return value.
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Card.CMD_CS_Card_CompCard, pb);
        }

        private void RespCompCard(SocketSvc socketSvc, string cmdId, SC_Card_CompCard protoData)
        {
            if (!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                //失败，提示
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
                // Returning here keeps failed replies away from CompCardEvent subscribers.
                return;
            }

            RaiseCompMonsterCardEvent(protoData);
        }

        public event Action<SC_Card_DecompCard> DecompCardEvent;

        private void RaiseDecompMonsterCardEvent(SC_Card_DecompCard pb)
        {
            if (DecompCardEvent != null)
                DecompCardEvent(pb);
        }

        public void ReqDecompCard(long cardEid)
        {
            var pb = new CS_Card_DecompCard
            {
                CardEid = cardEid,
            };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Card.CMD_CS_Card_DecompCard, pb);
        }

        private void RespDecompCard(SocketSvc session, string cmdId, SC_Card_DecompCard pb)
        {
            if (!ErrInfo.CheckIsSucc(pb.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(pb.ErrCode);
            }

            // This handler has no return after the error report, so DecompCardEvent fires for
            // failed replies too. Subscribers receive pb with its ErrCode unchanged.
            RaiseDecompMonsterCardEvent(pb);
        }

        public event Action<SC_Card_UpgradeCard> UpgradeCardEvent;

        private void RaiseUpgradeMonsterCardEvent(SC_Card_UpgradeCard pb)
        {
            if (UpgradeCardEvent != null)
                UpgradeCardEvent(pb);
        }

        public void ReqUpgradeCard(long cardEid)
        {
            var pb = new CS_Card_UpgradeCard
            {
                CardEid = cardEid
            };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Card.CMD_CS_Card_UpgradeCard, pb);
        }

        private void RespUpgradeCard(SocketSvc session, string cmdId, SC_Card_UpgradeCard pb)
        {
            if (!ErrInfo.CheckIsSucc(pb.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(pb.ErrCode);
                return;
            }

            RaiseUpgradeMonsterCardEvent(pb);
        }

        public event Action<SC_Card_UpgradeCabala> UpgradeCabalaEvent;

        /// <summary>
        /// SlotId is sent together with the card id in a single message, and the reply is handled
        /// by RespUpgradeCabala.
        /// </summary>
        public void ReqUpgradeCabala(long cardEid, int slotId)
        {
            var pb = new CS_Card_UpgradeCabala()
            {
                CardEid = cardEid,
                SlotId = slotId
            };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Card.CMD_CS_Card_UpgradeCabala, pb);
        }

        /// <summary>
        /// This handler does no error check. Every reply, failed or not, is passed to
        /// UpgradeCabalaEvent as received, and nothing goes to SysEventSvc.
        /// </summary>
        private void RespUpgradeCabala(SocketSvc session, string cmdId, SC_Card_UpgradeCabala pb)
        {
            if (UpgradeCabalaEvent != null)
                UpgradeCabalaEvent(pb);
        }

        public event Action CardFilterChangedEvent;

        /// <summary>
        /// This method is public so any caller can raise the event directly; no server round trip
        /// is involved.
        /// </summary>
        public void RaiseCardFilterChangedEvent()
        {
            if (CardFilterChangedEvent != null)
                CardFilterChangedEvent();
        }
    }
}
