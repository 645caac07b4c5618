/*
 * Holds one leaderboard's entries and the local time of its next refresh. Setting that time
 * schedules a one-shot task that asks RankSvc for this rank type's list again. Any task already
 * pending for the same rank type is closed first. Sweep clears the entries but leaves the schedule
 * in place.
 */
namespace Acme.Blocks
{
    using Acme.Svc;
    using Acme.Protoes;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Acme.Server.Common;
    using Acme.Server.Common.ScheduleTask;

    public class RankEntity : ISweep
    {
        private ERankType mRankType = ERankType.ERankType_Cup;
        private List<G_RankElem> mRankElemList = new List<G_RankElem>();
        private DateTime mLocalTime_RankRefresh = DateTime.Now;

        public RankEntity(ERankType rankType)
        {
            this.mRankType = rankType;
        }

        public ERankType RankType { get { return this.mRankType; } }
        public List<G_RankElem> RankElemList { get { return this.mRankElemList; } }

        public DateTime LocalTime_RankRefresh { get { return this.mLocalTime_RankRefresh; } }

        public void Sweep()
        {
            this.RankElemList.Clear();
        }

        public G_RankElem GetRankElem(string playerId)
        {
            // Returns the first entry whose player id matches, or the default value when no entry
            // does.
            return this.RankElemList.FirstOrDefault(x => x.PlayerData.PlayerId == playerId);
        }

        public void SetLocalTime_RankRefresh(DateTime dt)
        {
            this.mLocalTime_RankRefresh = dt;

            // The name joins the class name and the enum name, for example
            // RankEntity_ERankType_Cup, so each rank type owns one schedule slot. Closing that
            // slot first keeps repeated calls from leaving two refreshes pending.
            var sceName = string.Format("{0}_{1}", this.GetType().Name, this.mRankType.ToString());
            Singleton<TimeSvc>.Instance.CloseScheduleTask(sceName);
            var schedule = new ExecutionOnceSchedule(this.mLocalTime_RankRefresh);
            var sce = Singleton<TimeSvc>.Instance.CreateSchedule(schedule, (object state) =>
            {
                Singleton<RankSvc>.Instance.ReqGetRankList(this.mRankType);
            }, sceName);
            sce.Start(null);
        }
    }
}
