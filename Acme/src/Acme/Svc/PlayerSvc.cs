/*
 * Keeps the client's copy of the logged-in player and of the other players it has fetched, sends
 * player requests over the shared socket and applies the server's replies. Init must run before
 * any request, because it is what connects each reply command to its handler in this class. Sweep
 * empties the self player, the pool and the queued level-ups. Select and create hand their reply
 * to a stored callback and then, on success, send GetAllData, whose reply raises
 * GetAllDataFinishedEvent. The other requests report through events, and failed replies mostly go
 * to SysEventSvc's error event. Nickname, head and king-level replies update Player before
 * listeners run.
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
    /// <summary>
    /// The self player, the other players seen, and the level-ups not yet shown. Select and create
    /// each keep one pending callback; on success the service asks for all data itself, and the
    /// server's pushes fill the other services before SC_Player_GetAllData ends the login.
    /// </summary>
    public class PlayerSvc : SvcBase<PlayerSvc>
    {
        /// <summary>
        /// There is one slot per request kind. A second ReqSelectPlayer before the reply overwrites
        /// the first callback, so only the latest caller is answered, and the reply empties the
        /// slot.
        /// </summary>
        private Action<SC_Player_SelectPlayer> mCb_SelectPlayer;
        private Action<SC_Player_CreatePlayer> mCb_CreatePlayer;

        /// <summary>
        /// This object is never replaced; ParseFromPb and the property sets refill it in place.
        /// References taken from Player therefore stay current across replies, and Sweep calls its
        /// Sweep rather than creating a new one.
        /// </summary>
        private PlayerEntity mPlayer = new PlayerEntity();
        public PlayerEntity Player { get { return mPlayer; } }

        /// <summary>
        /// Holds every non-self player that a GetPlayer or SearchPlayer reply has returned. The
        /// self player never goes here.
        /// </summary>
        private PlayerPool mPlayerPool = new PlayerPool();
        public PlayerPool PlayerPool { get { return mPlayerPool; } }

        private List<SC_Player_Upgrade> mPlayerUpdateDataList = new List<SC_Player_Upgrade>();
        /// <summary>
        /// Level-up pushes in arrival order; the page that shows them clears the list.
        /// </summary>
        public List<SC_Player_Upgrade> PlayerUpdateDataList { get { return mPlayerUpdateDataList; } }

        public PlayerSvc()
        {
        }

        /// <summary>
        /// Each handler is registered under its server command id. SC_Player_Upgrade and
        /// SC_Player_ErrOccured have no matching request in this class, so they only ever arrive
        /// unasked.
        /// </summary>
        public override void Init()
        {
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Player_SelectPlayer>(CMD_Player.CMD_SC_Player_SelectPlayer, RespSelectPlayer));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Player_CreatePlayer>(CMD_Player.CMD_SC_Player_CreatePlayer, RespCreatePlayer));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Player_GetAllData>(CMD_Player.CMD_SC_Player_GetAllData, RespGetAllData));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Player_GetPlayer>(CMD_Player.CMD_SC_Player_GetPlayer, RespGetPlayer));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Player_SearchPlayer>(CMD_Player.CMD_SC_Player_SearchPlayer, RespSearchPlayer));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Player_ModiNickName>(CMD_Player.CMD_SC_Player_ModiNickName, RespModiNickName));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Player_ModiHeadId>(CMD_Player.CMD_SC_Player_ModiHeadId, RespModiHeadId));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Player_UpgradeKing>(CMD_Player.CMD_SC_Player_UpgradeKing, RespUpgradeKing));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Player_Upgrade>(CMD_Player.CMD_SC_Player_Upgrade, RespUpgrade));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Player_ErrOccured>(CMD_Player.CMD_SC_Player_ErrOccured, RespErrOccured));
        }

        /// <summary>
        /// Resets the cached player state only. The pending select and create callbacks and all
        /// event subscribers are left as they are.
        /// </summary>
        public override void Sweep()
        {
            base.Sweep();

            mPlayer.Sweep();
            mPlayerPool.Sweep();
            mPlayerUpdateDataList.Clear();
        }

        /// <summary>
        /// Token and Uid are read from AccountSvc when the request is sent, so they must already
        /// hold the account login's values.
        /// </summary>
        public void ReqSelectPlayer(string playerId, Action<SC_Player_SelectPlayer> cb)
        {
            mCb_SelectPlayer = cb;
            var pb = new CS_Player_SelectPlayer()
            {
                Token = Singleton<AccountSvc>.Instance.Token,
                UId = Singleton<AccountSvc>.Instance.Uid,
                PlayerId = playerId
            };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Player.CMD_CS_Player_SelectPlayer, pb);
        }

        /// <summary>
        /// The callback only sees the result; a successful select goes on to fetch all data.
        /// </summary>
        private void RespSelectPlayer(SocketSvc socketSvc, string cmdId, SC_Player_SelectPlayer protoData)
        {
            // The slot is emptied before the callback runs. A callback that itself calls
            // ReqSelectPlayer therefore keeps its new callback instead of having it wiped
            // afterwards.
            var cb = mCb_SelectPlayer;
            mCb_SelectPlayer = null;
            if (cb != null)
                cb(protoData);

            // The data request is sent only after the callback returns. On a failed select nothing
            // more is sent.
            if (ErrInfo.CheckIsSucc(protoData.ErrCode))
                ReqGetAllData();
        }

        /// <summary>
        /// The server creates and selects the player in one step, so success also fetches all data.
        /// </summary>
        public void ReqCreatePlayer(int headId, string nickName, Action<SC_Player_CreatePlayer> cb)
        {
            mCb_CreatePlayer = cb;
            var pb = new CS_Player_CreatePlayer()
            {
                Token = Singleton<AccountSvc>.Instance.Token,
                UId = Singleton<AccountSvc>.Instance.Uid,
                HeadId = headId,
                NickName = nickName
            };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Player.CMD_CS_Player_CreatePlayer, pb);
        }

        private void RespCreatePlayer(SocketSvc socketSvc, string cmdId, SC_Player_CreatePlayer protoData)
        {
            // Uses the same take-then-clear order as RespSelectPlayer, for the same reason.
            var cb = mCb_CreatePlayer;
            mCb_CreatePlayer = null;
            if (cb != null)
                cb(protoData);

            if (ErrInfo.CheckIsSucc(protoData.ErrCode))
                ReqGetAllData();
        }

        /// <summary>
        /// Sends an empty message. It is only called after a successful select or create.
        /// </summary>
        private void ReqGetAllData()
        {
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Player.CMD_CS_Player_GetAllData, new CS_Player_GetAllData());
        }

        public event Action GetAllDataFinishedEvent;
        /// <summary>
        /// On failure the error goes to SysEventSvc and GetAllDataFinishedEvent is never raised, so
        /// anything waiting on it gets no completion signal.
        /// </summary>
        private void RespGetAllData(SocketSvc socketSvc, string cmdId, SC_Player_GetAllData protoData)
        {
            if (!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
                return;
            }

            if (GetAllDataFinishedEvent != null)
                GetAllDataFinishedEvent();
        }

        public event Action<SC_Player_GetPlayer> GetPlayerEvent;
        /// <summary>
        /// There is no callback. The reply is not tied to its request, so two requests in flight
        /// are told apart only by the PlayerData each reply carries.
        /// </summary>
        public void ReqGetPlayer(string playerId)
        {
            var pb = new CS_Player_GetPlayer() { PlayerId = playerId };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Player.CMD_CS_Player_GetPlayer, pb);
        }

        /// <summary>
        /// The self player's data (pushed during GetAllData) fills Player and raises no event; any
        /// other player is kept in PlayerPool and passed to listeners.
        /// </summary>
        private void RespGetPlayer(SocketSvc socketSvc, string cmdId, SC_Player_GetPlayer protoData)
        {
            // A failed reply raises the global error event and neither touches the pool nor
            // notifies GetPlayerEvent.
            if (!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
                return;
            }

            if (protoData.IsSelf)
            {
                mPlayer.ParseFromPb(protoData.PlayerData);
                return;
            }

            // The PlayerEntity that AddPlayer returns is not used here. Listeners receive the raw
            // reply, which also carries IsSelf and ErrCode.
            mPlayerPool.AddPlayer(protoData.PlayerData);
            if (GetPlayerEvent != null)
                GetPlayerEvent(protoData);
        }

        /// <summary>
        /// Listeners get null when no player was found.
        /// </summary>
        public event Action<PlayerEntity> SearchPlayerCbEvent;
        public void ReqSearchPlayer(string playerId)
        {
            var pb = new CS_Player_SearchPlayer() { PlayerId = playerId };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Player.CMD_CS_Player_SearchPlayer, pb);
        }

        /// <summary>
        /// Unlike the other handlers, a failed search raises no error event. Listeners receive null
        /// for any error code, not only for a player that does not exist.
        /// </summary>
        private void RespSearchPlayer(SocketSvc socketSvc, string cmdId, SC_Player_SearchPlayer protoData)
        {
            PlayerEntity player = null;
            if (ErrInfo.CheckIsSucc(protoData.ErrCode))
                player = mPlayerPool.AddPlayer(protoData.PlayerData);

            if (SearchPlayerCbEvent != null)
                SearchPlayerCbEvent(player);
        }

        public event Action<string> ModiNickNameEvent;
        public void ReqModiNickName(string newName)
        {
            var pb = new CS_Player_ModiNickName() { NewName = newName };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Player.CMD_CS_Player_ModiNickName, pb);
        }

        /// <summary>
        /// Player changes only after the server confirms, and it takes the name the server echoes
        /// back rather than the one that was sent.
        /// </summary>
        private void RespModiNickName(SocketSvc socketSvc, string cmdId, SC_Player_ModiNickName protoData)
        {
            if (!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
                return;
            }

            mPlayer.NickName = protoData.NewName;
            if (ModiNickNameEvent != null)
                ModiNickNameEvent(protoData.NewName);
        }

        public event Action<int> ModiHeadIdEvent;
        public void ReqModiHeadId(int newHeadId)
        {
            var pb = new CS_Player_ModiHeadId() { NewHeadId = newHeadId };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Player.CMD_CS_Player_ModiHeadId, pb);
        }

        /// <summary>
        /// Same pattern as the nickname: the head id is set from the server's echo, and only on
        /// success.
        /// </summary>
        private void RespModiHeadId(SocketSvc socketSvc, string cmdId, SC_Player_ModiHeadId protoData)
        {
            if (!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
                return;
            }

            mPlayer.HeadId = protoData.NewHeadId;
            if (ModiHeadIdEvent != null)
                ModiHeadIdEvent(protoData.NewHeadId);
        }

        /// <summary>
        /// Listeners get every reply and check ErrCode themselves.
        /// </summary>
        public event Action<SC_Player_UpgradeKing> UpgradeKingEvent;
        public void ReqUpgradeKing()
        {
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Player.CMD_CS_Player_UpgradeKing, new CS_Player_UpgradeKing());
        }

        /// <summary>
        /// On success KingLevel is set before listeners run. On failure the error event is raised
        /// and the listeners are still called, which is why they must check ErrCode.
        /// </summary>
        private void RespUpgradeKing(SocketSvc socketSvc, string cmdId, SC_Player_UpgradeKing protoData)
        {
            if (ErrInfo.CheckIsSucc(protoData.ErrCode))
                mPlayer.KingLevel = protoData.KingLevel;
            else
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);

            if (UpgradeKingEvent != null)
                UpgradeKingEvent(protoData);
        }

        /// <summary>
        /// Level-up push: queued for the upgrade page before the level changes, then the features
        /// opening at the new level are collected.
        /// </summary>
        private void RespUpgrade(SocketSvc socketSvc, string cmdId, SC_Player_Upgrade protoData)
        {
            // Each push adds one entry. Two level-ups in quick succession leave two entries, and
            // PlayerLv ends at the later ToLevel.
            mPlayerUpdateDataList.Add(protoData);
            mPlayer.PlayerLv = protoData.ToLevel;
            // Runs after PlayerLv is set, so anything it reads from Player already shows the new
            // level.
            Singleton<FuncOpenSvc>.Instance.Check();
        }

        /// <summary>
        /// These errors belong to no request, so they are only forwarded and no callback or event
        /// of this class is touched.
        /// </summary>
        private void RespErrOccured(SocketSvc socketSvc, string cmdId, SC_Player_ErrOccured protoData)
        {
            Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
        }
    }
}
