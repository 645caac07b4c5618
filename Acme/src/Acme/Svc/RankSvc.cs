using System;
using System.Collections.Generic;
using Acme.Blocks;
using Acme.Client.Net;
using Acme.Protoes;
using Acme.Server.Common;

namespace Acme.Svc
{
    /// <summary>
    /// One leaderboard per rank type, created the first time the type is asked for and filled by
    /// the server's rank lists.
    /// </summary>
    public class RankSvc : SvcBase<RankSvc>
    {
        private Dictionary<ERankType, RankEntity> mRankEntityDict = new Dictionary<ERankType, RankEntity>();

        public RankSvc()
        {
        }

        public override void Init()
        {
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Rank_GetRankList>(CMD_Rank.CMD_SC_Rank_GetRankList, RespGetRankList));
        }

        public override void Sweep()
        {
            base.Sweep();

            foreach (var entity in mRankEntityDict.Values)
                entity.Sweep();
        }

        /// <summary>
        /// Never null: an unknown type gets an empty board.
        /// </summary>
        public RankEntity GetRankEntity(ERankType rankType)
        {
            RankEntity entity;
            if (!mRankEntityDict.TryGetValue(rankType, out entity))
            {
                entity = new RankEntity(rankType);
                mRankEntityDict.Add(rankType, entity);
            }
            return entity;
        }

        /// <summary>
        /// Null when the self player is not on the board.
        /// </summary>
        public G_RankElem GetMyRankElem(ERankType rankType)
        {
            return GetRankEntity(rankType).GetRankElem(Singleton<PlayerSvc>.Instance.Player.PlayerId);
        }

        public void ReqGetRankList(ERankType rankType)
        {
            var pb = new CS_Rank_GetRankList() { RankType = rankType };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Rank.CMD_CS_Rank_GetRankList, pb);
        }

        /// <summary>
        /// Replies arrive in segments numbered from 1 to MaxSeg: segment 1 clears the board, each
        /// segment appends, and the last one sets the refresh time, which schedules the next request.
        /// </summary>
        private void RespGetRankList(SocketSvc socketSvc, string cmdId, SC_Rank_GetRankList protoData)
        {
            var entity = GetRankEntity(protoData.RankType);
            if (protoData.CurSeg == 1)
                entity.RankElemList.Clear();
            entity.RankElemList.AddRange(protoData.RankElemList);

            if (protoData.CurSeg == protoData.MaxSeg)
            {
                var localTicks = Singleton<TimeSvc>.Instance.GetLocalTimeByServerTime(protoData.NextRefreshTime);
                entity.SetLocalTime_RankRefresh(new DateTime(localTicks));
            }
        }
    }
}
