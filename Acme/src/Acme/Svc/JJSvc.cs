/*
 * Holds the client's JJ data and JJ room state in two entities and relays the matching server
 * messages. Unlike the services that register in Init, the constructor registers all seven reply
 * handlers, so routing starts as soon as the instance exists. Handlers that carry state load it
 * into the entities before raising their events. The events that carry no arguments expect
 * subscribers to read JJData or JJRoom afterwards. The room player list can arrive in several
 * segments and is announced only once the last segment is loaded.
 */
using System;
using System.Collections.Generic;
using Acme.Blocks;
using Acme.Client.Net;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;

namespace Acme.Svc
{
    public class JJSvc : SvcBase<JJSvc>
    {
        JJEntity mJJData = new JJEntity();
        JJRoomEntity mJJRoom = new JJRoomEntity();

        public JJSvc() : base()
        {
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_JJ_SignJJ>(CMD_JJ.CMD_SC_JJ_SignJJ, this.RespSignJJ));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_JJ_GetJJData>(CMD_JJ.CMD_SC_JJ_GetJJData, this.RespGetJJData));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_JJ_Annouce>(CMD_JJ.CMD_SC_JJ_Annouce, this.RespAnnouce));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_JJ_GetJJRoomData>(CMD_JJ.CMD_SC_JJ_GetJJRoomData, this.RespGetJJRoomData));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_JJ_GetJJRoomPlayerList>(CMD_JJ.CMD_SC_JJ_GetJJRoomPlayerList, this.RespGetJJRoomPlayerList));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_JJ_UpdJJRoomPlayer>(CMD_JJ.CMD_SC_JJ_UpdJJRoomPlayer, this.RespUpdJJRoomPlayer));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_JJ_NotiClientEnterJJRoom>(CMD_JJ.CMD_SC_JJ_NotiClientEnterJJRoom, this.RespNotiClientEnterJJRoom));
        }

        /// <summary>
        /// Only JJData is reset; the room entity keeps its players until the next room reply.
        /// </summary>
        public override void Sweep()
        {
            base.Sweep();
            this.mJJData.Sweep();
        }

        public JJEntity JJData { get { return mJJData; } }

        public JJRoomEntity JJRoom { get { return mJJRoom; } }



        //jj报名征召
        public event Action<SC_JJ_SignJJ> SignJJEvent;
        void RaiseSignJJEvent(SC_JJ_SignJJ protoData)
        {
            if (SignJJEvent != null)
                SignJJEvent(protoData);
        }
        public void ReqSignJJ()
        {
            var csData = new CS_JJ_SignJJ();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_JJ.CMD_CS_JJ_SignJJ, csData);
        }
        void RespSignJJ(SocketSvc socketSvc, string cmdId, SC_JJ_SignJJ protoData)
        {
            RaiseSignJJEvent(protoData);
        }



        //获取jj
        public event Action<SC_JJ_GetJJData> GetJJDataEvent;
        void RaiseGetJJDataEvent(SC_JJ_GetJJData protoData)
        {
            if (GetJJDataEvent != null)
                GetJJDataEvent(protoData);
        }

        public void ReqGetJJData()
        {
            var csData = new CS_JJ_GetJJData();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_JJ.CMD_CS_JJ_GetJJData, csData);
        }
        void RespGetJJData(SocketSvc socketSvc, string cmdId, SC_JJ_GetJJData protoData)
        {
            // The reply is deserialized without an ErrCode check, and then the same reply is
            // passed to subscribers.
            mJJData.Deserialize(protoData);
            RaiseGetJJDataEvent(protoData);
        }

        //处理通告
        public event Action<SC_JJ_Annouce> JJAnnouceEvent;
        void RespAnnouce(SocketSvc socketSvc, string cmdId, SC_JJ_Annouce protoData)
        {
            if (JJAnnouceEvent != null)
                this.JJAnnouceEvent(protoData);
        }

        //取得jj房间信息
        public event Action GetJJRoomDataEvent;
        /// <summary>
        /// The event carries no data; subscribers read the freshly deserialized JJRoom.
        /// </summary>
        void RespGetJJRoomData(SocketSvc socketSvc, string cmdId, SC_JJ_GetJJRoomData protoData)
        {
            mJJRoom.Deserialize(protoData);


            if (GetJJRoomDataEvent != null)
                this.GetJJRoomDataEvent();
        }


        //取得jj房间玩家数据
        public event Action GetJJRoomPlayerListEvent;
        void RespGetJJRoomPlayerList(SocketSvc socketSvc, string cmdId, SC_JJ_GetJJRoomPlayerList protoData)
        {
            // An error reply stops processing here: nothing from it is loaded, and it does not
            // raise the completion event.
            if (!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
                return;
            }

            // Each segment is loaded into the room as it arrives. With MaxSeg 3, segments 1 and 2
            // only load, and segment 3 loads and raises the event.
            this.mJJRoom.InitJJPlayer(protoData);

            if (protoData.CurSeg == protoData.MaxSeg)
            {
                if (GetJJRoomPlayerListEvent != null)
                    this.GetJJRoomPlayerListEvent();
            }
        }


        //更新rp
        public event Action<List<string>> UpdJJRoomPlayerEvent;
        /// <summary>
        /// Every player in the reply is updated before the event fires, and the ids are collected
        /// in reply order.
        /// </summary>
        private void RespUpdJJRoomPlayer(SocketSvc socketSvc, string cmdId, SC_JJ_UpdJJRoomPlayer protoData)
        {
            var ids = new List<string>();
            foreach (var ii in protoData.JJPlayerList)
            {
                this.mJJRoom.UpdJJPlayer(ii);
                ids.Add(ii.CommonPlayer.PlayerId);
            }

            if (UpdJJRoomPlayerEvent != null)
                this.UpdJJRoomPlayerEvent(ids);
        }


        //通知客户端就绪
        public event Action NotiClientEnterJJRoomEvent;
        /// <summary>
        /// Works only as a signal: nothing in the reply's content is read.
        /// </summary>
        private void RespNotiClientEnterJJRoom(SocketSvc socketSvc, string cmdId, SC_JJ_NotiClientEnterJJRoom protoData)
        {
            if (NotiClientEnterJJRoomEvent != null)
                this.NotiClientEnterJJRoomEvent();
        }

    }
}
