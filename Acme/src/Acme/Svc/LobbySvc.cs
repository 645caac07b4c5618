/*
 * Drives lobby entry, exit, desk data and broadcast messages over the shared socket. Each Req
 * method builds a request proto and sends it. The matching Resp callback, registered in the
 * constructor, updates local state where needed and then raises a public event carrying the raw
 * reply. The desk reply fills the cached DeskEntity exposed as Desk, and a successful enter reply
 * moves the player into the InLobby status. A static table also maps monster card quality to a
 * level for card lookups.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;

using Acme.Client.Net;
using Acme.Protoes;
using Acme.Blocks;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using Acme.Configs.CardMagic;

namespace Acme.Svc
{
    public class LobbySvc : SvcBase<LobbySvc>
    {
        //马可升级等级对应颜色
        public static Dictionary<EQuality, int> KK_MONS_LV_DICT = new Dictionary<EQuality, int>()
        {
            { EQuality.Green, 6 },
            { EQuality.Blue, 4 },
            { EQuality.Orange, 2 },
        };

        private DeskEntity mDesk = new DeskEntity();

        public LobbySvc()
        {
            // Registration happens at construction rather than in Init, so the handlers exist as
            // soon as the singleton is created.
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Lobby_EnterLobby>(cmdId: CMD_Lobby.CMD_SC_Lobby_EnterLobby, callback: RespEnterLobby));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Lobby_ExitLobby>(cmdId: CMD_Lobby.CMD_SC_Lobby_ExitLobby, callback: RespExitLobby));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Lobby_GetDeskData>(cmdId: CMD_Lobby.CMD_SC_Lobby_GetDeskData, callback: RespGetDeskData));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Lobby_BroadcastMsg>(cmdId: CMD_Lobby.CMD_SC_Lobby_BroadcastMsg, callback: RespBroadcastMsg));
        }

        /// <summary>
        /// Returns the mapped level only for monster cards whose quality is in KK_MONS_LV_DICT. For
        /// example, a Blue monster card gives 4, while a Blue card of another item type, or a
        /// monster card of an unlisted quality, gives 0.
        /// </summary>
        public static int KK_GetCardLevel(CardItemEntity cardItem)
        {
            int lv = 0;
            CardItemInfo info = cardItem.GetItemInfo<CardItemInfo>();
            if (info.ItemType == ItemType.MonsterCard && KK_MONS_LV_DICT.ContainsKey(info.Quality))
            {
                lv = KK_MONS_LV_DICT[info.Quality];
            }
            return lv;
        }

        public override void Sweep()
        {
            base.Sweep();
            // Base cleanup runs first, then the cached desk is cleared in place.
            mDesk.Sweep();
        }

        public DeskEntity Desk => mDesk;

        public event Action<SC_Lobby_EnterLobby> EnterLobbyEvent;
        private void RaiseEnterLobbyEvent(SC_Lobby_EnterLobby protoData)
        {
            EnterLobbyEvent?.Invoke(protoData);
        }
        public void ReqEnterLobby(Lobby_LobbyPattern pattern, string extData)
        {
            CS_Lobby_EnterLobby pbdata = new CS_Lobby_EnterLobby()
            {
                LobbyPattern = pattern,
                ExtData = extData,
            };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Lobby.CMD_CS_Lobby_EnterLobby, pbdata);
        }
        private void RespEnterLobby(SocketSvc socketSvc, string cmdId, SC_Lobby_EnterLobby protoData)
        {
            //处理请求结果
            if (ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                // Status changes only on success. The event below is raised on failure too, so
                // listeners must check ErrCode themselves.
                PlayerSvc.Instance.Player.PlayerStatus = PlayerStatus.InLobby;
            }
            else
            {
                SysEventSvc.Instance.RaiseErrEvent(protoData.ErrCode);
            }

            //广播事件
            RaiseEnterLobbyEvent(protoData);
        }

        public event Action<SC_Lobby_ExitLobby> ExitLobbyEvent;
        private void RaiseExitLobbyEvent(SC_Lobby_ExitLobby protoData)
        {
            ExitLobbyEvent?.Invoke(protoData);
        }
        public void ReqExitLobby()
        {
            CS_Lobby_ExitLobby pbdata = new CS_Lobby_ExitLobby();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Lobby.CMD_CS_Lobby_ExitLobby, pbdata);
        }
        private void RespExitLobby(SocketSvc socketSvc, string cmdId, SC_Lobby_ExitLobby protoData)
        {
            RaiseExitLobbyEvent(protoData);
        }

        public event Action<SC_Lobby_GetDeskData> GetDeskDataEvent;
        private void RaiseGetDeskDataEvent(SC_Lobby_GetDeskData protoData)
        {
            GetDeskDataEvent?.Invoke(protoData);
        }

        public void ReqGetDeskData()
        {
            CS_Lobby_GetDeskData pbdata = new CS_Lobby_GetDeskData();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Lobby.CMD_CS_Lobby_GetDeskData, pbdata);
        }
        private void RespGetDeskData(SocketSvc socketSvc, string cmdId, SC_Lobby_GetDeskData protoData)
        {
            // The desk is parsed before the event fires, so handlers that read Desk see the new
            // data.
            mDesk.ParseFromPb(protoData);
            RaiseGetDeskDataEvent(protoData);
        }

        public event Action<SC_Lobby_BroadcastMsg> BroadcastEvent;
        public void ReqBroadcastMsg(string msg)
        {
            CS_Lobby_BroadcastMsg pbdata = new CS_Lobby_BroadcastMsg()
            {
                Msg = msg,
            };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Lobby.CMD_CS_Lobby_BroadcastMsg, pbdata);
        }
        private void RespBroadcastMsg(SocketSvc socketSvc, string cmdId, SC_Lobby_BroadcastMsg protoData)
        {
            // Unlike the other replies, this one has no Raise helper and no state change; the
            // reply goes straight to subscribers.
            BroadcastEvent?.Invoke(protoData);
        }
    }//end class
}//end namespace
