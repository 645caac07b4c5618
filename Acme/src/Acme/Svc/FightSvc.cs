/*
 * Client-side battle service that registers handlers for the server's fight and lobby messages. It
 * builds a Game from an initialize message or a battle record, and turns each successful action
 * reply into an operation queued on that game's ExeLooper. Request methods only fill a proto
 * message and send it, and the matching Resp handler does the work when the server answers. The
 * card, rune, move and match-end handlers return early while IsHangUp is true. NetOverDelay sets
 * that state when the local battle clock has already passed a sacrifice deadline, so later replies
 * are dropped until a new game is loaded. Public events report each step to other code, and two of
 * them are handed to the main thread through Loom.
 */
using System;
using Acme.Client.Core;
using Acme.Client.Net;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic;
using System.Linq;
using ProtoBuf;

namespace Acme.Svc
{
    /// <summary>
    /// Derives from SvcBase&lt;FightSvc&gt;. Init and Sweep override base members, and Sweep runs
    /// the base version before releasing the game.
    /// </summary>
    public class FightSvc : SvcBase<FightSvc>
    {
        /// <summary>
        /// Set only by NetOverDelay and cleared when RespInitialize or RespFRec loads a new game.
        /// Other code reads it through IsHangUp.
        /// </summary>
        bool mIsHangUp = false;
        /// <summary>
        /// Reports true when either the flag is set or the socket is not connected, so handlers
        /// that check it stop acting once the connection is down even if the flag was never set.
        /// </summary>
        public bool IsHangUp
        {
            get
            {
                if(!NetSvc.SocketSvcInstance.IsConnected)
                {
                    return true;
                }

                return mIsHangUp;
            }
        }

        /// <summary>
        /// Null before the first game is loaded and again after Sweep or Clear. Each initialize
        /// message or record load replaces it with a new instance instead of reusing the old one.
        /// </summary>
        Game mGame = null;
        public Game Game
        {
            get { return mGame; }
        }

        public FightSvc()
            : base()
        {
        }

        #region event

        /// <summary>
        /// BeginInitEvent fires before any old game is cleared and the new one is built.
        /// EndInitEvent fires after Init but before Start.
        /// </summary>
        public event Action BeginInitEvent;
        public event Action EndInitEvent;

        void RaiseBeginInitEvent()
        {
            if(BeginInitEvent != null)
            {
                BeginInitEvent();
            }
        }

        void RaiseEndInitEvent()
        {
            if(EndInitEvent != null)
            {
                EndInitEvent();
            }
        }

        #endregion

        #region init

        public override void Init()
        {
            // Binds each server command id to its typed reply handler, and these handlers only
            // receive network messages after this call.
            NetSvc.SocketSvcInstance.AddCommand(new Command<FC_Fight_Initialize>(CMD_Fight.CMD_FC_Fight_Initialize, RespInitialize));
            NetSvc.SocketSvcInstance.AddCommand(new Command<FC_Fight_CfmStartFight>(CMD_Fight.CMD_FC_Fight_CfmStartFight, RespCfmStartFight));
            NetSvc.SocketSvcInstance.AddCommand(new Command<FC_Fight_UseMonsterCard>(CMD_Fight.CMD_FC_Fight_UseMonsterCard, RespUseMonsterCard));
            NetSvc.SocketSvcInstance.AddCommand(new Command<FC_Fight_UseRune>(CMD_Fight.CMD_FC_Fight_UseRune, RespUseRune));
            NetSvc.SocketSvcInstance.AddCommand(new Command<FC_Fight_ChaTransferPos>(CMD_Fight.CMD_FC_Fight_ChaTransferPos, RespChaTransferPos));
            NetSvc.SocketSvcInstance.AddCommand(new Command<FC_Fight_SacrificeCard>(CMD_Fight.CMD_FC_Fight_SacrificeCard, RespSacrificeCard));
            NetSvc.SocketSvcInstance.AddCommand(new Command<FC_Fight_SacrificeCha>(CMD_Fight.CMD_FC_Fight_SacrificeCha, RespSacrificeCha));

            // Lobby commands cover the fight heartbeat and four match-end messages, one for each
            // mode.
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Lobby_SyncFightHeatBeat>(CMD_Lobby.CMD_SC_Lobby_SyncFightHeatBeat, RespSyncFightHeatBeat));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Lobby_FightGG_Arena>(CMD_Lobby.CMD_SC_Lobby_FightGG_Arena, RespFightGG_Arena));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Lobby_FightGG_FriendPK>(CMD_Lobby.CMD_SC_Lobby_FightGG_FriendPK, RespFightGG_FriendPK));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Lobby_FightGG_KK>(CMD_Lobby.CMD_SC_Lobby_FightGG_KK, RespFightGG_KK));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Lobby_FightGG_Hook>(CMD_Lobby.CMD_SC_Lobby_FightGG_Hook, RespFightGG_Hook));
        }

        #endregion

        #region misc

        /// <summary>
        /// Sweep hands the game to Game.Sweep, whereas Clear only stops it. Both leave mGame null.
        /// </summary>
        public override void Sweep()
        {
            base.Sweep();

            if(mGame != null)
            {
                mGame.Sweep();
                mGame = null;
            }
        }

        /// <summary>
        /// Safe to call with no game. It stops the current game and drops the reference without
        /// sweeping it.
        /// </summary>
        public void Clear()
        {
            if(mGame != null)
            {
                mGame.Stop();
            }
            mGame = null;
        }

        #endregion

        #region initialize

        /// <summary>
        /// Handles both a first entry into a fight and a reconnect. The hang-up flag is cleared
        /// first, so replies for the new game are processed again.
        /// </summary>
        void RespInitialize(SocketSvc socketSvc, string cmdId, FC_Fight_Initialize protoData)
        {
            mIsHangUp = false;

            PlayerSvc playerSvc = Singleton<PlayerSvc>.Instance;
            // Enum ordering comparison: any status below Fighting is raised to Fighting, and a
            // status at or above it is left unchanged.
            if(playerSvc.Player.PlayerStatus < PlayerStatus.Fighting)
            {
                playerSvc.Player.PlayerStatus = PlayerStatus.Fighting;
            }

            RaiseBeginInitEvent();
            {
                // A previous game is stopped and dropped before the new one is created, so the
                // service holds only one game at a time.
                if(mGame != null)
                    Clear();

                mGame = new Game();
                mGame.Init(protoData);
            }
            RaiseEndInitEvent();

            // If the server has already confirmed the start, the game starts at once. Otherwise it
            // waits for RespCfmStartFight, and only a reconnecting client sends the confirmation
            // request again from here.
            if(protoData.GameData.IsCfmStarted)
            {
                mGame.Start();
            }
            else
            {
                //重连表示没有准备成功
                if (protoData.IsReconnect)
                {
                    ReqCfmStartFight();
                }
            }
        }

        /// <summary>
        /// Loads a recorded battle instead of a live one. It raises the same pair of init events,
        /// but the game always starts immediately and player status is not touched.
        /// </summary>
        public void RespFRec(G_Fight_BattleRec frec)
        {
            mIsHangUp = false;

            RaiseBeginInitEvent();
            {
                if (mGame != null)
                    Clear();

                mGame = new Game();
                mGame.Init(frec);
            }
            RaiseEndInitEvent();

            mGame.Start();
        }

        #endregion

        #region start

        /// <summary>
        /// Sends an empty confirmation message. The server's answer comes back through
        /// RespCfmStartFight.
        /// </summary>
        public void ReqCfmStartFight()
        {
            CF_Fight_CfmStartFight protoData = new CF_Fight_CfmStartFight();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Fight.CMD_CF_Fight_CfmStartFight, protoData);
        }

        /// <summary>
        /// The IsCfmStarted check stops a game that RespInitialize already started from being
        /// started twice. mGame must already be set, because it is dereferenced without a null
        /// check.
        /// </summary>
        void RespCfmStartFight(SocketSvc socketSvc, string cmdId, FC_Fight_CfmStartFight protoData)
        {
            if(!mGame.IsCfmStarted)
            {
                mGame.Start();
            }
        }

        #endregion

        #region use card
        
        public event Action<FC_Fight_UseMonsterCard> UseMonsterCardEvent;

        /// <summary>
        /// cardId is sent as MonsterCardAutoId and chaPos as ChaPos. The answer is handled by
        /// RespUseMonsterCard.
        /// </summary>
        public void ReqUseMonsterCard(int cardId, int chaPos)
        {
            CF_Fight_UseMonsterCard protoData = new CF_Fight_UseMonsterCard();
            protoData.MonsterCardAutoId = cardId;
            protoData.ChaPos = chaPos;
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Fight.CMD_CF_Fight_UseMonsterCard, protoData);
        }
        /// <summary>
        /// On success the card is not played here. A UseMonsterCardOp is queued on ExeLooper and
        /// runs in order with other operations. UseMonsterCardEvent fires for both success and
        /// error replies, but not while the service is hung up.
        /// </summary>
        public void RespUseMonsterCard(SocketSvc socketSvc, string cmdId, FC_Fight_UseMonsterCard protoData)
        {
            if(IsHangUp)
            {
                return;
            }

            if(!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
            }
            else
            {
                int seatId = protoData.SeaterId;
                // The acting summoner comes from the seat id in the reply, not from the local
                // player.
                SummonerEntity srcSummoner = Game.GetSummoner(seatId);

                UseMonsterCardOp op = new UseMonsterCardOp(srcSummoner, protoData);
                Game.ExeLooper.AddToWaitingOp(op);
            }

            if(UseMonsterCardEvent != null)
            {
                UseMonsterCardEvent(protoData);
            }
        }

        #endregion

        #region cha transfer position

        public event Action<FC_Fight_ChaTransferPos> ChaTransferPosEvent;

        public void ReqChaTransferPos(int chaId, EChaPos toPos)
        {
            CF_Fight_ChaTransferPos protoData = new CF_Fight_ChaTransferPos();
            protoData.ChaId = chaId;
            // EChaPos travels as its integer value.
            protoData.Pos = (int)toPos;
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Fight.CMD_CF_Fight_ChaTransferPos, protoData);
        }
        /// <summary>
        /// Follows the same pattern as RespUseMonsterCard, except that a character id unknown to
        /// that summoner is skipped silently. ChaTransferPosEvent still fires in that case.
        /// </summary>
        public void RespChaTransferPos(SocketSvc socketSvc, string cmdId, FC_Fight_ChaTransferPos protoData)
        {
            if (IsHangUp)
            {
                return;
            }

            if (!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
            }
            else
            {
                int seatId = protoData.SeaterId;
                SummonerEntity srcSummoner = Game.GetSummoner(seatId);

                int chaId = protoData.TransferData.ChaId;
                ChaEntity cha = srcSummoner.GetCha(chaId);
                if(cha != null)
                {
                    ChaTransferPosOp op = new ChaTransferPosOp(cha, protoData);
                    Game.ExeLooper.AddToWaitingOp(op);
                }
            }

            if(ChaTransferPosEvent != null)
            {
                ChaTransferPosEvent(protoData);
            }
        }

        #endregion

        #region fire rune card

        public event Action<FC_Fight_UseRune> UseRuneEvent;

        /// <summary>
        /// cabaId is sent as CabaId, and tarChaId names the target character.
        /// </summary>
        public void ReqUseRune(int cabaId, int tarChaId)
        {
            CF_Fight_UseRune protoData = new CF_Fight_UseRune();
            protoData.CabaId = cabaId;
            protoData.TarChaId = tarChaId;
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Fight.CMD_CF_Fight_UseRune, protoData);
        }
        /// <summary>
        /// On success a FireRuneOp for the acting seat is queued on ExeLooper. UseRuneEvent then
        /// fires whatever the error code was.
        /// </summary>
        public void RespUseRune(SocketSvc socketSvc, string cmdId, FC_Fight_UseRune protoData)
        {
            if(IsHangUp)
            {
                return;
            }

            if(!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
            }
            else
            {
                int seatId = protoData.SeaterId;
                SummonerEntity srcSummoner = Game.GetSummoner(seatId);

                FireRuneOp op = new FireRuneOp(srcSummoner, protoData);
                Game.ExeLooper.AddToWaitingOp(op);
            }

            if(UseRuneEvent != null)
            {
                UseRuneEvent(protoData);
            }
        }

        #endregion

        #region sacrifice cha

        public event Action<FC_Fight_SacrificeCha> SacrificeChaEvent;

        /// <summary>
        /// The server's answer is handled by RespSacrificeCha.
        /// </summary>
        public void ReqSacrificeCha(int chaId)
        {
            CF_Fight_SacrificeCha protoData = new CF_Fight_SacrificeCha();
            protoData.ChaId = chaId;
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Fight.CMD_CF_Fight_SacrificeCha, protoData);
        }
        /// <summary>
        /// There is no hang-up check here. On success, the sacrifice time is
        /// compared with the local battle clock. A deadline that is already at or behind local time
        /// means the client has fallen too far behind the server, so it hangs up and closes the
        /// socket instead of showing an expired countdown.
        /// </summary>
        public void RespSacrificeCha(SocketSvc socketSvc, string cmdId, FC_Fight_SacrificeCha protoData)
        {
            // An error code is reported and skips the deadline check entirely.
            if(!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
            }
            else if(mGame.GSpeedTime < protoData.SacrificeTime)
            {
                // Reached only when GSpeedTime is strictly below SacrificeTime. With GSpeedTime
                // 100 and SacrificeTime 150 the deadline is stored on the character found by id
                // and seat. With SacrificeTime 100 or 90, the else branch runs NetOverDelay
                // instead.
                ChaEntity cha = mGame.GetCha(protoData.ChaId, protoData.SeaterId);
                if (cha != null)
                {
                    cha.SacrificeTime = protoData.SacrificeTime;

                    cha.RaiseChaSacrificingEvent();
                }
            }
            else
            {
                // After this call IsHangUp returns true, so the handlers that check it drop later
                // replies.
                NetOverDelay();
            }

            // Fires for every outcome, including error replies and the hang-up path.
            if (SacrificeChaEvent != null)
            {
                SacrificeChaEvent(protoData);
            }
        }

        #endregion

        #region sacrifice card

        public event Action<FC_Fight_SacrificeCard> SacrificeCardEvent;

        /// <summary>
        /// 献祭时间为false时调用
        /// </summary>
        public event Action<CardBaseEntity> SacrificeCardFailEvent;

        /// <summary>
        /// Instead of invoking listeners directly, this hands the call to Loom so it runs on the
        /// main thread. The subscriber list is read when the queued delegate runs.
        /// </summary>
        public void RaiseSacrificeCardFailEvent(CardBaseEntity card)
        {
            if(SacrificeCardFailEvent != null)
            {
                Loom.DispatchToMainThread(delegate()
                {
                    SacrificeCardFailEvent(card);
                });
            }
        }

        /// <summary>
        /// The server's answer is handled by RespSacrificeCard.
        /// </summary>
        public void ReqSacrificeCard(int cardAutoId, int tarChaId)
        {
            CF_Fight_SacrificeCard protoData = new CF_Fight_SacrificeCard();
            protoData.CardAutoId = cardAutoId;
            protoData.TarChaId = tarChaId;
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Fight.CMD_CF_Fight_SacrificeCard, protoData);
        }
        /// <summary>
        /// Mirrors RespSacrificeCha, but the deadline is stored on a card found by auto id in the
        /// seat's hand. A missing summoner or card is skipped without reporting an error.
        /// </summary>
        public void RespSacrificeCard(SocketSvc socketSvc, string cmdId, FC_Fight_SacrificeCard protoData)
        {
            if(!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
            }
            else if(mGame.GSpeedTime < protoData.SacrificeTime)
            {
                SummonerEntity summoner = mGame.GetSummoner(protoData.SeaterId);
                if(summoner != null)
                {
                    // FirstOrDefault yields null when no hand card has the given AutoId.
                    CardBaseEntity card = summoner.GetHandCardList().FirstOrDefault(x => x.AutoId == protoData.CardAutoId);

                    if(card != null)
                    {
                        // The card receives its owner and target character together with the
                        // deadline.
                        card.SetSacrificeTime(summoner , protoData.TarChaId, protoData.SacrificeTime);
                    }
                }
            }
            else
            {
                NetOverDelay();
            }

            if(SacrificeCardEvent != null)
            {
                SacrificeCardEvent(protoData);
            }
        }

        #endregion

        #region surrender

        /// <summary>
        /// Fire-and-forget: Init registers no reply handler for surrender.
        /// </summary>
        public void ReqSurrender()
        {
            CF_Fight_Surrender protoData = new CF_Fight_Surrender();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Fight.CMD_CF_Fight_Surrender, protoData);
        }

        #endregion

        #region op excute

        public event Action EnqueueOpEvent;

        void RaiseEnqueueOpEvent()
        {
            if(EnqueueOpEvent != null)
            {
                EnqueueOpEvent();
            }
        }

        public event Action<string, Object> UnenqueueOpEvent;

        void RaiseUnenqueueOpEvent(string cmdId, Object obj)
        {
            if(UnenqueueOpEvent != null)
            {
                UnenqueueOpEvent(cmdId, obj);
            }
        }

        void RespEnqueueOp(SocketSvc socketSvc, string cmdId, IExtensible op)
        {
            if(IsHangUp)
            {
                return;
            }
            
        }

        #endregion

        #region fight gg event

        /// <summary>
        /// Each match-end handler stops the game but keeps it in mGame until Clear or Sweep runs.
        /// It then raises the event for its mode with the server's payload.
        /// </summary>
        void RespFightGG_Arena(SocketSvc socketSvc, string cmdId, SC_Lobby_FightGG_Arena protoData)
        {
            if (IsHangUp)
            {
                return;
            }

            // The null check lets a match-end message arrive when no game exists.
            if (Game != null)
                Game.Stop();

            RaiseFightGG4ArenaEvent(protoData);
        }
        void RespFightGG_FriendPK(SocketSvc socketSvc, string cmdId, SC_Lobby_FightGG_FriendPK protoData)
        {
            if (IsHangUp)
            {
                return;
            }

            if (Game != null)
                Game.Stop();

            RaiseFightGG4FriendPKEvent(protoData);
        }
        void RespFightGG_Arena(SocketSvc socketSvc, string cmdId, SC_Lobby_FightGG_KK protoData)
        {
            if (IsHangUp)
            {
                return;
            }

            if (Game != null)
                Game.Stop();

            RaiseFightGG4KKEvent(protoData);
        }
        void RespFightGG_KK(SocketSvc socketSvc, string cmdId, SC_Lobby_FightGG_KK protoData)
        {
            if (IsHangUp)
            {
                return;
            }

            if (Game != null)
                Game.Stop();

            RaiseFightGG4KKEvent(protoData);
        }

        /// <summary>
        /// Stops the game in the same way as the other match-end handlers, then raises
        /// FightGG4HookEvent.
        /// </summary>
        void RespFightGG_Hook(SocketSvc socketSvc, string cmdId, SC_Lobby_FightGG_Hook protoData)
        {
            if (IsHangUp)
            {
                return;
            }

            if (Game != null)
                Game.Stop();

            RaiseFightGG4HookEvent(protoData);
        }



        /// <summary>
        /// Match end for a replayed record. Only the EvE pattern raises an event, and any other
        /// pattern is ignored.
        /// </summary>
        public void RespFightGG_FRec(G_Fight_BattleRec frec)
        {
            Lobby_LobbyPattern lobbyPattern = frec.GameData.LobbyPattern;

            switch(lobbyPattern)
            {
                case Lobby_LobbyPattern.EvE:
                    {
                        RaiseFightGG4EvEEvent(frec);
                    }
                    break;
            }
        }

        #endregion

        #region sync heat beat

        /// <summary>
        /// Projects the server's battle clock forward to now. The message carries GSpeedTime as of
        /// ServerTime, and the time elapsed since that stamp is converted to speed-time units and
        /// added. A heartbeat that arrives with no game is ignored.
        /// </summary>
        void RespSyncFightHeatBeat(SocketSvc session, string cmdId, SC_Lobby_SyncFightHeatBeat protoData)
        {
            if(mGame != null)
            {
                int gSpeedTime = protoData.GSpeedTime;
                // The difference is used as TimeSpan ticks of 100 ns. For example, a delta of
                // 5,000,000 ticks is 0.5 seconds, which GetSpeedTimeFromSeconds converts before
                // the value is added.
                long delta = Singleton<TimeSvc>.Instance.GetCurServerTime() - protoData.ServerTime;
                // A zero or negative delta adds nothing, so this step never moves the reported
                // clock backwards.
                if(delta > 0)
                {
                    TimeSpan deltaSpan = new TimeSpan(delta);
                    gSpeedTime += (int)ChaCabala_Speed.GetSpeedTimeFromSeconds((float)deltaSpan.TotalSeconds);
                }

                // Written to GSpeedTimeOnServer, not to GSpeedTime, which is the value the
                // sacrifice handlers compare against.
                mGame.GSpeedTimeOnServer = gSpeedTime;
            }
        }

        #endregion

        #region fight event

        public event Action ReadyToPKEvent;

        public void RaiseReadyToPKEvent( )
        {
            if(ReadyToPKEvent != null)
            {
                ReadyToPKEvent();
            }
        }
        
        public event Action<ChaEntity> BornChaEvent;

        public void RaiseBornChaEvent(ChaEntity cha)
        {
            if(BornChaEvent != null)
            {
                BornChaEvent(cha);
            }
        }

        /// <summary>
        /// 即将被sweep
        /// </summary>
        public event Action<CardBaseEntity> DeleteCardEvent;

        /// <summary>
        /// Like RaiseSacrificeCardFailEvent, this routes the call through Loom to the main thread.
        /// </summary>
        public void RaiseDeleteCardEvent(CardBaseEntity card)
        {
            if(DeleteCardEvent != null)
            {
                Loom.DispatchToMainThread(delegate()
                {
                    DeleteCardEvent(card);
                });
            }
        }

        public event Action<KRuneEntity> FireRuneEvent;

        /// <summary>
        /// Unlike the card deletion event, this raiser and the ones after it call listeners
        /// directly on the current thread.
        /// </summary>
        public void RaiseFireRuneEvent(KRuneEntity rune)
        {
            if(FireRuneEvent != null)
            {
                FireRuneEvent(rune);
            }
        }

        public event Action<CardBaseEntity> DropCardEvent;

        public void RaiseDropCardEvent(CardBaseEntity card)
        {
            if(DropCardEvent != null)
            {
                DropCardEvent(card);
            }
        }

        public event Action<SC_Lobby_FightGG_Arena> FightGG4ArenaEvent;
        void RaiseFightGG4ArenaEvent(SC_Lobby_FightGG_Arena pbdata)
        {
            if (FightGG4ArenaEvent != null)
            {
                FightGG4ArenaEvent(pbdata);
            }
        }

        public event Action<SC_Lobby_FightGG_FriendPK> FightGG4FriendPKEvent;
        void RaiseFightGG4FriendPKEvent(SC_Lobby_FightGG_FriendPK pbdata)
        {
            if (FightGG4FriendPKEvent != null)
            {
                FightGG4FriendPKEvent(pbdata);
            }
        }

        public event Action<SC_Lobby_FightGG_KK> FightGG4KKEvent;
        void RaiseFightGG4KKEvent(SC_Lobby_FightGG_KK pbdata)
        {
            if (FightGG4KKEvent != null)
            {
                FightGG4KKEvent(pbdata);
            }
        }

        public event Action<SC_Lobby_FightGG_Hook> FightGG4HookEvent;
        void RaiseFightGG4HookEvent(SC_Lobby_FightGG_Hook pbdata)
        {
            if (FightGG4HookEvent != null)
            {
                FightGG4HookEvent(pbdata);
            }
        }

        public event Action<G_Fight_BattleRec> FightGG4EvEEvent;
        void RaiseFightGG4EvEEvent(G_Fight_BattleRec frec)
        {
            if (FightGG4EvEEvent != null)
            {
                FightGG4EvEEvent(frec);
            }
        }

        public event Action<ChaEntity, ChaEntity> XiXueEvent;
        /// <summary>
        /// Passes the two characters to listeners in the order given.
        /// </summary>
        public void RaiseXiXueEvent(ChaEntity fromCha , ChaEntity toCha)
        {
            if(XiXueEvent != null)
            {
                XiXueEvent(fromCha, toCha);
            }
        }

        /// <summary>
        /// Sets the flag before closing the socket. The flag then stays set until RespInitialize or
        /// RespFRec clears it, so hang-up checks keep failing even after a reconnect until a new
        /// game is loaded.
        /// </summary>
        public void NetOverDelay()
        {
            mIsHangUp = true;

            Singleton<NetSvc>.Instance.SocketSvc.Close();
        }

        #endregion

    }
}
