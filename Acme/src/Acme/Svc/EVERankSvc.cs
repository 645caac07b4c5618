/*
 * Client side of a rank feature: sends requests and routes the server's replies in three styles.
 * RespGetMyData updates the cached EVERankEntity in place and raises an event. Rank list, opponent
 * list and daily awards take a one-shot callback, which is stored in a field and cleared when the
 * reply is handled. Challenge replies go to an event. A record-list reply starts a replay through
 * FRecSvc. Rank list replies may arrive in segments, which are collected in a shared buffer until
 * the last one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Blocks;
using Acme.Client.Net;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using Frankfort.Threading;

namespace Acme.Svc
{
    public class EVERankSvc : SvcBase<EVERankSvc>
    {
        /// <summary>
        /// Holds the callback for a single pending rank-list request. A second request before the
        /// reply overwrites it, so only the latest caller is answered.
        /// </summary>
        private Action<List<G_RankElem>> mCb_ReqGetRankList;

        private Action<SC_EVERank_GetOppList> mCb_ReqGetOppList;

        private Action<SC_EVERank_PickupDailyAwards> mCb_PickupDailyAwards;

        /// <summary>
        /// Readers obtain this same object through EVERank, so they see updates made by
        /// RespGetMyData without fetching again.
        /// </summary>
        private EVERankEntity mEVERank = new EVERankEntity();
        public EVERankEntity EVERank
        {
            get { return mEVERank; }
        }

        public EVERankSvc()
        {
            
        }

        public override void Init()
        {
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_EVERank_GetMyData>(CMD_EVERank.CMD_SC_EVERank_GetMyData,
                RespGetMyData));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_EVERank_GetRankList>(
                CMD_EVERank.CMD_SC_EVERank_GetRankList, RespGetRankList));

            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_EVERank_GetOppList>(
                CMD_EVERank.CMD_SC_EVERank_GetOppList, RespGetOppList));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_EVERank_ChallengeOpp>(
                CMD_EVERank.CMD_SC_EVERank_ChallengeOpp, RespChallengeOpp));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_EVERank_GetEVERankRecList>(
                CMD_EVERank.CMD_SC_EVERank_GetEVERankRecList, RespGetEVERankRecList));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_EVERank_PickupDailyAwards>(
                CMD_EVERank.CMD_SC_EVERank_PickupDailyAwards, RespPickupDailyAwards));
        }

        public override void Sweep()
        {
            base.Sweep();
        }

        public event Action GetMyDataEvent;
        public void ReqGetMyData()
        {
            var pb = new CS_EVERank_GetMyData();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_EVERank.CMD_CS_EVERank_GetMyData, pb);
        }

        private void RespGetMyData(SocketSvc session, string cmdId, SC_EVERank_GetMyData pb)
        {
            // Only these two fields are copied into the existing entity. References that callers
            // already hold stay valid.
            mEVERank.Ranking = pb.EVERankData.Ranking;
            mEVERank.LastPickupDailyAwardsDate = pb.EVERankData.LastPickupDailyAwardsDate;

            if (GetMyDataEvent != null)
                GetMyDataEvent();
        }

        public void ReqGetRankList(Action<List<G_RankElem>> cb)
        {
            mCb_ReqGetRankList = cb;
            var pb = new CS_EVERank_GetRankList();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_EVERank.CMD_CS_EVERank_GetRankList, pb);
        }

        /// <summary>
        /// This buffer is reused across requests and accumulates segments until CurSeg equals
        /// MaxSeg.
        /// </summary>
        private List<G_RankElem> tmp_RankElemList = new List<G_RankElem>();

        private void RespGetRankList(SocketSvc session, string cmdId, SC_EVERank_GetRankList pb)
        {
            if (mCb_ReqGetRankList != null)
            {
                // Segment 1 starts a new list, and clearing drops entries left from the previous
                // request. For example, with MaxSeg 3, segments 1, 2 and 3 each append, and the
                // callback fires after segment 3.
                if (pb.CurSeg == 1)
                    tmp_RankElemList.Clear();
                tmp_RankElemList.AddRange(pb.RankElemList);

                if (pb.CurSeg == pb.MaxSeg)
                {
                    //客户端排名
                    for (var i = 0; i < tmp_RankElemList.Count; i++)
                    {
                        // Ranking comes from position in the concatenated list, overwriting the
                        // received value. The first element gets 1 and the fiftieth gets 50, so
                        // segment arrival order decides rank.
                        tmp_RankElemList[i].Ranking = i + 1;
                    }
                    //防止丢失引用
                    var cb = mCb_ReqGetRankList;
                    // Clearing the field makes any later segment fail the null check above. The
                    // local copy keeps the callback for the lambda. The callback receives the
                    // shared buffer itself, and the next segment-1 reply clears it.
                    mCb_ReqGetRankList = null;
                    //派发到主线程回调
                    Loom.DispatchToMainThread(() => { cb.Invoke(tmp_RankElemList); }, false, true);
                }
            }
        }

        public void ReqGetOppList(Action<SC_EVERank_GetOppList> cb)
        {
            mCb_ReqGetOppList = cb;
            var pb = new CS_EVERank_GetOppList();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_EVERank.CMD_CS_EVERank_GetOppList, pb);
        }

        private void RespGetOppList(SocketSvc session, string cmdId, SC_EVERank_GetOppList pb)
        {
            if (mCb_ReqGetOppList != null)
            {
                // This uses the same one-shot pattern, but the callback runs directly on the
                // handler's thread rather than being dispatched to the main thread.
                var cb = mCb_ReqGetOppList;
                mCb_ReqGetOppList = null;
                cb(pb);
            }
        }

        public event Action<SC_EVERank_ChallengeOpp> RespChallengeOppEvent;

        public void ReqChallengeOpp(string playerId)
        {
            var pb = new CS_EVERank_ChallengeOpp()
            {
                PlayerId = playerId
            };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_EVERank.CMD_CS_EVERank_ChallengeOpp, pb);
        }

        private void RespChallengeOpp(SocketSvc session, string cmdId, SC_EVERank_ChallengeOpp pb)
        {
            // Challenge replies are forwarded without an error check.
            if (RespChallengeOppEvent != null)
                RespChallengeOppEvent(pb);
        }

        public void ReqGetEVERankRecList()
        {
            var pb = new CS_EVERank_GetEVERankRecList();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_EVERank.CMD_CS_EVERank_GetEVERankRecList, pb);
        }

        private void RespGetEVERankRecList(SocketSvc session, string cmdId, SC_EVERank_GetEVERankRecList pb)
        {
            // Only the first summary is replayed, and an empty list does nothing. Playback needs a
            // further round trip through FRecSvc.
            var summary = pb.BattleSummaryList.FirstOrDefault();
            //播放回放
            if (summary != null)
            {
                Singleton<FRecSvc>.Instance.ReqGetAndPlayFRec(summary.BattleRecId);
            }
        }

        public void ReqPickupDailyAwards(Action<SC_EVERank_PickupDailyAwards> cb)
        {
            mCb_PickupDailyAwards = cb;
            var pb = new CS_EVERank_PickupDailyAwards();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_EVERank.CMD_CS_EVERank_PickupDailyAwards, pb);
        }

        private void RespPickupDailyAwards(SocketSvc session, string cmdId, SC_EVERank_PickupDailyAwards pb)
        {
            // This is the same one-shot pattern: a reply with no pending callback is dropped.
            if (mCb_PickupDailyAwards != null)
            {
                var cb = mCb_PickupDailyAwards;
                mCb_PickupDailyAwards = null;
                cb(pb);
            }
        }
    }
}
