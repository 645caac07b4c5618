/*
 * Sends requests to the server and relays its replies for the YuanZheng feature. Init registers a
 * typed handler on the shared socket service for each of the five server-to-client commands. Each
 * Req method sends an empty client-to-server message for the matching command. When a reply
 * arrives, the matching private Resp handler raises the matching public event. The GetData and
 * GetGateDataList events carry no payload, while the other three pass the received message on.
 * Replies reach these handlers only after Init has registered them.
 */
using UnityEngine;

using Acme.Server.Common;
using Acme.Protoes;
using Acme.Blocks;
using Acme.Client.Net;
using Acme.Client.Core;

namespace Acme.Svc
{
    public class YuanZhengSvc : SvcBase<YuanZhengSvc>
    {
        /// <summary>
        /// Created once with the service and never reassigned in this class, so EVERank always
        /// returns the same object.
        /// </summary>
        private EVERankEntity mEVERank = new EVERankEntity();

        public YuanZhengSvc()
        {

        }

        #region  SvcBase 

        public override void Init()
        {
            // Each Command pairs a server command id with a handler, and its generic argument must
            // match the message type that handler accepts.
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_YuanZheng_GetData>(CMD_YuanZheng.CMD_SC_YuanZheng_GetData, RespGetData));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_YuanZheng_GetGateData>(CMD_YuanZheng.CMD_SC_YuanZheng_GetGateData, RespGetGateData));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_YuanZheng_GetGateDataList>(CMD_YuanZheng.CMD_SC_YuanZheng_GetGateDataList, RespGetGateDataList));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_YuanZheng_PickupAwards>(CMD_YuanZheng.CMD_SC_YuanZheng_PickupAwards, RespPickupAwards));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_YuanZheng_Challenge>(CMD_YuanZheng.CMD_SC_YuanZheng_Challenge, RespChallenge));
        }

        /// <summary>
        /// Only defers to the base cleanup; nothing registered in Init is touched here.
        /// </summary>
        public override void Sweep()
        {
            base.Sweep();
        }

        #endregion

        //远征榜
        public EVERankEntity EVERank { get { return mEVERank; } }

        //获取数据
        public event System.Action GetDataEvent = null;
        /// <summary>
        /// The request is sent with no fields set, and the answer arrives later through RespGetData
        /// rather than as a return value.
        /// </summary>
        public void ReqGetData()
        {
            //请求参数
            var req_data = new CS_YuanZheng_GetData();

            //请求
            NetSvc.SocketSvcInstance.SendProtoData(CMD_YuanZheng.CMD_CS_YuanZheng_GetData, req_data);
        }
        /// <summary>
        /// The received message is not passed on, so subscribers learn only that the reply arrived.
        /// </summary>
        private void RespGetData(SocketSvc session, string cmdId, SC_YuanZheng_GetData pb)
        {
            // Skips raising when nobody has subscribed, because invoking a null delegate would
            // throw.
            if (GetDataEvent != null)
            {
                GetDataEvent();
            }
        }

        //获取当前关卡数据
        public event System.Action<SC_YuanZheng_GetGateData> GetGateDataEvent = null;
        public void ReqGetGateData()
        {
            //请求参数
            var req_data = new CS_YuanZheng_GetGateData();

            //请求
            NetSvc.SocketSvcInstance.SendProtoData(CMD_YuanZheng.CMD_CS_YuanZheng_GetGateData, req_data);
        }
        /// <summary>
        /// Forwards the whole reply, so the subscriber reads the gate data from it directly.
        /// </summary>
        private void RespGetGateData(SocketSvc session, string cmdId, SC_YuanZheng_GetGateData pb)
        {
            if (GetGateDataEvent != null)
            {
                GetGateDataEvent(pb);
            }
        }

        //获取关卡数据列表
        public event System.Action GetGateDataListEvent = null;
        public void ReqGetGateDataList()
        {
            //请求参数
            var req_data = new CS_YuanZheng_GetGateDataList();

            //请求
            NetSvc.SocketSvcInstance.SendProtoData(CMD_YuanZheng.CMD_CS_YuanZheng_GetGateDataList, req_data);
        }
        private void RespGetGateDataList(SocketSvc session, string cmdId, SC_YuanZheng_GetGateDataList pb)
        {
            if (GetGateDataListEvent != null)
            {
                GetGateDataListEvent();
            }
        }

        // 领取奖励
        public event System.Action<SC_YuanZheng_PickupAwards> PickupAwardsEvent = null;
        /// <summary>
        /// Follows the same send-then-wait-for-event pattern as the other senders, with Req at the
        /// end of the name instead of the start.
        /// </summary>
        public void PickupAwardsReq()
        {
            var req_data = new CS_YuanZheng_PickupAwards();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_YuanZheng.CMD_CS_YuanZheng_PickupAwards, req_data);
        }
        private void RespPickupAwards(SocketSvc sess, string cmdId, SC_YuanZheng_PickupAwards pb)
        {
            if (PickupAwardsEvent != null)
            {
                PickupAwardsEvent(pb);
            }
        }

        // 挑战
        public event System.Action<SC_YuanZheng_Challenge> ChallengeEvent = null;
        public void ReqChallenge()
        {
            var req_data = new CS_YuanZheng_Challenge();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_YuanZheng.CMD_CS_YuanZheng_Challenge, req_data);
        }
        /// <summary>
        /// Hands the challenge reply to ChallengeEvent subscribers unchanged.
        /// </summary>
        private void RespChallenge(SocketSvc sess, string cmdId, SC_YuanZheng_Challenge pb)
        {
            if (ChallengeEvent != null)
            {
                ChallengeEvent(pb);
            }
        }
    }
}
